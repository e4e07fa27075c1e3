/*
 * Lists the installed physical memory modules by querying the WMI class Win32_PhysicalMemory and
 * copying each instance's properties into a MemoryInfo record. Every access to MemoryList, and so
 * every MemoryCount, runs the full query again and replaces the shared static list; the
 * constructor just triggers one such read. Each property is copied in its own try block, so a
 * property that is null or absent on a machine leaves only that field unset while the rest are
 * still filled.
 */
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
        /// <summary>
        /// Errors from GetInstances, or from walking the collection, are not caught here and reach
        /// the caller, whether that is the constructor or the MemoryList getter.
        /// </summary>
        static void ReadMemory()
        {


            ManagementClass mc = new ManagementClass("Win32_PhysicalMemory");
            ManagementObjectCollection moc = mc.GetInstances();

            memoryList = new List<MemoryInfo>();

            foreach (ManagementObject mo in moc)
            {
                MemoryInfo myMemoryInfo = new MemoryInfo();
                try
                {
                    // Name starts as the Tag value and gains a capacity suffix further down, so
                    // Name and Tag hold the same text until then.
                    myMemoryInfo.Name = mo["Tag"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Caption = mo["Caption"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Description = mo["Description"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.DeviceLocator = mo["DeviceLocator"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.BankLabel = mo["BankLabel"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Tag = mo["Tag"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.DataWidth = mo["DataWidth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.TotalWidth = mo["TotalWidth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Manufacturer = mo["Manufacturer"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.Model = mo["Model"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.PartNumber = mo["PartNumber"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.SerialNumber = mo["SerialNumber"].ToString();
                }
                catch { }
                try
                {
                    // The "ns" suffix is added only when WMI returned a non-empty value, so "2400"
                    // becomes "2400ns".
                    myMemoryInfo.Speed = mo["Speed"].ToString();
                    if (myMemoryInfo.Speed != "")
                        myMemoryInfo.Speed += "ns";
                }
                catch { }
                try
                {
                    // Convert.ToUInt64 turns a null Capacity into 0 instead of throwing. If the
                    // conversion does throw, the next line is skipped and Name keeps no capacity
                    // suffix.
                    myMemoryInfo.Capacity = Convert.ToUInt64(mo["Capacity"]);
                    // Runs after Capacity is set, so the bracketed text reflects this module's
                    // capacity.
                    myMemoryInfo.Name += string.Format(" [{0}]", myMemoryInfo.CapacityString);
                }
                catch { }
                try
                {
                    myMemoryInfo.FormFactor = mo["FormFactor"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MemoryType = mo["MemoryType"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.TypeDetail = mo["TypeDetail"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.SMBIOSMemoryType = mo["SMBIOSMemoryType"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MaxVoltage = mo["MaxVoltage"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.MinVoltage = mo["MinVoltage"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.InterleaveDataDepth = mo["InterleaveDataDepth"].ToString();
                }
                catch { }
                try
                {
                    myMemoryInfo.InterleavePosition = mo["InterleavePosition"].ToString();
                }
                catch { }
                memoryList.Add(myMemoryInfo);
                // Each instance is disposed as soon as its fields are copied; the collection and
                // the class follow once the loop ends.
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
        }

        /// <summary>
        /// Each get performs a new WMI query. A caller that needs the list several times should
        /// keep the returned list rather than read the property again.
        /// </summary>
        public static List<MemoryInfo> MemoryList
        {
            get
            {
                ReadMemory();
                return memoryList;
            }
        }
        /// <summary>
        /// Goes through MemoryList, so even counting costs a full WMI query.
        /// </summary>
        public static int MemoryCount
        {
            get { return MemoryList.Count; }
        }
        #endregion
    }
}
