/*
 * Reads physical disk details from WMI's Win32_DiskDrive class into DiskInfo objects, and attaches
 * each disk's partitions, found in Win32_DiskPartition by matching the disk index. All state is
 * one static list, rebuilt by ReadDisk on each read of DiskList or Count and by the constructor.
 * Each WMI property is read in its own try block, so an unreadable value leaves only that field at
 * its default (null for text, 0 for numbers) while the rest of the disk is still recorded. A
 * failure of the query itself is swallowed, which leaves an empty or partly filled list instead of
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace ALBEVAN
{
    /// <summary>
    /// Every member except the constructor is static, and the constructor only triggers a read, so
    /// an instance carries no data of its own.
    /// </summary>
    public class DISK
    {
        /// <summary>
        /// Shared by all callers; every read puts a new list here, so a list reference taken
        /// earlier keeps what it held when DiskList is read again.
        /// </summary>
        static private List<DiskInfo> diskList = new List<DiskInfo>();

        #region Constructor

        /// <summary>
        /// Building an instance refills the shared static list, replacing whatever list reference
        /// diskList held before.
        /// </summary>
        public DISK()
        {
            ReadDisk();
        }

        #endregion

        /// <summary>
        /// Enumerates the Win32_DiskDrive instances, builds one DiskInfo per disk and appends it in
        /// the order WMI returns them; a disk is added even if every one of its property reads
        /// failed.
        /// </summary>
        static private void ReadDisk()
        {
            // A new list first means a repeated read never duplicates disks. It also means a
            // concurrent reader can see a partly filled list.
            diskList = new List<DiskInfo>();
            try
            {
                // GetInstances returns all instances of the class; each ManagementObject is
                // disposed once its values have been copied into plain strings and numbers.
                ManagementClass mos = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mos.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    DiskInfo info = new DiskInfo();

                    try
                    {
                        // Index is kept as text because GetPartition later matches it by string
                        // equality against each partition's DiskIndex.
                        info.Index = mo["Index"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.DeviceID = mo["DeviceID"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.PNPDeviceID = mo["PNPDeviceID"].ToString();
                    }
                    catch { }
                    try
                    {
                        // Name starts as the Caption value; the size step further down appends a
                        // bracketed size, so the finished Name is caption plus size.
                        info.Name = mo["Caption"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Manufacturer = mo["Manufacturer"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Model = mo["Model"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.FirmwareRevision = mo["FirmwareRevision"].ToString();
                    }
                    catch { }
                    try
                    {
                        // A missing or null SerialNumber throws here and is caught, leaving
                        // SerialNumber null.
                        string sn = mo["SerialNumber"].ToString().Trim();
                        // A trimmed serial that begins with 202020 is treated as a run of
                        // hexadecimal digit pairs and converted back to text; any other serial is
                        // kept as read.
                        if (sn.IndexOf("202020") == 0)
                        {
                            sn = ASCtoString(sn);
                        }
                        // Trimming again drops whitespace at either end of the converted text; for
                        // an unconverted serial it has no further effect.
                        info.SerialNumber = sn.Trim();
                    }
                    catch { }
                    try
                    {
                        info.InterfaceType = mo["InterfaceType"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.MediaType = mo["MediaType"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Signature = mo["Signature"].ToString();
                    }
                    catch { }
                    try
                    {
                        // Convert.ToUInt64 returns 0 for a null Size instead of throwing, so the
                        // size text is still appended. A missing property throws before the
                        // append, leaving Name as the bare caption.
                        info.Size = Convert.ToUInt64(mo["Size"]);
                        // If Caption was unreadable, Name is null here, and the concatenation
                        // yields just the bracketed size.
                        info.Name += string.Format(" [{0}]", info.SizeString);
                    }
                    catch { }
                    try
                    {
                        // The geometry values below follow the same rule as Size: a null property
                        // becomes 0, and a missing one throws and leaves the field at 0.
                        info.TotalCylinders = Convert.ToUInt64(mo["TotalCylinders"]);
                    }
                    catch { }
                    try
                    {
                        info.TotalHeads = Convert.ToUInt64(mo["TotalHeads"]);
                    }
                    catch { }
                    try
                    {
                        info.TotalSectors = Convert.ToUInt64(mo["TotalSectors"]);
                    }
                    catch { }
                    try
                    {
                        info.TotalTracks = Convert.ToUInt64(mo["TotalTracks"]);
                    }
                    catch { }
                    try
                    {
                        info.BytesPerSector = Convert.ToUInt64(mo["BytesPerSector"]);
                    }
                    catch { }
                    try
                    {
                        info.SectorsPerTrack = Convert.ToUInt64(mo["SectorsPerTrack"]);
                    }
                    catch { }
                    try
                    {
                        info.TracksPerCylinder = Convert.ToUInt64(mo["TracksPerCylinder"]);
                    }
                    catch { }
                    try
                    {
                        info.MediaLoaded = mo["MediaLoaded"].ToString();
                    }
                    catch { };
                    try
                    {
                        // Partitions is the count WMI reports for the disk; the Partition list
                        // below is built by a separate query and is not checked against it.
                        info.Partitions = Convert.ToInt32(mo["Partitions"]);
                    }
                    catch { }
                    try
                    {
                        // GetPartition runs a full Win32_DiskPartition query for each disk, so n
                        // disks cost n partition queries. A null Index matches no partition and
                        // gives an empty list.
                        info.Partition = GetPartition(info.Index);
                    }
                    catch { }

                    // The disk is added whether or not any of the reads above succeeded.
                    diskList.Add(info);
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
        /// Parses the string two characters at a time as hexadecimal bytes and decodes them with
        /// Encoding.Default, whose code page depends on the platform and runtime. A 6-character
        /// input gives 3 bytes. With an odd length the final Substring(i, 2) throws, and non-hex
        /// characters make Convert.ToByte throw; either way the caller's catch absorbs it and
        /// SerialNumber stays null.
        /// </summary>
        static private string ASCtoString(string hexString)
        {
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < hexString.Length; i += 2)
                bytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            return System.Text.Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// Info of HDD
        /// </summary>
        static public List<DiskInfo> DiskList
        {
            // Every read re-queries WMI and returns a new list.
            get
            {
                ReadDisk();
                return diskList;
            }
        }

        /// <summary>
        /// Count of HDDs
        /// </summary>
        static public int Count
        {
            get
            {
                // Goes through DiskList rather than the field, so counting also re-runs the whole
                // WMI query and replaces diskList.
                return DiskList.Count;
            }
        }

        /// <summary>
        /// Scans every partition on the machine and keeps those whose DiskIndex text equals
        /// DiskIndex. It returns the list it has built, which is empty when nothing matches or the
        /// query fails, and is never null.
        /// </summary>
        static private List<PartitionInfo> GetPartition(string DiskIndex)
        {
            List<PartitionInfo> PartitionList = new List<PartitionInfo>();

            try
            {
                ManagementClass mos = new ManagementClass("Win32_DiskPartition");
                ManagementObjectCollection moc = mos.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Starting from the empty string means a partition whose DiskIndex cannot be
                    // read compares as empty and matches no index read from WMI.
                    string PartitionDiskIndex = "";
                    try
                    {
                        PartitionDiskIndex = mo["DiskIndex"].ToString();
                    }
                    catch { }

                    // Partitions of other disks are skipped but still disposed below.
                    if (PartitionDiskIndex == DiskIndex)
                    {
                        PartitionInfo info = new PartitionInfo();
                        try
                        {
                            info.Index = mo["Index"].ToString();
                        }
                        catch { }
                        try
                        {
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
                            // The size suffix is added to the Name value here.
                            info.Size = Convert.ToUInt64(mo["Size"]);
                            // As with disks, a null Size converts to 0 and still gets a bracketed
                            // size appended to Name.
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
                        PartitionList.Add(info);
                    }
                    // Every partition object is disposed, matched or not, before the next one is
                    // read.
                    mo.Dispose();
                }
                moc.Dispose();
                mos.Dispose();
            }
            catch
            {
            }
            return PartitionList;
        }
    }
}
