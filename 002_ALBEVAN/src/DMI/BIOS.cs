/*
 * Reads BIOS details from WMI's Win32_BIOS class into static fields and exposes them through
 * static properties, each raw value paired with an underscore-prefixed labelled form. NotReady
 * starts true, the first property access runs ReadBIOS, and later accesses reuse the stored
 * values, while every constructor call re-reads. ReadBIOS reformats the release date into
 * slash-separated parts and composes the SMBIOS version from its major and minor numbers. A
 * missing or null value leaves its field unchanged, the empty string on the first read.
 */
using System;
using System.Management;

namespace DMI
{
    public class BIOS
    {
        /// <summary>
        /// Cleared only after ReadBIOS completes; an exception from the WMI query propagates to the
        /// caller and leaves the flag set, so the next access retries.
        /// </summary>
        static private bool NotReady = true;

        static private string name = "";
        static private string manufacturer = "";
        static private string releaseDate = "";
        static private string version = "";
        static private string bIOSVersion = "";
        static private string sMBIOS = "";

        #region Constructor

        public BIOS()
        {
            ReadBIOS();
        }

        #endregion


        /// <summary>
        /// With several instances the last one's values remain; with none, every field stays empty
        /// and NotReady is still cleared.
        /// </summary>
        static private void ReadBIOS()
        {
            ManagementClass mos = new ManagementClass("Win32_BIOS");

            ManagementObjectCollection moc = mos.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                try
                {
                    name = mo["Name"].ToString();
                }
                catch { }
                try
                {
                    manufacturer = mo["Manufacturer"].ToString();
                }
                catch { }

                try
                {
                    // The WMI value is a CIM datetime that begins with year, month and day digits,
                    // so the first eight characters are split as four, two and two.
                    string year    = mo["ReleaseDate"].ToString().Substring(0, 4);
                    string month   = mo["ReleaseDate"].ToString().Substring(4, 2);
                    string day     = mo["ReleaseDate"].ToString().Substring(6, 2);
                    // Turns "yyyymmddHHMMSS..." into "yyyy/mm/dd". A value shorter than eight
                    // characters makes Substring throw, and releaseDate keeps its earlier text.
                    releaseDate = string.Format("{0}/{1}/{2}", year, month, day);

                }
                catch { }
                try
                {
                    version = mo["Version"].ToString();
                }
                catch { }
                try
                {
                    // Stored in bIOSVersion and exposed as BIOSVersion; it is a separate WMI
                    // property from the Version value read just above.
                    bIOSVersion = mo["SMBIOSBIOSVersion"].ToString();
                }
                catch { }
                // For a major version of 2 and a minor version of 7 this yields "2.7". A missing
                // property throws from the indexer and leaves sMBIOS unchanged.
                try
                {
                    // The SMBIOS version as "<major>.<minor>". string.Format renders null parts as
                    // empty.
                    sMBIOS = string.Format("{0}.{1}", mo["SMBIOSMajorVersion"], mo["SMBIOSMinorVersion"]);
                }
                catch { }
                mo.Dispose();
            }
            moc.Dispose();
            mos.Dispose();
            NotReady = false;
        }

        /// <summary>
        /// Instance method without a lazy check; the constructor has already read, so name is
        /// filled.
        /// </summary>
        public override string ToString()
        {
            return "Type 0 : " + name;
        }

        static public string Type
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                // The returned text is fixed; the read runs only so that any property access loads
                // the data.
                return "BIOS";
            }
        }

        static public string _Type
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "Type 0 : BIOS";
            }
        }

        static public string Name
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return name;
            }
        }

        static public string _Name
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "Name : " + name;
            }
        }

        static public string Manufacturer
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return manufacturer;
            }
        }

        static public string _Manufacturer
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "Manufacturer: " + manufacturer;
            }
        }

        static public string ReleaseDate
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return releaseDate;
            }
        }

        static public string _ReleaseDate
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "Release Date : " + releaseDate;
            }
        }

        static public string Version
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return version;
            }
        }

        static public string _Version
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "Version : " + version;
            }
        }

        static public string BIOSVersion
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return bIOSVersion;
            }
        }

        static public string _BIOSVersion
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return "BIOS Version : " + bIOSVersion;
            }
        }

        static public string SMBIOS
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                return sMBIOS;
            }
        }

        static public string _SMBIOS
        {
            get
            {
                if (NotReady)
                {
                    ReadBIOS();
                }
                // Returns the label even when no version could be read, giving "SMBIOS : " with
                // nothing after it.
                return "SMBIOS : " + sMBIOS;
            }
        }
    }
}
