/*
 * Reads the machine's video controllers through the WMI class Win32_VideoController and exposes
 * each one as a VideoInfo record whose values are all strings. VIDEO keeps one static list, and
 * ReadVideo rebuilds it on every query. The constructor runs that query, and so does every read of
 * VideoList or VideoCount, so callers need no particular call order. VideoInfo stores raw values
 * and, for four properties that WMI reports as numeric codes, turns the stored code into labelled
 * text on each read. Every value also has an underscore-prefixed twin that returns a "Label :
 * value" line for display.
 */
using System.Collections.Generic;
using System.Management;                // Add reference System.Management

namespace ALBEVAN
{
    /// <summary>
    /// All state is static, so an instance carries nothing of its own; constructing one only
    /// triggers a query that refills the shared list.
    /// </summary>
    public class VIDEO
    {
        #region 属性

        /// <summary>
        /// Shared by all callers and instances. ReadVideo replaces the list object rather than
        /// clearing it, so the reference held here changes after every query.
        /// </summary>
        static List<VideoInfo>
            videoList = new List<VideoInfo>();
        public static List<VideoInfo>
            VideoList
        {
            get
            {
                // Every read of VideoList queries WMI again and returns a new list; callers holding
                // an earlier reference keep its contents. Cache the result locally rather than
                // reading this property in a loop.
                ReadVideo();
                return videoList;
            }
        }

        public static int
            VideoCount
        {
            get
            {
                // Goes through VideoList, so each read runs a full WMI query. Reading VideoList
                // and then VideoCount queries twice, and the two results can disagree if the set
                // of adapters changes in between.
                return VideoList.Count;
            }
        }

        #endregion

        public VIDEO()
        {
            // Fills the static list, but a later VideoList read queries again anyway, so the
            // constructor's result is only seen by code that reads the private field.
            ReadVideo();
        }

        /// <summary>
        /// Nothing here catches errors from creating the class or enumerating its instances, so a
        /// failing WMI query surfaces to whoever called the constructor, VideoList or VideoCount.
        /// </summary>
        static void ReadVideo()
        {
            // Win32_VideoController - http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_videocontroller.asp
            ManagementClass mcl
                = new ManagementClass("Win32_VideoController");
            ManagementObjectCollection
                moc = mcl.GetInstances();

            // A new list keeps repeated queries from appending duplicates, since the field is
            // static and shared by every caller and every VIDEO instance.
            videoList = new List<VideoInfo>();

            VideoInfo
                videoInfo;

            // One VideoInfo is created per controller instance. With no controllers the list stays
            // empty and VideoCount returns 0.
            foreach (ManagementObject mo in moc)
            {
                videoInfo = new VideoInfo();

                // Each property has its own try so that one failure skips only that property.
                // Calling ToString on a null WMI value throws, and so does asking for an unknown
                // property name; in either case that field stays null while the rest still fill.
                try { videoInfo.Name = mo["Name"].ToString(); }
                catch { }
                try { videoInfo.Caption = mo["Caption"].ToString(); }
                catch { }
                try { videoInfo.Description = mo["Description"].ToString(); }
                catch { }
                try { videoInfo.DeviceID = mo["DeviceID"].ToString(); }
                catch { }
                try { videoInfo.PNPDeviceID = mo["PNPDeviceID"].ToString(); }
                catch { }
                // The WMI names and the VideoInfo names differ here: the Current* values land in
                // members without that prefix, for example CurrentHorizontalResolution goes into
                // HorizontalResolution.
                try { videoInfo.HorizontalResolution = mo["CurrentHorizontalResolution"].ToString(); }
                catch { }
                try { videoInfo.VerticalResolution = mo["CurrentVerticalResolution"].ToString(); }
                catch { }
                try { videoInfo.BitsPerPixel = mo["CurrentBitsPerPixel"].ToString(); }
                catch { }
                try { videoInfo.RefreshRate = mo["CurrentRefreshRate"].ToString(); }
                catch { }
                try { videoInfo.NumberOfColors = mo["CurrentNumberOfColors"].ToString(); }
                catch { }
                // ScanMode, Architecture, MemoryType and Availability receive the raw numeric code
                // as text, for example "3". VideoInfo translates that code only when the property
                // is read.
                try { videoInfo.ScanMode = mo["CurrentScanMode"].ToString(); }
                catch { }
                try { videoInfo.MaxRefreshRate = mo["MaxRefreshRate"].ToString(); }
                catch { }
                try { videoInfo.MinRefreshRate = mo["MinRefreshRate"].ToString(); }
                catch { }
                try { videoInfo.Architecture = mo["VideoArchitecture"].ToString(); }
                catch { }
                try { videoInfo.MemoryType = mo["VideoMemoryType"].ToString(); }
                catch { }
                try { videoInfo.VideoMode = mo["VideoModeDescription"].ToString(); }
                catch { }
                try { videoInfo.Processor = mo["VideoProcessor"].ToString(); }
                catch { }
                try { videoInfo.Compatibility = mo["AdapterCompatibility"].ToString(); }
                catch { }
                try { videoInfo.DACType = mo["AdapterDACType"].ToString(); }
                catch { }
                // AdapterRAM is stored as the raw number string; MemorySizeString formats it later
                // on demand.
                try { videoInfo.MemorySize = mo["AdapterRAM"].ToString(); }
                catch { }
                try { videoInfo.Availability = mo["Availability"].ToString(); }
                catch { }

                videoList.Add(videoInfo);
                // The values have already been copied into strings, so disposing the WMI object
                // right away leaves VideoInfo with no reference to it.
                mo.Dispose();
            }
            moc.Dispose();
            mcl.Dispose();
        }
    }

    /// <summary>
    /// Holds plain strings, one per WMI property, and null marks a value that could not be read.
    /// Each underscore twin concatenates a fixed label with the value; concatenating null adds
    /// nothing, so a missing Name reads as "Name : ".
    /// </summary>
    public class VideoInfo
    {
        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }

        public string Caption { get; set; }
        public string _Caption { get { return "Caption : " + Caption; } }

        public string Description { get; set; }
        public string _Description { get { return "Description : " + Description; } }

        public string DeviceID { get; set; }
        public string _DeviceID { get { return "DeviceID : " + DeviceID; } }

        public string PNPDeviceID { get; set; }
        public string _PNPDeviceID { get { return "PNP Device ID : " + PNPDeviceID; } }


        public string HorizontalResolution { get; set; }
        public string _HorizontalResolution { get { return "Horizontal Resolution : " + HorizontalResolution; } }

        public string VerticalResolution { get; set; }
        public string _VerticalResolution { get { return "Vertical Resolution : " + VerticalResolution; } }

        public string BitsPerPixel { get; set; }
        public string _BitsPerPixel { get { return "Bits Per Pixel : " + BitsPerPixel; } }

        public string RefreshRate { get; set; }
        public string _RefreshRate { get { return "Refresh Rate : " + RefreshRate; } }

        public string NumberOfColors { get; set; }
        public string _NumberOfColors { get { return "Number Of Colors : " + NumberOfColors; } }

        /// <summary>
        /// Holds the raw code exactly as set. The ScanMode getter translates it on every read, so
        /// setting "3" and then reading gives "Interlaced [3]".
        /// </summary>
        string scanMode;
        public string ScanMode
        {
            get { return ToScanMode(scanMode); }
            set { scanMode = value; }
        }

        public string _ScanMode { get { return "Scan Mode : " + ScanMode; } }

        public string MaxRefreshRate { get; set; }
        public string _MaxRefreshRate { get { return "Max Refresh Rate : " + MaxRefreshRate; } }

        public string MinRefreshRate { get; set; }
        public string _MinRefreshRate { get { return "Min Refresh Rate : " + MinRefreshRate; } }

        /// <summary>
        /// Raw architecture code as set; the Architecture getter passes it through ToArchitecture
        /// on each read.
        /// </summary>
        string architecture;
        public string Architecture
        {
            get { return ToArchitecture(architecture); }
            set { architecture = value; }
        }

        public string _Architecture { get { return "Architecture : " + Architecture; } }

        /// <summary>
        /// Raw memory-type code as set; MemoryType translates it through ToMemoryType when read.
        /// </summary>
        string memoryType;
        public string MemoryType
        {
            get { return ToMemoryType(memoryType); }
            set { memoryType = value; }
        }

        public string _MemoryType { get { return "Memory Type : " + MemoryType; } }

        public string VideoMode { get; set; }
        public string _VideoMode { get { return "Video Mode : " + VideoMode; } }

        public string Processor { get; set; }
        public string _Processor { get { return "Processor : " + Processor; } }

        public string Compatibility { get; set; }
        public string _Compatibility { get { return "Compatibility : " + Compatibility; } }

        public string DACType { get; set; }
        public string _DACType { get { return "DAC Type : " + DACType; } }

        public string MemorySize { get; set; }
        public string _MemorySize { get { return "Memory Size : " + MemorySize; } }

        /// <summary>
        /// Recomputed on every read by handing the raw MemorySize string to
        /// ConvertSize.Size.ToString; this class does no formatting of its own.
        /// </summary>
        public string MemorySizeString { get { return ConvertSize.Size.ToString(MemorySize); } }
        public string _MemorySizeString { get { return "Memory Size : " + MemorySizeString; } }

        /// <summary>
        /// Raw availability code; Availability maps it through ToAvailability on each read.
        /// </summary>
        string availability;
        public string Availability
        {
            get { return ToAvailability(availability); }
            set { availability = value; }
        }
        public string _Availability { get { return "Availability : " + Availability; } }

        /// <summary>http://www.superdump.net/intermediates/enums-31-head304</summary>
        string ToArchitecture(string key)
        {
            // A null code stays null, so a property that was never filled reads as null instead of
            // an "Unknown" label.
            if (key == null)
                return null;

            // Matching is an exact string comparison, so a code written as "05" or " 5" does not
            // hit the "5" case and ends in the default below.
            switch (key)
            {
                case "1":
                    {
                        return "Other [1]";
                    }
                case "2":
                    {
                        return "Unknown [2]";
                    }
                case "3":
                    {
                        return "CGA [3]";
                    }
                case "4":
                    {
                        return "EGA [4]";
                    }
                case "5":
                    {
                        return "VGA [5]";
                    }
                case "6":
                    {
                        return "SVGA [6]";
                    }
                case "7":
                    {
                        return "MDA [7]";
                    }
                case "8":
                    {
                        return "HGC [8]";
                    }
                case "9":
                    {
                        return "MCGA [9]";
                    }
                case "10":
                    {
                        return "8514A [10]";
                    }
                case "11":
                    {
                        return "XGA [11]";
                    }
                case "12":
                    {
                        return "Linear Frame Buffer [12]";
                    }
                case "160":
                    {
                        return "PC-98 [160]";
                    }
            }

            // Any unlisted code falls through to this fallback, which keeps the raw key: "13"
            // yields "Unknown [13]". Code "2" has its own case, which gives the same text,
            // "Unknown [2]".
            return string.Format("Unknown [{0}]", key);
        }

        /// <summary>http://www.superdump.net/intermediates/enums-31-head310</summary>
        string ToMemoryType(string key)
        {
            // Same null pass-through as ToArchitecture, so an unread MemoryType stays null.
            if (key == null)
                return null;

            // Codes "1" to "13" are listed; anything else, including an empty string, reaches the
            // fallback below.
            switch (key)
            {
                case "1":
                    {
                        return "Other [1]";
                    }
                case "2":
                    {
                        return "Unknown [2]";
                    }
                case "3":
                    {
                        return "VRAM [3]";
                    }
                case "4":
                    {
                        return "DRAM [4]";
                    }
                case "5":
                    {
                        return "SRAM [5]";
                    }
                case "6":
                    {
                        return "WRAM [6]";
                    }
                case "7":
                    {
                        return "EDO RAM [7]";
                    }
                case "8":
                    {
                        return "Burst Synchronous DRAM [8]";
                    }
                case "9":
                    {
                        return "Pipelined Burst SRAM [9]";
                    }
                case "10":
                    {
                        return "CDRAM [10]";
                    }
                case "11":
                    {
                        return "3DRAM [11]";
                    }
                case "12":
                    {
                        return "SDRAM [12]";
                    }
                case "13":
                    {
                        return "SGRAM [13]";
                    }
            }

            // An unlisted code such as "14" comes back as "Unknown [14]", with the key shown so
            // the value is not lost.
            return string.Format("Unknown [{0}]", key);
        }

        /// <summary>http://www.superdump.net/intermediates/enums-31-head305</summary>
        string ToScanMode(string key)
        {
            // Null stays null, matching the other translators.
            if (key == null)
                return null;

            // Only codes "1" to "4" are named; any other code is reported with its raw value
            // below.
            switch (key)
            {
                case "1":
                    {
                        return "Other [1]";
                    }
                case "2":
                    {
                        return "Unknown [2]";
                    }
                case "3":
                    {
                        return "Interlaced [3]";
                    }
                case "4":
                    {
                        return "Non Interlaced [4]";
                    }
            }

            // For example "0" returns "Unknown [0]" rather than null or an exception.
            return string.Format("Unknown [{0}]", key);
        }

        /// <summary>http://www.superdump.net/intermediates/enums-31-head302</summary>
        string ToAvailability(string key)
        {
            // Null passes through unchanged, as in the other three translators.
            if (key == null)
                return null;

            // Codes "1" to "21" each have a label; the comparison is exact text, as in the other
            // switches.
            switch (key)
            {
                case "1":
                    {
                        return "Other [1]";
                    }
                case "2":
                    {
                        return "Unknown [2]";
                    }
                case "3":
                    {
                        return "Running Full Power [3]";
                    }
                case "4":
                    {
                        return "Warning [4]";
                    }
                case "5":
                    {
                        return "In Test [5]";
                    }
                case "6":
                    {
                        return "Not Applicable [6]";
                    }
                case "7":
                    {
                        return "Power Off [7]";
                    }
                case "8":
                    {
                        return "Off Line [8]";
                    }
                case "9":
                    {
                        return "Off Duty [9]";
                    }
                case "10":
                    {
                        return "Degraded [10]";
                    }
                case "11":
                    {
                        return "Not Installed [11]";
                    }
                case "12":
                    {
                        return "Install Error [12]";
                    }
                case "13":
                    {
                        return "Power Save - Unknown [13]";
                    }
                case "14":
                    {
                        return "Power Save - Low Power Mode [14]";
                    }
                case "15":
                    {
                        return "Power Save - Standby [15]";
                    }
                case "16":
                    {
                        return "Power Cycle [16]";
                    }
                case "17":
                    {
                        return "Power Save - Warning [17]";
                    }
                case "18":
                    {
                        return "Paused [18]";
                    }
                case "19":
                    {
                        return "Not Ready [19]";
                    }
                case "20":
                    {
                        return "Not Configured [20]";
                    }
                case "21":
                    {
                        return "Quiesced [21]";
                    }
            }

            // Codes outside the listed ones, for example "22", return "Unknown [22]".
            return string.Format("Unknown [{0}]", key);
        }
    }
}
