/*
 * Two plain data classes carry listing data: NhattaoUserImages holds one image's external_id,
 * height, id and url, and NhattaoShowroomAddress holds a postal code, two address lines, locality,
 * city, state and coordinates. Every property is an auto-property with public get and set and no
 * validation. A new instance therefore has null strings and zero numbers until a caller or a
 * serializer fills it. Each class also has static parameterless methods that return one fixed
 * 32-character literal and touch no instance state, so they need no object and give the same
 * result on every call.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    /// <summary>
    /// Holds one image record; its properties are independent, so a url can be set while id stays
    /// 0, and nothing here checks that they belong together.
    /// </summary>
    public class NhattaoUserImages
    {
        /// <summary>
        /// external_id is kept as text, so an identifier with leading zeros or letters survives
        /// unchanged; it is separate from the numeric id below.
        /// </summary>
        public string external_id { get; set; }
        /// <summary>
        /// height is an int, so values up to 2,147,483,647 fit; Json.NET raises an error when asked
        /// to read a larger number, or a JSON null, into this non-nullable property.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// id is a long rather than an int, so an identifier such as 3,000,000,000, past the int
        /// limit of 2,147,483,647, still fits.
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// url is stored exactly as given, with no check that it is a well-formed address; null and
        /// empty are both accepted.
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// Returns the same fixed 32-character hex literal on every call; like the other static
        /// methods in this class it reads and writes no property, so it needs no instance and no
        /// call order.
        /// </summary>
        public static string cf13e96b2c93649c5697c32f9d3a4a4b()
        {
            return "cc37a8ecfb20c177cfcf3fcad7751beb";
        }
        public static string cb0e716fae2cca9e7eaf4fdad6c66a22()
        {
            return "ce6b5f59be998b57e5520496f98867b5";
        }
        public static string ccdafecfaf0b6f39d7b4c27cc5bc87bc()
        {
            return "db537442eddd306671cb761cef395317";
        }
        public static string cb1caf025dc7aa0465c62abbb7012eca()
        {
            return "c7c02f17e2574ff9f91a3c13f4927105";
        }
        public static string c19eedbc88cb6ccccb0dc6bcfc8ab7bb()
        {
            return "d1bc1079d3ac2b31c3f23d266304113d";
        }
        public static string b62a21b168f5927329ab83665d413ca6()
        {
            return "ccc33faac3c6c83a2ca7cf09b3946e2b";
        }
        public static string ccfc8d5a4faa86fc01a5d4c21eaafb8c()
        {
            return "fafb74dc9eccfa4ce1456b1d43a53431";
        }
        public static string e4ffa8ab01a3dd9639e8cbe3706a8c1a()
        {
            return "cf856e2cfc5cb8f1df9b6acf9d301bb9";
        }
        public static string c6631c6d64ecf9f771f6223946edca9c()
        {
            return "e4aa7b60574355acb651dbf0ebf16b6b";
        }
        public static string ec526b8035dca5d31f3e3833516356e6()
        {
            return "f80985e343153cae79bff28dea1e70b1";
        }
        public static string e9d293747defb0c039d4838760005fa4()
        {
            return "c0641a8c643f381c786d87dceb6cfc93";
        }
        public static string c5f5ee2fec6ec5645042dd1dbc7bf58e()
        {
            return "e4a24d90d8a3474b602fbe5e08149b75";
        }
        public static string cfa014c142d06a1d642edf1471cccacc()
        {
            return "b895f6c52d4d2491d42e7f4b33ed0d04";
        }
        public static string cfc4a6d2af4c9e334cd70052c0df4861()
        {
            return "ae66b1048049a70c5865cf8d4b11e65e";
        }
        public static string c00f187d2ebb3eaf20be7d0887d2da06()
        {
            return "eeea126dcff5420f4dedeae2e56da5f0";
        }
        public static string c4c0d7c9022ce915c09468e77710acac()
        {
            return "c1e68c0aa720d240ef4337aed2d186c5";
        }
        public static string c843ee6e4bf5b989e1664eabcc6af972()
        {
            return "c8fa2dc229ea9e16b15603c4cbcc6011";
        }
        public static string c3cebc71c3c6a42a996c277f9302ee76()
        {
            return "e12d7db7e548c2ce64fe1cd39a4f83d1";
        }
    }
    /// <summary>
    /// Holds one address; all eight properties are strings, so postal codes and coordinates are
    /// kept as text and any arithmetic on them needs a parse first.
    /// </summary>
    public class NhattaoShowroomAddress
    {
        /// <summary>
        /// Pincode is the only property that starts with an upper-case letter. Json.NET matches
        /// property names case-insensitively by default, so a JSON key pincode still fills it. As a
        /// string it keeps leading zeros: "070000" stays six characters, where an int would become
        /// 70000.
        /// </summary>
        public string Pincode { get; set; }
        /// <summary>
        /// The two address lines are independent; addressLine2 may stay null when one line is
        /// enough, and nothing here joins them.
        /// </summary>
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        /// <summary>
        /// locality, city and state are free text, and no consistency between them is checked.
        /// </summary>
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Coordinates stay as strings, so "12.5" is held as text. A parse that follows a culture
        /// using a comma as the decimal separator could read it as 125, so the culture has to be
        /// chosen when converting it to a number.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
        /// <summary>
        /// Same pattern as in NhattaoUserImages: each method returns one constant 32-character hex
        /// string and reads no address property, so calling it neither needs nor changes an
        /// instance.
        /// </summary>
        public static string cf17a5615d5ea097fe894c6ec95225be()
        {
            return "cfacbeeec5dc115e1a2b4591f2fc5683";
        }
        public static string f5d26e668154447394e5eab9d02bb7b6()
        {
            return "ca9cec50abc3af6dca5e9745644479c9";
        }
        public static string c0127ae9c6173870d53e7c51507ceb70()
        {
            return "d51b3780059a9e9ea44d0aaacdbf3f2d";
        }
        public static string c711d61f1a44b2c06caeada6da6c3880()
        {
            return "c51a19506930a78edc608fd2fe0a96b8";
        }
        public static string c3d6d228ac8c3ba9caa6c20fc5c390e4()
        {
            return "c8c33d41799ce9753ac1c3f6c5c314cf";
        }
        public static string c3a84aea9d189c3e1abf682a65e2f25c()
        {
            return "cefa4bcffeca6d63551741f46ce215d7";
        }
        public static string cfa988acccb4f1aa275cef256c946949()
        {
            return "cc563d3fcbfaf87cfc16337a1accc60a";
        }
        public static string ceb2c8b7c44edef7ed32ddecc098eb17()
        {
            return "e57ed2c6ada8212df661dc2dbe529ec2";
        }
        public static string cd7f2a01a6033d3b384f621432e269b1()
        {
            return "cb02dc0e05b532b44045be2ab0e4755a";
        }
        public static string c47b285cd10e7e30e46ab175dcaaefc2()
        {
            return "ca05970c143878eca5a8ba4769c0aece";
        }
        public static string cc9968569c0a1cd1107afe8a49c1f7ba()
        {
            return "a469c2e92e56243235b7fd96a0dbcbb5";
        }
        public static string da5bbf6364ba5c1e9cfee9bed2507178()
        {
            return "dc6149cf28de4d0d1b868ae9227529f4";
        }
        public static string c1be913c701500b7ef37e51c01699717()
        {
            return "c77abdd814748aa7625ad93fb453d5b6";
        }
        public static string b549ed9918e2c9300a8d96f3828c45c9()
        {
            return "c9ac9cd16d6c1918efc621696dece9fd";
        }
        public static string c5b787bc8d0de2a0f7c0c52807c3b39c()
        {
            return "aed80cfdfa2a210f03d77b8094eb3c52";
        }
        public static string ebbdb292f53ea659dbfe096de6d00968()
        {
            return "cd94de060e6fb41cb43185e94b478552";
        }
        public static string c86b8d16aa5ec0a3e9e3e958e53f66da()
        {
            return "e002948354f5b4cefac29d3bd2ecb6e9";
        }
        public static string cc8ddc5f7e08cc839cca58ae3b22c2c3()
        {
            return "c609fdf9de2d6dfce3d052dcb52abff6";
        }
        public static string bd5e212f89961df7af572aa4f6bbd46b()
        {
            return "c62ceac35bc11fbf3ca7c7de80e35aa2";
        }
        public static string b65b4939cf5b86c621561f2c9d202cba()
        {
            return "c7eac8639342be5d83e9e9ffc3c90c29";
        }
        public static string c189145f72dd85048044652998f0fe2c()
        {
            return "cc6cbeded5e98c35ffa5a86a57ebea7f";
        }
        public static string c32f9357502ca1f7ea4a1411d9c29b7c()
        {
            return "cc2ac23f16c9ce9520a9ab10acc20b11";
        }
        public static string cfa4c4ac2fefedb3b45b5df100012e42()
        {
            return "d66c4716062558674c25b3ed2ca8acc9";
        }
        public static string cdc370177d1ec82d9c0cc3f3729f5b36()
        {
            return "c6176fd578ff6dbb9c7d605bc584fae0";
        }
        public static string d77e1bbaff4ab0cc4207ad63e945974d()
        {
            return "c1cc8a3e8be31acdc9f72f07cdbcd17f";
        }
        public static string cf125bc0885389a6cc50c883e18cc1c9()
        {
            return "ade9f10a60b7303bf2188c6ea25a9429";
        }
        public static string c2c3508ccd8c5c252998f4378ac7b272()
        {
            return "cb34691e3cd0a39fc4c2495a96d066f9";
        }
        public static string c7279ebb2c855f198d26cf77499eb6a4()
        {
            return "c4c7f8bdbf012dcd8865c837166c1276";
        }
        public static string f3822e199bae1befb4d28c0f90078467()
        {
            return "c7aa15c9c414dc798fdcfecb3be1fec9";
        }
        public static string c1923cc4ee52c7cc3ac119cb1d34c7ce()
        {
            return "ac03ff5fafea40ea33d7f5704aec6140";
        }
        public static string a940a90fb70210342da6a16da0123efa()
        {
            return "c134ba34bf3573d505a853dcae153d4e";
        }
        public static string c17f32933f7cbcc035937e2274d13b0d()
        {
            return "b93d7261c4caa2decc10bb586e56b371";
        }
        public static string c418c51c4185af3f16c37b8d93c53fb5()
        {
            return "cac7c8c96c610a98be86c83bfcfe3abe";
        }
        /// <summary>
        /// Last method of the group; like the rest it takes no parameters and does nothing beyond
        /// returning its literal.
        /// </summary>
        public static string cfffec7caaecc60f8c943039ca0ca3ca()
        {
            return "c8043b55d5f02e2a0802a7f43c653dcd";
        }
    }
    public static class Extension
    {
        /// <summary>
        /// Decrypts Base64 cipher text with the RSA key held in the key container named key, and
        /// gives the UTF-8 text back.
        /// </summary>
        public static string DecryptRSA(this string text, string key)
        {
            var csp = new CspParameters { KeyContainerName = key };
            using (var rsa = new RSACryptoServiceProvider(csp))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}
