namespace Obsalin
{
    /// <summary>
    /// Holds the adjustable settings. A new instance starts with the defaults set in the
    /// constructor, so every property has a value before any caller changes it.
    /// </summary>
    public class AppSettings
    {
        public string PhoneFormat
        {
            get;
            set;
        }
        public string FilterPhoneInitial
        {
            get;
            set;
        }
        public string Username
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
        public bool IsSaveOnlyHasPhone
        {
            get;
            set;
        }
        /// <summary>
        /// The Interval properties come in Min/Max pairs for the list, next-page and detail steps.
        /// Nothing here checks that Min stays at or below Max, so any code that sets them must keep
        /// that order itself.
        /// </summary>
        public int IntervalListMin
        {
            get;
            set;
        }
        public int IntervalListMax
        {
            get;
            set;
        }
        public int IntervalNextPageMin
        {
            get;
            set;
        }
        public int IntervalNextPageMax
        {
            get;
            set;
        }
        public int IntervalDetailMin
        {
            get;
            set;
        }
        public int IntervalDetailMax
        {
            get;
            set;
        }
        public string FilterUrls
        {
            get;
            set;
        }

        /// <summary>
        /// Three string defaults come from Module1.SERT calls with fixed integer arguments. The
        /// credentials start empty and each interval pair starts at 1 and 5.
        /// </summary>
        public AppSettings()
        {
            PhoneFormat = Module1.SERT("", 2004503606);
            FilterPhoneInitial = Module1.SERT("嬜", 979524388);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 1806270533);
        }
    }

    public class Lead
    {
    }

    public class LeadTarget
    {
    }

    public class Log
    {
    }

    public class NhattaoUser
    {
        /// <summary>
        /// Wraps the whole user record. data stays null until something assigns it.
        /// </summary>
        public NhattaoUserData data { get; set; }
    }

    public class NhattaoUserData
    {
        public string about { get; set; }
        public bool anonymous { get; set; }
        public bool has_phone { get; set; }
        public int id { get; set; }
        public NhattaoUserImages[] images { get; set; }
        public bool is_banned { get; set; }
        public bool is_business { get; set; }
        public bool is_phone_visible { get; set; }
        public string lang { get; set; }
        /// <summary>
        /// locations is typed as object, so its shape is left to whatever code reads it.
        /// </summary>
        public object locations { get; set; }
        public string name { get; set; }
        public bool name_provided { get; set; }
        /// <summary>
        /// phone is a plain string with no format check here. has_phone and is_phone_visible are
        /// separate flags, and nothing in this class ties them to phone.
        /// </summary>
        public string phone { get; set; }
        public NhattaoShowroomAddress showroom_address { get; set; }
        public string verification_status { get; set; }
    }
}
