/*
 * Holds one physical disk's values as filled in by DISK.ReadDisk, pairing each raw property with
 * an underscore-prefixed property that returns the same value behind a fixed display label. The
 * labelled forms are computed on every read, so they always follow the current raw value, and a
 * null text value shows as the label alone. Numeric geometry values are printed with digit
 * grouping, and the size goes through ConvertSize.Size.ToHDDString. Partition holds the disk's
 * PartitionInfo list.
 */
using System;
using System.Collections.Generic;
using ConvertSize;

namespace ALBEVAN
{
    public class DiskInfo
    {
        public string Index { get; set; }
        /// <summary>
        /// Concatenating a null string adds nothing, so an unset Index gives just "Index : ".
        /// </summary>
        public string _Index { get { return "Index : " + Index; } }

        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }

        public string Manufacturer { get; set; }
        public string _Manufacturer { get { return "Manufacturer : " + Manufacturer; } }

        public string Model { get; set; }
        public string _Model { get { return "Model : " + Model; } }

        public string FirmwareRevision { get; set; }
        public string _FirmwareRevision { get { return "Firmware Revision : " + FirmwareRevision; } }

        public string SerialNumber { get; set; }
        public string _SerialNumber { get { return "Serial Number : " + SerialNumber; } }

        public string InterfaceType { get; set; }
        public string _InterfaceType { get { return "Interface Type : " + InterfaceType; } }

        public string MediaType { get; set; }
        public string _MediaType { get { return "Media Type : " + MediaType; } }

        public string DeviceID { get; set; }
        public string _DeviceID { get { return "Device ID : " + DeviceID; } }

        public string PNPDeviceID { get; set; }
        public string _PNPDeviceID { get { return "PNPDevice ID : " + PNPDeviceID; } }

        public string Signature { get; set; }
        public string _Signature { get { return "Signature : " + Signature; } }

        public string MediaLoaded { get; set; }
        public string _MediaLoaded { get { return "Media Loaded : " + MediaLoaded; } }

        public int Partitions { get; set; }
        /// <summary>
        /// The int is appended as decimal text, so an unset count shows as "Partitions : 0".
        /// </summary>
        public string _Partitions { get { return "Partitions : " + Partitions; } }

        public ulong Size { get; set; }
        /// <summary>
        /// _Size and _SizeString return the same text; both go through SizeString, which converts
        /// afresh on each read.
        /// </summary>
        public string _Size { get { return "Size  : " + SizeString; } }
        /// <summary>
        /// Disks use ToHDDString, while PartitionInfo.SizeString calls Size.ToString, so disk and
        /// partition sizes go through different conversions.
        /// </summary>
        public string SizeString { get { return ConvertSize.Size.ToHDDString(Size); } }
        public string _SizeString { get { return "Size  : " + SizeString; } }

        public ulong TotalCylinders { get; set; }
        /// <summary>
        /// The custom format inserts the current culture's group separator and always prints at
        /// least one digit: 0 shows as 0, and 1234567 as 1,234,567 under a culture that groups with
        /// commas.
        /// </summary>
        public string _TotalCylinders { get { return string.Format("Total Cylinders : {0:###,###,###,###,##0}", TotalCylinders); } }

        public ulong TotalHeads { get; set; }
        public string _TotalHeads { get { return string.Format("Total Heads : {0:###,###,###,###,##0}", TotalHeads); } }

        public ulong TotalSectors { get; set; }
        public string _TotalSectors { get { return string.Format("Total Sectors : {0:###,###,###,###,##0}", TotalSectors); } }

        public ulong TotalTracks { get; set; }
        public string _TotalTracks { get { return string.Format("Total Tracks : {0:###,###,###,###,##0}", TotalTracks); } }

        public ulong BytesPerSector { get; set; }
        public string _BytesPerSector { get { return string.Format("Bytes Per Sector : {0:###,###,###,###,##0}", BytesPerSector); } }

        public ulong SectorsPerTrack { get; set; }
        public string _SectorsPerTrack { get { return string.Format("Sectors Per Track : {0:###,###,###,###,##0}", SectorsPerTrack); } }

        public ulong TracksPerCylinder { get; set; }
        public string _TracksPerCylinder { get { return string.Format("Tracks Per Cylinder : {0:###,###,###,###,##0}", TracksPerCylinder); } }

        /// <summary>
        /// DiskInfo never creates this list; it is null until DISK.ReadDisk assigns the result of
        /// GetPartition.
        /// </summary>
        public List<PartitionInfo> Partition { get; set; }
    }
}
