/*
 * Reads the motherboard's details from WMI's Win32_BaseBoard class into static fields and exposes
 * them through static properties, each raw value paired with an underscore-prefixed labelled form.
 * The read is lazy: NotReady starts true, the first property access runs ReadBASEBOARD, and later
 * accesses reuse the stored values. Constructing an instance always re-reads and refreshes the
 * shared fields. A missing or null value leaves its field unchanged, which is the empty string on
 * the first read.
 */
using System;
using System.Management;

namespace DMI
{
    public class BASEBOARD
    {
        /// <summary>
        /// Cleared only at the end of a completed read. If creating the class or enumerating
        /// instances throws, the exception reaches the caller, the flag stays set and the next
        /// access tries again.
        /// </summary>
        static private bool NotReady = true;

        static private string name              = "";
        static private string manufacturer      = "";
        static private string product           = "";
        static private string version           = "";
        static private string serialNumber      = "";

        #region Constructor

        public BASEBOARD()
        {
            ReadBASEBOARD();
        }

        #endregion


        /// <summary>
        /// There is no outer try here, unlike the disk readers, so query failures propagate to
        /// whichever property or constructor called this.
        /// </summary>
        static private void ReadBASEBOARD()
        {
            ManagementClass mos = new ManagementClass("Win32_BaseBoard");

            ManagementObjectCollection moc = mos.GetInstances();

            // With several instances, each overwrites the fields in turn and the last one's values
            // remain; with none, the fields keep their empty strings and NotReady is still
            // cleared.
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
                    product = mo["Product"].ToString();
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
                mo.Dispose();
            }
            moc.Dispose();
            mos.Dispose();
            NotReady = false;
        }

        /// <summary>
        /// An instance method with no lazy check; since the constructor has already run a read,
        /// name is filled by the time any instance can call this.
        /// </summary>
        public override string ToString()
        {
            return "Type 2 : " + name;
        }

        static public string Type
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
                }
                // The returned text is fixed; the read runs only so that touching any property
                // loads the data.
                return "Base Board";
            }
        }

        static public string _Type
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
                }
                return "Type 2 : Base Board";
            }
        }

        static public string Name
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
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
                    ReadBASEBOARD();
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
                    ReadBASEBOARD();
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
                    ReadBASEBOARD();
                }
                return "Manufacturer : " + manufacturer;
            }
        }

        static public string Product
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
                }
                return product;
            }
        }

        static public string _Product
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
                }
                return "Product : " + product;
            }
        }

        static public string Version
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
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
                    ReadBASEBOARD();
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
                    ReadBASEBOARD();
                }
                return serialNumber;
            }
        }

        /// <summary>
        /// Like every labelled property, this returns the label even when the value is empty.
        /// </summary>
        static public string _SerialNumber
        {
            get
            {
                if (NotReady)
                {
                    ReadBASEBOARD();
                }
                return "Serial Number : " + serialNumber;
            }
        }
    }
}
