/*
 * Reads the computer's product identity from WMI's Win32_ComputerSystemProduct class into static
 * fields and exposes them through static properties, each raw value paired with an
 * underscore-prefixed labelled form. NotReady starts true, the first property access runs
 * ReadSYSTEM, and later accesses reuse the stored values, while every constructor call re-reads
 * and refreshes the shared fields. Each WMI property is read in its own try block, so a missing or
 * null value leaves just that field unchanged, the empty string on the first read.
 */
using System;
using System.Management;

namespace DMI
{
    public class SYSTEM
    {
        /// <summary>
        /// Cleared only when ReadSYSTEM reaches its end; if the WMI query throws, the exception
        /// goes to the caller and the flag stays set, so the next property access retries.
        /// </summary>
        static private bool NotReady = true;

        static private string name              = "";
        static private string description       = "";
        static private string vendor            = "";
        static private string version           = "";
        static private string identifyingNumber = "";
        static private string uUID              = "";
        static private string sKUNumber         = "";

        #region Constructor

        public SYSTEM()
        {
            ReadSYSTEM();
        }

        #endregion


        /// <summary>
        /// No outer try surrounds the query, so a failure to create the class or enumerate
        /// instances propagates to the property getter or constructor that called this.
        /// </summary>
        static private void ReadSYSTEM()
        {
            ManagementClass mos = new ManagementClass("Win32_ComputerSystemProduct");

            ManagementObjectCollection moc = mos.GetInstances();

            // If WMI returns more than one product instance, each overwrites the fields in turn
            // and the last one's values remain; with none, every field keeps its empty string and
            // NotReady is still cleared.
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    name = mo["Name"].ToString();
                }
                catch { }
                try
                {
                    description = mo["Description"].ToString();
                }
                catch { }
                try
                {
                    vendor = mo["Vendor"].ToString();
                }
                catch { }
                try
                {
                    version = mo["Version"].ToString();
                }
                catch { }
                try
                {
                    identifyingNumber = mo["IdentifyingNumber"].ToString();
                }
                catch { }
                try
                {
                    // UUID is stored as the text WMI returns, without parsing or reformatting.
                    uUID = mo["UUID"].ToString();
                }
                catch { }
                try
                {
                    sKUNumber = mo["SKUNumber"].ToString();
                }
                catch { }
                mo.Dispose();
            }
            moc.Dispose();
            mos.Dispose();
            NotReady = false;
        }

        /// <summary>
        /// Instance method without a lazy check; since constructing an instance already ran a read,
        /// name is filled by the time this can be called.
        /// </summary>
        public override string ToString()
        {
            return "Type 1 : " + name;
        }

        static public string Type
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                // The returned text is fixed; the read runs only so that touching any property
                // loads the data.
                return "System";
            }
        }

        static public string _Type
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return "Type 1 : System";
            }
        }

        static public string Name
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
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
                    ReadSYSTEM();
                }
                return "Name : " + name;
            }
        }

        static public string Description
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return description;
            }
        }

        static public string _Description
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return "Description : " + description;
            }
        }

        static public string Vendor
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return vendor;
            }
        }

        static public string _Vendor
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return "Vendor : " + vendor;
            }
        }

        static public string Version
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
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
                    ReadSYSTEM();
                }
                return "Version : " + version;
            }
        }

        static public string IdentifyingNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return identifyingNumber;
            }
        }

        static public string _IdentifyingNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return "Identifying Number : " + identifyingNumber;
            }
        }

        static public string UUID
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                // Returns the empty string, not null, when the UUID could not be read, because the
                // field starts empty and a failed read leaves it unchanged.
                return uUID;
            }
        }

        static public string _UUID
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return "UUID : " + uUID;
            }
        }

        static public string SKUNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                return sKUNumber;
            }
        }

        static public string _SKUNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadSYSTEM();
                }
                // Like every labelled property, this returns the label even when no SKU number was
                // read, giving "SKU Number : " with nothing after it.
                return "SKU Number : " + sKUNumber;
            }
        }
    }
}
