/*
 * Holds one partition's values as filled in by PARTITION.ReadPARTITION or DISK.GetPartition,
 * pairing each raw property with an underscore-prefixed property that puts a display label in
 * front of it. The labels are built on every read, so they follow the current raw values, and a
 * null text value shows as the label alone.
 */
using ConvertSize;

namespace ALBEVAN
{
    public class PartitionInfo
    {
        public string Index { get; set; }
        public string _Index { get { return "Index : " + Index; } }

        public string DiskIndex { get; set; }
        public string _DiskIndex { get { return "Disk Index : " + DiskIndex; } }

        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }

        public string Caption { get; set; }
        public string _Caption { get { return "Caption : " + Caption; } }

        public string Description { get; set; }
        public string _Description { get { return "Description : " + Description; } }

        public string DeviceID { get; set; }
        public string _DeviceID { get { return "DeviceID : " + DeviceID; } }

        public string Type { get; set; }
        public string _Type { get { return "Type : " + Type; } }

        public string Bootable { get; set; }
        public string _Bootable { get { return "Bootable : " + Bootable; } }

        public string BootPartition { get; set; }
        public string _BootPartition { get { return "Boot Partition : " + BootPartition; } }

        public string PrimaryPartition { get; set; }
        public string _PrimaryPartition { get { return "Primary Partition : " + PrimaryPartition; } }

        public ulong Size { get; set; }
        public string _Size { get { return "Size  : " + SizeString; } }
        /// <summary>
        /// The conversion runs again on every read of SizeString, _Size or _SizeString.
        /// </summary>
        public string SizeString { get { return ConvertSize.Size.ToString(Size); } }
        public string _SizeString { get { return "Size  : " + SizeString; } }

        public int BlockSize { get; set; }
        /// <summary>
        /// A null BlockSize converts to 0 in the readers, so this prints "Block Size : 0" rather
        /// than an empty value.
        /// </summary>
        public string _BlockSize { get { return "Block Size : " + BlockSize; } }

        public ulong NumberOfBlocks { get; set; }
        /// <summary>
        /// Grouped like the disk geometry values: 0 prints as 0, and larger numbers get the
        /// culture's group separator.
        /// </summary>
        public string _NumberOfBlocks { get { return string.Format("Number Of Blocks : {0:###,###,###,###,##0}", NumberOfBlocks); } }

        public ulong StartingOffset { get; set; }
        public string _StartingOffset { get { return string.Format("Starting Offset : {0:###,###,###,###,##0}", StartingOffset); } }

        public string SystemName { get; set; }
        public string _SystemName { get { return "System Name : " + SystemName; } }

        /// <summary>
        /// All strings start null and all numbers 0 until a reader assigns them.
        /// </summary>
        public PartitionInfo()
        {
        }
    }
}
