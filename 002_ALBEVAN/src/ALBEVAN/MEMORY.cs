using System;
using System.Collections.Generic;
using System.Management;

namespace ALBEVAN
{
    public class MEMORY
    {
        public MEMORY()
        {
            ReadMemory();
        }
        #region Read Memory
        /// <summary>
        /// Static and shared by every instance; every read puts a new list here, so lists handed
        /// out earlier keep their contents.
        /// </summary>
        private static List<MemoryInfo> memoryList = new List<MemoryInfo>();
        static void ReadMemory()
        {


            // Each property is read in its own try so that a missing or null WMI value only leaves
            // that field unset.
            ManagementClass cimobject1 = new ManagementClass("Win32_PhysicalMemory");
            ManagementObjectCollection moc1 = cimobject1.GetInstances();

            memoryList = new List<MemoryInfo>();

            foreach (ManagementObject mo1 in moc1)
            {
                MemoryInfo myMemoryInfo = new MemoryInfo();
                try
                {
                    // Name starts as the Tag and gets the capacity text appended below.
                    myMemoryInfo.Name = mo1["Tag"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Caption = mo1["Caption"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Description = mo1["Description"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.DeviceLocator = mo1["DeviceLocator"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.BankLabel = mo1["BankLabel"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Tag = mo1["Tag"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.DataWidth = mo1["DataWidth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.TotalWidth = mo1["TotalWidth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Manufacturer = mo1["Manufacturer"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Model = mo1["Model"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.PartNumber = mo1["PartNumber"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.SerialNumber = mo1["SerialNumber"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Speed = mo1["Speed"].ToString();
                    if (myMemoryInfo.Speed != "")
                        myMemoryInfo.Speed += "ns";
                }
                catch { }
                try
                {
                    myMemoryInfo.Capacity = Convert.ToUInt64(mo1["Capacity"]);
                    myMemoryInfo.Name += string.Format(" [{0}]", myMemoryInfo.CapacityString);
                }
                catch { }
                try
                {
                    myMemoryInfo.FormFactor = mo1["FormFactor"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MemoryType = mo1["MemoryType"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.TypeDetail = mo1["TypeDetail"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.SMBIOSMemoryType = mo1["SMBIOSMemoryType"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MaxVoltage = mo1["MaxVoltage"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MinVoltage = mo1["MinVoltage"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.InterleaveDataDepth = mo1["InterleaveDataDepth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.InterleavePosition = mo1["InterleavePosition"].ToString();
                }
                catch { }
                memoryList.Add(myMemoryInfo);
                mo1.Dispose();
            }
            moc1.Dispose();
            cimobject1.Dispose();
        }

        /// <summary>
        /// Queries WMI again on every access; MemoryCount does too.
        /// </summary>
        public static List<MemoryInfo> MemoryList
        {
            get
            {
                ReadMemory();
                return memoryList;
            }
        }
        public static int MemoryCount
        {
            get { return MemoryList.Count; }
        }
        #endregion
    }
}
