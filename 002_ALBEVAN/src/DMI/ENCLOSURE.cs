/*
 * Reads the chassis details from WMI's Win32_SystemEnclosure class into static fields and exposes
 * them through static properties, each raw value paired with an underscore-prefixed labelled form.
 * NotReady starts true, the first property access runs ReadENCLOSURE, later accesses reuse the
 * stored values, and every constructor call re-reads. The ChassisTypes array is flattened into one
 * comma-separated string of codes. A missing or null value leaves its field unchanged, the empty
 * string on the first read for every field except chassisTypes.
 */
using System;
using System.Management;

namespace DMI
{
    public class ENCLOSURE
    {

        /// <summary>
        /// Cleared only after a completed read; if the WMI query throws, the exception reaches the
        /// caller and the flag stays set so the next access retries.
        /// </summary>
        static private bool NotReady = true;

        static private string name              = "";
        static private string manufacturer      = "";
        static private string version           = "";
        static private string serialNumber      = "";
        static private string sMBIOSAssetTag    = "";
        static private string securityStatus    = "";
        static private string lockPresent       = "";
        /// <summary>
        /// Unlike the other fields it has no initializer, so it is null until a read builds the
        /// list; ChassisTypes then returns null and _ChassisTypes the label alone.
        /// </summary>
        static private string chassisTypes;
        static private string tag               = "";

        #region Constructor

        public ENCLOSURE()
        {
            ReadENCLOSURE();
        }

        #endregion


        /// <summary>
        /// There is no outer try, so a failure to create the class or enumerate instances
        /// propagates out of this method.
        /// </summary>
        static private void ReadENCLOSURE()
        {
            ManagementClass mos = new ManagementClass("Win32_SystemEnclosure");

            ManagementObjectCollection moc = mos.GetInstances();

            // With several enclosures, each overwrites the fields and the last one's values
            // remain; with none, NotReady is still cleared and every field keeps its initial
            // value.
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
                    version = mo["Version"].ToString();
                }
                catch { }
                try
                {
                    serialNumber = mo["SerialNumber"].ToString();
                }
                catch { }
                try
                {
                    sMBIOSAssetTag = mo["SMBIOSAssetTag"].ToString();
                }
                catch { }
                try
                {
                    // Kept as the text of the WMI value, with no translation of the number into
                    // words.
                    securityStatus = mo["SecurityStatus"].ToString();
                }
                catch { }
                try
                {
                    lockPresent = mo["LockPresent"].ToString();
                }
                catch { }
                try
                {
                    tag = mo["Tag"].ToString();
                }
                catch { }
                try
                {
                    // The cast needs the value to arrive as a ushort array. A null value passes
                    // the cast but makes the foreach throw, and any other type makes the cast
                    // throw; both are caught and leave chassisTypes as it was.
                    ushort[] tempChassisTypes = (ushort[])mo["ChassisTypes"];
                    string chassisTypeText = "";
                    foreach (ushort x in tempChassisTypes)
                    {
                        // Each code is followed by a comma, so the codes 3 and 10 build "3,10,".
                        chassisTypeText = chassisTypeText + x.ToString() + ",";
                    }
                    // Cuts the trailing comma, giving "3,10". An empty array leaves an empty
                    // string, where Substring(0, -1) throws, so chassisTypes is not updated.
                    chassisTypes = chassisTypeText.Substring(0, chassisTypeText.Length - 1);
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
            return "Type 3 : " + name;
        }

        static public string Type
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                // The returned text is fixed; the read runs only so that any property access loads
                // the data.
                return "System Enclosure";
            }
        }

        static public string _Type
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "Type 3 : System Enclosure";
            }
        }

        static public string Name
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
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
                    ReadENCLOSURE();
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
                    ReadENCLOSURE();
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
                    ReadENCLOSURE();
                }
                return "Manufacturer : " + manufacturer;
            }
        }

        static public string Version
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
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
                    ReadENCLOSURE();
                }
                return "Version : " + version;
            }
        }

        static public string SerialNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return serialNumber;
            }
        }

        static public string _SerialNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "Serial Number : " + serialNumber;
            }
        }

        static public string SMBIOSAssetTag
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return sMBIOSAssetTag;
            }
        }

        static public string _SMBIOSAssetTag
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "SMBIOS Asset Tag : " + sMBIOSAssetTag;
            }
        }

        static public string SecurityStatus
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return securityStatus;
            }
        }

        static public string _SecurityStatus
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "Security Status : " + securityStatus;
            }
        }

        static public string LockPresent
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return lockPresent;
            }
        }

        static public string _LockPresent
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "Lock Present : " + lockPresent;
            }
        }

        static public string ChassisTypes
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                // Can return null, not just an empty string, when no chassis list was ever read.
                return chassisTypes;
            }
        }

        static public string _ChassisTypes
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return "ChassisTypess : " + chassisTypes;
            }
        }

        static public string Tag
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                return tag;
            }
        }

        static public string _Tag
        {
            get
            {
                if (NotReady)
                {
                    ReadENCLOSURE();
                }
                // Like every labelled property, this returns the label even when the value is
                // empty.
                return "Tag : " + tag;
            }
        }
    }
}
