/*
 * Reads the one Win32_OperatingSystem instance through WMI into static string fields and exposes
 * each field in two forms: a plain property, and an underscore-prefixed property that puts a
 * display label in front of the value. The fields are shared by every caller. NotReady starts
 * true, so the first property read runs ReadOS, and later reads return the cached values. Each WMI
 * property is read in its own try block, so a missing or null value leaves that field at its
 * previous value, initially empty, without stopping the others.
 */
using System;
using System.Management;

namespace ALBEVAN
{
    /// <summary>
    /// OS.cs
    /// 運営システムを取得する
    /// </summary>
    public class OS
    {
        /// <summary>
        /// Runs ReadOS even when the cache is already loaded, so each new OS() refreshes every
        /// field.
        /// </summary>
        public OS()
        {
            ReadOS();
        }


        #region メンバー
        /// <summary>
        /// Guards the lazy load: every getter calls ReadOS while this is true. ReadOS clears it
        /// only after the whole enumeration and disposal finish, so a throw outside the per-field
        /// try blocks leaves it true and the next getter tries again.
        /// </summary>
        private static bool NotReady = true;

        private static string name = "";
        private static string manufacturer = "";//オペレーティングシステム製造元
        private static string version = "";
        private static string productType = "";
        private static string oSArchitecture = ""; //32bit 64bit
        private static string organization = "";
        private static string registeredUser = "";
        private static string serialNumber = "";
        private static string codeSet = "";
        private static string countryCode = "";
        private static string currentTimeZone = "";
        private static string oSLanguage = "";
        private static string installDate = "";
        private static string lastBootUpTime = "";
        private static string mUILanguages = "";
        private static string servicePackVersion = "";
        private static string locale = "";
        #endregion

        #region Get Data
        /// <summary>
        /// Overwrites the static fields from each returned instance, so if several came back the
        /// last one would win. The indexer yields null for an empty WMI property, and calling
        /// ToString on that throws, which the empty catch swallows.
        /// </summary>
        private static void ReadOS()
        {
            ManagementClass mcmSystem = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection mocSystem = mcmSystem.GetInstances();
            foreach (ManagementObject m in mocSystem)
            {
                try
                {
                    name = m["Caption"].ToString();
                    // CSDVersion is null when no service pack is installed.
                    name = (name + " " + m["CSDVersion"]).Trim();
                    // Removes the vendor prefix and shortens the service pack wording, so
                    // "Microsoft Windows 7 Professional" plus "Service Pack 1" becomes "Windows 7
                    // Professional SP1".
                    name = name.Replace("Microsoft ", "");
                    name = name.Replace("Service Pack ", "SP");
                }
                catch { }

                try
                {

                    manufacturer = m["Manufacturer"].ToString();
                    // Drops the corporate suffix, so "X Corporation" becomes "X".
                    manufacturer = manufacturer.Replace(" Corporation", "");
                }
                catch { }

                try
                {

                    version = m["Version"].ToString();
                }
                catch { }

                // Stores the raw numeric code first; the next block replaces it at once.
                try { productType = m["ProductType"].ToString(); }
                catch { }
                try
                {
                    // Reset before mapping, so a code other than 1, 2 or 3, or a failed read,
                    // leaves the field empty rather than holding the raw code stored above.
                    productType = "";
                    switch (m["ProductType"].ToString())
                    {
                        case "1":
                            productType = "WorkStation"; break;
                        case "2":
                            productType = "Domain Controller"; break;
                        case "3":
                            productType = "Server"; break;
                    }
                }
                catch { }

                try { oSArchitecture = m["OSArchitecture"].ToString(); }
                catch { }
                try { organization = m["Organization"].ToString(); }
                catch { }
                try { registeredUser = m["RegisteredUser"].ToString(); }
                catch { }
                try { serialNumber = m["SerialNumber"].ToString(); }
                catch { }
                try { codeSet = m["CodeSet"].ToString(); }
                catch { }
                try { countryCode = m["CountryCode"].ToString(); }
                catch { }
                // WMI gives this as a signed offset from UTC in minutes, kept as its decimal text,
                // e.g. "540" for UTC+9.
                try { currentTimeZone = m["CurrentTimeZone"].ToString(); }
                catch { }

                try { oSLanguage = m["OSLanguage"].ToString(); }
                catch { }

                //Service Pack Version
                try { servicePackVersion = m["ServicePackMajorVersion"].ToString() + "." + m["ServicePackMinorVersion"].ToString(); }
                catch { }
                //Locale
                try { locale = m["Locale"].ToString(); }
                catch { }

                //Install Date
                try
                {
                    // InstallDate arrives as WMI DMTF datetime text. The converter turns it into a
                    // local DateTime, and ToString formats that with the current culture, so the
                    // stored text depends on the thread culture.
                    installDate = ManagementDateTimeConverter.ToDateTime(m["InstallDate"].ToString()).ToString();
                }
                catch { }

                //Last BootUp Time
                try
                {
                    // Same DMTF-to-DateTime conversion as InstallDate, applied to the last boot
                    // time.
                    lastBootUpTime = ManagementDateTimeConverter.ToDateTime(m["LastBootUpTime"].ToString()).ToString();
                }
                catch { }

                //MUILanguages
                try
                {
                    // A null array makes the foreach throw. An empty array leaves list empty, so
                    // Substring gets length -2 and throws. In both cases mUILanguages keeps its
                    // previous value.
                    string[] languages = (string[])m["MUILanguages"];
                    string list = "";
                    foreach (string language in languages)
                    {
                        list += language + ", ";
                    }
                    // Drops the trailing separator: ["en-US", "ja-JP"] builds "en-US, ja-JP, ",
                    // and removing the last two characters gives "en-US, ja-JP".
                    mUILanguages = list.Substring(0, list.Length - 2);
                }
                catch { }
                // Each instance is disposed inside the loop, then the collection and the class
                // afterwards.
                m.Dispose();
            }
            mocSystem.Dispose();
            mcmSystem.Dispose();
            // Set last, so the cache counts as loaded only after a full pass has completed.
            NotReady = false;

        }
        /// <summary>
        /// Each plain getter loads on first use and returns the raw field; its underscore twin
        /// returns the same value behind a label, e.g. "Version : 6.1.7601".
        /// </summary>
        public static string Name { get { if (NotReady) { ReadOS(); } return name; } }
        public static string _Name { get { if (NotReady) { ReadOS(); } return "Name : " + name; } }
        public static string Manufacturer { get { if (NotReady) { ReadOS(); } return manufacturer; } }
        public static string _Manufacturer { get { if (NotReady) { ReadOS(); } return "Manufacturer: " + manufacturer; } }
        public static string Version { get { if (NotReady) { ReadOS(); } return version; } }
        public static string _Version { get { if (NotReady) { ReadOS(); } return "Version : " + version; } }
        public static string ProductType { get { if (NotReady) { ReadOS(); } return productType; } }
        public static string _ProductType { get { if (NotReady) { ReadOS(); } return "Product Type : " + productType; } }
        public static string OSArchitecture { get { if (NotReady) { ReadOS(); } return oSArchitecture; } }
        public static string _OSArchitecture { get { if (NotReady) { ReadOS(); } return "OS Architecture : " + oSArchitecture; } }
        public static string Organization { get { if (NotReady) { ReadOS(); } return organization; } }
        public static string _Organization { get { if (NotReady) { ReadOS(); } return "Organization : " + organization; } }
        public static string RegisteredUser { get { if (NotReady) { ReadOS(); } return registeredUser; } }
        public static string _RegisteredUser { get { if (NotReady) { ReadOS(); } return "Registered User : " + registeredUser; } }
        public static string SerialNumber { get { if (NotReady) { ReadOS(); } return serialNumber; } }
        public static string _SerialNumber { get { if (NotReady) { ReadOS(); } return "Serial Number : " + serialNumber; } }
        public static string CodeSet { get { if (NotReady) { ReadOS(); } return codeSet; } }
        public static string _CodeSet { get { if (NotReady) { ReadOS(); } return "CodeSet : " + codeSet; } }
        public static string CountryCode { get { if (NotReady) { ReadOS(); } return countryCode; } }
        public static string _CountryCode { get { if (NotReady) { ReadOS(); } return "CountryCode : " + countryCode; } }
        public static string CurrentTimeZone { get { if (NotReady) { ReadOS(); } return currentTimeZone; } }
        public static string _CurrentTimeZone { get { if (NotReady) { ReadOS(); } return "Current TimeZone : " + currentTimeZone; } }
        public static string OSLanguage { get { if (NotReady) { ReadOS(); } return oSLanguage; } }
        public static string _OSLanguage { get { if (NotReady) { ReadOS(); } return "OS Language : " + oSLanguage; } }
        public static string InstallDate { get { if (NotReady) { ReadOS(); } return installDate; } }
        public static string _InstallDate { get { if (NotReady) { ReadOS(); } return "Install Date : " + installDate; } }
        public static string LastBootUpTime { get { if (NotReady) { ReadOS(); } return lastBootUpTime; } }
        public static string _LastBootUpTime { get { if (NotReady) { ReadOS(); } return "Last BootUp Time : " + lastBootUpTime; } }
        public static string MUILanguages { get { if (NotReady) { ReadOS(); } return mUILanguages; } }
        public static string _MUILanguages { get { if (NotReady) { ReadOS(); } return "MUI Languages : " + mUILanguages; } }
        public static string ServicePackVersion { get { if (NotReady) { ReadOS(); } return servicePackVersion; } }
        public static string _ServicePackVersion { get { if (NotReady) { ReadOS(); } return "ServicePack Version : " + servicePackVersion; } }
        public static string Locale { get { if (NotReady) { ReadOS(); } return locale; } }
        /// <summary>
        /// Reads through the Locale property instead of the field; both paths load on demand and
        /// give the same value.
        /// </summary>
        public static string _Locale { get { if (NotReady) { ReadOS(); } return "Locale : " + Locale; } }


        #endregion

        /// <summary>
        /// Uses the field without the NotReady check; the constructor has already run ReadOS for
        /// any instance this is called on.
        /// </summary>
        public override string ToString()
        {
            return "OS : " + name;
        }



    }
}
