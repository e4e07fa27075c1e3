/*
 * Lists every disk partition on the machine, taken from WMI's Win32_DiskPartition class, as
 * PartitionInfo entries in one shared static list, in enumeration order and without grouping by
 * disk. ReadPARTITION rebuilds the list when an instance is constructed and on each read of
 * PartitionList, while Count only reports the size of the list from the most recent read and never
 * queries. Each property is read in its own try block, so one unreadable value leaves only that
 * field at its default. A failing query is swallowed and leaves an empty or partial list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace ALBEVAN
{
    public class PARTITION
    {
        /// <summary>
        /// Shared; each read puts a new list here, so any list reference handed out earlier keeps
        /// its contents.
        /// </summary>
        static private List<PartitionInfo> partitionList = new List<PartitionInfo>();

        #region Constructor

        public PARTITION()
        {
            ReadPARTITION();
        }

        #endregion


        /// <summary>
        /// Reads the same fields as DISK.GetPartition but keeps every partition instead of
        /// filtering by disk index.
        /// </summary>
        static private void ReadPARTITION()
        {
            try
            {
                // The new list is made inside the try, so the list is empty even when the query
                // fails straight after.
                partitionList = new List<PartitionInfo>();
                ManagementClass mos = new ManagementClass("Win32_DiskPartition");
                ManagementObjectCollection moc = mos.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    PartitionInfo info = new PartitionInfo();
                    try
                    {
                        info.Index = mo["Index"].ToString();
                    }
                    catch { }
                    try
                    {
                        // DiskIndex is kept as text, so callers can match it against
                        // DiskInfo.Index by string equality, as DISK.GetPartition does.
                        info.DiskIndex = mo["DiskIndex"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Name = mo["Name"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Caption = mo["Caption"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Description = mo["Description"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.DeviceID = mo["DeviceID"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Type = mo["Type"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Bootable = mo["Bootable"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.BootPartition = mo["BootPartition"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.PrimaryPartition = mo["PrimaryPartition"].ToString();
                    }
                    catch { }
                    try
                    {
                        // A null Size converts to 0 instead of throwing, so the size text is
                        // appended either way.
                        info.Size = Convert.ToUInt64(mo["Size"]);
                        // Name ends up as the partition name followed by a bracketed size; if Name
                        // was unreadable, only the bracketed part remains.
                        info.Name += string.Format(" [{0}]", info.SizeString);
                    }
                    catch { }
                    try
                    {
                        info.BlockSize = Convert.ToInt32(mo["BlockSize"]);
                    }
                    catch { }
                    try
                    {
                        info.NumberOfBlocks = Convert.ToUInt64(mo["NumberOfBlocks"]);
                    }
                    catch { }
                    try
                    {
                        info.StartingOffset = Convert.ToUInt64(mo["StartingOffset"]);
                    }
                    catch { }
                    try
                    {
                        info.SystemName = mo["SystemName"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Caption = mo["Caption"].ToString();
                    }
                    catch { }
                    // Every partition is added, even one whose reads all failed, and its WMI
                    // object is disposed right after.
                    partitionList.Add(info);
                    mo.Dispose();
                }
                moc.Dispose();
                mos.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Info of partitions
        /// </summary>
        static public List<PartitionInfo> PartitionList
        {
            get
            {
                ReadPARTITION();
                return partitionList;
            }
        }

        /// <summary>
        /// Count of partitions
        /// </summary>
        static public int Count
        {
            get
            {
                // Reads the field directly: it is 0 until the constructor or PartitionList has run
                // a read, and afterwards reflects only the most recent read, even if the
                // partitions have changed since.
                return partitionList.Count;
            }
        }
    }
}
