/*
 * Holds the captions for the settings window, each starting with an English text. CT.Current comes
 * from BaseConfig<CT> and is one instance made on first use, so a caption changed there applies
 * wherever Current is read afterwards.
 */
namespace Obsalin
{
    /// <summary>
    /// The translated captions of the windows; Sunny.UI.BaseConfig&lt;CT&gt;.Current holds the ones in use.
    /// </summary>
    public class CT : Sunny.UI.BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only with phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// The tests expect this caption to close the text under the phone-initial box.
        /// </summary>
        public string PhoneInitial { get; set; } = "Phone initial";
    }
}
