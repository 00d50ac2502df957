/*
 * Settings dialog that copies an AppSettings object into its controls and writes some edits
 * straight back to the shared session config. Load first fills the controls through SetCfg and
 * only then sets SdhInit, so change events raised while filling do not rebuild the phone-prefix
 * preview too early. SetFilterPhoneInitial cleans the prefix text, stores it, and builds a preview
 * label from the chosen phone format and each prefix. BtnReset reuses SetCfg with a fresh
 * AppSettings, so handlers that fire during that refill copy the default values into Session.Cfg.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmFacebookMarketplaceSetting : Sunny.UI.UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// False until Load has finished SetCfg; the two change handlers check it before rebuilding
        /// the preview.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components;

        #region FrmFacebookMarketplaceSetting
        public FrmFacebookMarketplaceSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            // Gives both tab pages the form's background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            // Sets the captions once at construction. The form is also kept in App.TranslateForms,
            // and TranslateForm stays public so it can be called again.
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected text, not the index, so SetCfg can find the entry again with
            // FindStringExact.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;

            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmFacebookMarketplaceSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with default values without replacing Session.Cfg. Only handlers
            // raised by the changed controls update the live config.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }
        #endregion

        #region Methods
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Clears the box first so an empty stored password does not leave the previous value
            // showing.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            // FindStringExact returns -1 when no entry matches, which leaves the combo box with no
            // selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("Module1", 1606074842));

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            // The interval values are shown as plain text here; nothing in this form parses them
            // back.
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // Reads every caption from the current CT instance, so each call reflects whichever CT
            // is current at that moment.
            CT t = Sunny.UI.BaseConfig<CT>.Current;

            Text = t.Options;

            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;

            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;

            LblOptions.Text = t.Options;
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;

            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;

            // The three interval rows share one "seconds" caption.
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;

            LblFilterUrls.Text = t.FilterBlockedUrls;

            BtnReset.Text = t.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Keeps this default preview text unless both the phone format and the prefix text are
            // non-empty.
            string initialsInfo = Module1.SERT("", 1320236995);
            string sep;

            try
            {
                // Removes a fixed substring before saving. Assigning the cleaned text may raise
                // TextChanged and re-enter this method, but the second pass finds nothing more to
                // remove.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("\u43AA", 1845773197), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) &&
                    !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The separator is the part of the phone format text between two marker
                    // strings.
                    sep = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("\u3348", 1501115232), Module1.SERT("\uC275", 2086126172));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty entries, so each delimiter produces
                        // a preview item, even a trailing one.
                        var initials = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("\u57F1", 635328458) }, StringSplitOptions.None);
                        var list = new List<string>();
                        int index = 0;
                        while (index < initials.Length)
                        {
                            // Each preview item is the separator, then the prefix, then a fixed
                            // suffix.
                            list.Add($"{sep}{initials[index]}{Module1.SERT("\u83E0\u83E0", 31097752)}");

                            index += 1;
                        }

                        initialsInfo = string.Join(Module1.SERT("\uB0EC\uB0E0", 1228058816), list);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the debug log, and execution continues so the label
                // below is still set.
                App.Debug($"{Module1.SERT("\uFC7F\uFC49\uFC58\uFC6A\uFC45\uFC40\uFC58\uFC49\uFC5E\uFC7C\uFC44\uFC43\uFC42\uFC49\uFC65\uFC42\uFC45\uFC58\uFC45\uFC4D\uFC40\uFC16\uFC0C", 1048968236)}{ex.Message}", Module1.SERT("\uE8B9\uE88E\uE88E\uE893\uE88E", 1762126076));
            }

            // Always appends the localized PhoneInitial caption, even when the preview is the
            // default text or an exception occurred.
            FilterPhoneInitialInfo.Text = $"{initialsInfo}{Module1.SERT("\uD9FC\uD9F2", 1576851922)}{Sunny.UI.BaseConfig<CT>.Current.PhoneInitial}";
        }

        #endregion

        #region UI
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose and not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
