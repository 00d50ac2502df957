/*
 * Opens FrmFacebookMarketplaceSetting on an AppSession and checks that settings flow both ways.
 * Values in session.Cfg must appear in the named controls after loading, and edits to those
 * controls must be written back into session.Cfg. Parallel runs are off for the assembly because
 * tests replace Console.Out and change the shared CT.Current. DataTests cover AppSession.SetData,
 * StringHelper.GetBetween and reading NhattaoUser from JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MarketplaceLeads.Tests
{
    public class SettingsWindowTests
    {
        /// <summary>
        /// Show raises the form's Load event, which the tests rely on to fill the controls; callers
        /// dispose the form through using.
        /// </summary>
        private static FrmFacebookMarketplaceSetting Open(AppSession session)
        {
            var form = new FrmFacebookMarketplaceSetting(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// Passing true also searches nested controls, which the tab pages need; a missing name
        /// makes [0] throw.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Every value differs from the defaults, for example intervals 2-3 instead of 1-5, so a
        /// load test can tell the two apart.
        /// </summary>
        private static AppSettings Custom()
        {
            var cfg = new AppSettings();
            cfg.Username = "ann";
            cfg.PhoneFormat = "0912 345 678";
            cfg.FilterPhoneInitial = "09";
            cfg.IsSaveOnlyHasPhone = true;
            cfg.IntervalListMin = 2;
            cfg.IntervalListMax = 3;
            cfg.IntervalNextPageMin = 4;
            cfg.IntervalNextPageMax = 6;
            cfg.IntervalDetailMin = 7;
            cfg.IntervalDetailMax = 8;
            cfg.FilterUrls = "a.example\r\nb.example";
            return cfg;
        }

        /// <summary>
        /// Eleven control texts in the order of names, then the checkbox as "True" or "False"; the
        /// expected arrays follow this order.
        /// </summary>
        private static string[] Fields(Form form)
        {
            var names = new[] { "Username", "Password", "PhoneFormat", "FilterPhoneInitial", "IntervalListMin", "IntervalListMax",
                "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax", "FilterUrls" };
            var list = new List<string>();
            foreach (var name in names)
                list.Add(Find<Control>(form, name).Text);
            list.Add(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked.ToString());
            return list.ToArray();
        }

        /// <summary>
        /// Builds the text expected in FilterPhoneInitialInfo. Each initial is placed after the
        /// part of format that GetBetween finds and before a fixed suffix. The entries are joined,
        /// and a fixed tail and CT.Current.PhoneInitial are added at the end.
        /// </summary>
        private static string Info(string format, params string[] initials)
        {
            // GetBetween gives "" when either marker is missing from format, and each entry then
            // starts with the initial.
            string sep = StringHelper.GetBetween(format, Module1.SERT("\u3348", 1501115232), Module1.SERT("\uC275", 2086126172));
            var list = new List<string>();
            foreach (var ini in initials)
                list.Add($"{sep}{ini}{Module1.SERT("\u83E0\u83E0", 31097752)}");
            return string.Join(Module1.SERT("\uB0EC\uB0E0", 1228058816), list) + Module1.SERT("\uD9FC\uD9F2", 1576851922) + CT.Current.PhoneInitial;
        }

        [Fact]
        public void StartOpensTheWindowWithDefaultSettings()
        {
            var session = new AppSession("", "", new AppSettings());
            using (var form = Open(session))
            {
                Assert.True(form.Visible);
                Assert.Equal(new[] { "", "", Module1.SERT("", 2004503606), Module1.SERT("嬜", 979524388), "1", "5", "1", "5", "1", "5", Module1.SERT("", 1806270533), "False" }, Fields(form));
            }
        }

        [Fact]
        public void LoadShowsTheSessionSettings()
        {
            var session = new AppSession("c", "n", Custom());
            using (var form = Open(session))
            {
                Assert.Equal(new[] { "ann", "", "0912 345 678", "09", "2", "3", "4", "6", "7", "8", "a.example\r\nb.example", "True" }, Fields(form));
                // Index 1 is "0912 345 678", the second item the designer adds.
                Assert.Equal(1, Find<ComboBox>(form, "PhoneFormat").SelectedIndex);
                Assert.Equal(Info("0912 345 678", "09"), Find<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void PickingAPhoneFormatStoresItAndRefillsTheInfo()
        {
            var session = new AppSession("c", "n", Custom());
            using (var form = Open(session))
            {
                // This raises SelectedIndexChanged, whose handler must store item 0's text and
                // rebuild the label with the kept initial "09".
                Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                Assert.Equal("+84 912 345 678", session.Cfg.PhoneFormat);
                Assert.Equal(Info("+84 912 345 678", "09"), Find<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void TypingInitialsStoresTheCleanedTextAndListsEachInitial()
        {
            var session = new AppSession("c", "n", Custom());
            using (var form = Open(session))
            {
                var box = Find<TextBox>(form, "FilterPhoneInitial");
                var info = Find<Label>(form, "FilterPhoneInitialInfo");
                string split = Module1.SERT("\u57F1", 635328458);

                // The stored value must drop the piece typed last but keep both initials and their
                // separator.
                box.Text = "09" + split + "03" + Module1.SERT("\u43AA", 1845773197);
                Assert.Equal("09" + split + "03", session.Cfg.FilterPhoneInitial);
                Assert.Equal(Info("0912 345 678", "09", "03"), info.Text);

                // Clearing the box stores "", so the label has no entries and shows only the tail
                // and the caption.
                box.Text = "";
                Assert.Equal("", session.Cfg.FilterPhoneInitial);
                Assert.Equal(Module1.SERT("", 1320236995) + Module1.SERT("\uD9FC\uD9F2", 1576851922) + CT.Current.PhoneInitial, info.Text);
            }
        }

        [Fact]
        public void FilterErrorIsReportedAndTheInfoStillSet()
        {
            var session = new AppSession("c", "n", Custom());
            using (var form = Open(session))
            {
                var output = new StringWriter();
                var console = Console.Out;
                Console.SetOut(output);
                try
                {
                    // With Cfg null, storing the typed text throws NullReferenceException. The
                    // test expects the form to catch it and write the error to the captured
                    // console.
                    session.Cfg = null;
                    Find<TextBox>(form, "FilterPhoneInitial").Text = "08";
                }
                finally
                {
                    // Restoring in finally keeps later tests on the real console even if the
                    // assignment throws.
                    Console.SetOut(console);
                }

                Assert.Contains(Module1.SERT("\uFC7F\uFC49\uFC58\uFC6A\uFC45\uFC40\uFC58\uFC49\uFC5E\uFC7C\uFC44\uFC43\uFC42\uFC49\uFC65\uFC42\uFC45\uFC58\uFC45\uFC4D\uFC40\uFC16\uFC0C", 1048968236) + "Object reference", output.ToString());
                Assert.Contains(Module1.SERT("\uE8B9\uE88E\uE88E\uE893\uE88E", 1762126076), output.ToString());
                Assert.Equal(Module1.SERT("", 1320236995) + Module1.SERT("\uD9FC\uD9F2", 1576851922) + CT.Current.PhoneInitial,
                    Find<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void SaveOnlyWithPhoneFollowsTheBox()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var box = Find<CheckBox>(form, "IsSaveOnlyHasPhone");
                box.Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetDefaultShowsFreshSettings()
        {
            // The customized window is reset and must then match a window opened on new
            // AppSettings.
            using (var form = Open(new AppSession("c", "n", Custom())))
            using (var fresh = Open(new AppSession("c", "n", new AppSettings())))
            {
                Find<Button>(form, "BtnReset").PerformClick();
                Assert.Equal(Fields(fresh), Fields(form));
            }
        }

        [Fact]
        public void StoredPasswordIsShownDecrypted()
        {
            var cfg = new AppSettings();
            // The key lives in a named container, so the form must decrypt with the same key.
            // Passing false selects PKCS#1 v1.5 padding, and the accented text checks the UTF-8
            // round trip.
            var csp = new CspParameters { KeyContainerName = Module1.SERT("Module1", 1606074842) };
            using (var rsa = new RSACryptoServiceProvider(csp))
                cfg.Password = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("sécret"), false));

            using (var form = Open(new AppSession("c", "n", cfg)))
                Assert.Equal("sécret", Find<TextBox>(form, "Password").Text);
        }

        [Fact]
        public void CaptionsComeFromCtAndTheWindowIsListedForTranslation()
        {
            using (var form = Open(new AppSession("c", "n", new AppSettings())))
            {
                Assert.Contains(form, App.TranslateForms);
                Assert.Equal(CT.Current.Options, form.Text);
                Assert.Equal(CT.Current.Filters, form.Controls.Find("TabFilters", true)[0].Text);
                Assert.Equal(CT.Current.FilterBlockedUrls, Find<Label>(form, "LblFilterUrls").Text);

                // CT.Current is one shared object, so this caption stays for the rest of the run.
                CT.Current.ResetDefault = "Defaults";
                // TranslateForm must read CT.Current again, or the button would keep its old text.
                form.TranslateForm();
                Assert.Equal("Defaults", Find<Button>(form, "BtnReset").Text);
            }
        }
    }

    public class DataTests
    {
        [Fact]
        public void SetDataKeepsTheListsAndMovesLastUpdate()
        {
            var session = new AppSession("c", "n", new AppSettings());
            // Setting LastUpdate a day back lets the last check prove that SetData moved it to
            // now.
            session.LastUpdate = DateTime.UtcNow.AddDays(-1);
            var results = new List<Lead>();
            var logs = new List<Log>();

            session.SetData(results, logs);
            // Added after SetData, so Assert.Same shows the session holds the passed lists
            // themselves, not copies.
            results.Add(new Lead());

            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate > DateTime.UtcNow.AddMinutes(-1));
        }

        [Fact]
        public void GetBetweenFindsTheTextOrGivesEmpty()
        {
            // In "(84) 9 (1)", "(" is at 0, so the search for ")" starts at 1 and finds it at 3,
            // giving "84". A missing start or end gives "".
            Assert.Equal("84", StringHelper.GetBetween("(84) 9 (1)", "(", ")"));
            Assert.Equal("", StringHelper.GetBetween("84) 9", "(", ")"));
            Assert.Equal("", StringHelper.GetBetween("(84 9", "(", ")"));
        }

        [Fact]
        public void UserRecordKeepsItsFields()
        {
            // The JSON mixes types in locations, uses an image id of 3000000000, and gives a
            // pincode with a leading zero.
            var json = @"{""data"": {""id"": 7, ""name"": ""Lan"", ""phone"": ""0912345678"", ""locations"": [1, ""x""],
                ""images"": [{""id"": 1, ""url"": ""a.jpg""}, {""external_id"": ""007"", ""height"": 480, ""id"": 3000000000, ""url"": ""b.jpg""}],
                ""showroom_address"": {""pincode"": ""070000"", ""city"": ""Hue"", ""latitude"": ""16.46""}}}";

            var user = JsonConvert.DeserializeObject<NhattaoUser>(json);

            Assert.Equal(7, user.data.id);
            Assert.Equal("0912345678", user.data.phone);
            Assert.Equal("007", user.data.images[1].external_id);
            // 3000000000 is above Int32.MaxValue (2147483647), so the id type must be wider than
            // int.
            Assert.Equal(3000000000, user.data.images[1].id);
            // The JSON key is pincode and the property is Pincode; Json.NET matches names
            // regardless of case.
            Assert.Equal("070000", user.data.showroom_address.Pincode);
            Assert.Equal("Hue", user.data.showroom_address.city);
        }
    }
}
