/*
 * Reads processor details from the WMI Win32_Processor class into static strings and serves them
 * through static properties. Every getter calls ReadCPU while NotReady is still true, so the first
 * access, or constructing a CPU, fills all fields at once; after a full pass NotReady stays false
 * and later reads return the cached text. Each property is read in its own try block, so a missing
 * or null value leaves that field at its previous text, empty at start, without stopping the
 * others. The underscore variants return the same value behind a label for display.
 */
using System.Management;


namespace ALBEVAN
{
    public class CPU
    {
        /// <summary>
        /// Each construction rereads WMI whatever NotReady holds, refreshing every field that the
        /// query still returns.
        /// </summary>
        public CPU()
        {
            ReadCPU();
        }

        /// <summary>
        /// With several processor instances the loop overwrites the fields in turn, so the last
        /// instance's values win, while a field that a later instance lacks keeps the earlier one's
        /// text. An exception from the query itself is not caught and leaves NotReady true, so the
        /// next getter tries again.
        /// </summary>
        static void ReadCPU()
        {
            ManagementClass mcp = new ManagementClass("Win32_Processor");
            ManagementObjectCollection mc = mcp.GetInstances();

            foreach (ManagementObject mp in mc)
            {
                // A null or unknown property makes this line throw, and the empty catch skips just
                // this field.
                try
                {
                    name = mp["Name"].ToString();
                    // Trademark markers are removed, so "A(R) B(TM) C" becomes "A B C".
                    name = name.Replace("(R)", "");
                    name = name.Replace("(TM)", "");
                }
                catch
                { }

                try
                {
                    currentClockSpeed = mp["CurrentClockSpeed"].ToString();
                }
                catch
                { }

                // Convert.ToInt32 turns a null voltage into 0, but the ToString below still throws
                // on null, so currentVoltage then keeps its previous text.
                try
                {
                    int current = System.Convert.ToInt32(mp["CurrentVoltage"]) & 0x7F;
                    float currentVoltage1 = current;
                    currentVoltage1 /= 10;

                    currentVoltage = mp["CurrentVoltage"].ToString();
                }
                catch
                { }

                try
                {
                    processorId = mp["ProcessorID"].ToString();
                }
                catch
                { }

                try
                {
                    processorType = mp["ProcessorType"].ToString();
                }
                catch
                { }

                try
                {
                    revision = mp["Revision"].ToString();
                }
                catch
                { }

                try
                {
                    maxClockSpeed = mp["MaxClockSpeed"].ToString();
                }
                catch
                { }

                try
                {
                    numberOfCores = mp["NumberOfCores"].ToString();
                }
                catch
                { }

                try
                {
                    numberOfEnabledCore = mp["NumberOfEnabledCore"].ToString();
                }
                catch
                { }

                try
                {
                    numberOfLogicalProcessors = mp["NumberOfLogicalProcessors"].ToString();
                }
                catch
                { }

                try
                {
                    l2CacheSize = mp["L2CacheSize"].ToString();
                }
                catch
                { }

                try
                {
                    l3CacheSize = mp["L3CacheSize"].ToString();
                }
                catch
                { }

                try
                {
                    l3CacheSpeed = mp["L3CacheSpeed"].ToString();
                }
                catch
                { }

                try
                {
                    level = mp["Level"].ToString();
                }
                catch
                { }

                try
                {
                    version = mp["Version"].ToString();
                }
                catch
                { }

                try
                {
                    virtualizationFirmwareEnabled = mp["VirtualizationFirmwareEnabled"].ToString();
                }
                catch
                { }

                try
                {
                    addressWidth = mp["AddressWidth"].ToString();
                }
                catch
                { }

                try
                {
                    architecture = mp["Architecture"].ToString();
                }
                catch
                { }

                try
                {
                    dataWidth = mp["DataWidth"].ToString();
                }
                catch
                { }

                // Each instance is disposed inside the loop, and the collection and class after
                // it, so the WMI objects are released before the flag is set.
                mp.Dispose();
            }
            mc.Dispose();
            mcp.Dispose();
            // Set only after the whole loop ran without an uncaught exception; this is what stops
            // the getters from querying again.
            NotReady = false;
        }

        public override string ToString()
        {
            // Uses the field directly without the NotReady check; an instance always ran ReadCPU
            // in its constructor, so name holds whatever that read found.
            return "CPU : " + name;
        }

        /// <summary>
        /// Starts true so the first static getter triggers ReadCPU even when no CPU instance was
        /// ever constructed.
        /// </summary>
        static bool NotReady = true;

        static string name = "";
        /// <summary>
        /// Every plain getter follows this shape: load on demand, then return the raw text, which
        /// is empty if the property could not be read.
        /// </summary>
        public static string Name { get { if (NotReady) ReadCPU(); return name; } }
        /// <summary>
        /// The labelled form prefixes a caption, e.g. "Name : " followed by the value; after a
        /// failed read it returns only the caption.
        /// </summary>
        public static string _Name { get { if (NotReady) ReadCPU(); return "Name : " + name; } }

        static string currentClockSpeed = "";
        /// <summary>
        /// Clock speeds are passed through as WMI text with no unit attached, so a caller adds its
        /// own before display.
        /// </summary>
        public static string CurrentClockSpeed { get { if (NotReady) ReadCPU(); return currentClockSpeed; } }
        public static string _CurrentClockSpeed { get { if (NotReady) ReadCPU(); return "Current Clock Speed: " + currentClockSpeed; } }

        static string currentVoltage = "";
        public static string CurrentVoltage { get { if (NotReady) ReadCPU(); return currentVoltage; } }
        public static string _CurrentVoltage { get { if (NotReady) ReadCPU(); return "Current Voltage : " + currentVoltage; } }

        static string processorId = "";
        public static string ProcessorId { get { if (NotReady) ReadCPU(); return processorId; } }
        public static string _ProcessorId { get { if (NotReady) ReadCPU(); return "Processor ID : " + processorId; } }

        static string processorType = "";
        public static string ProcessorType { get { if (NotReady) ReadCPU(); return processorType; } }
        public static string _ProcessorType { get { if (NotReady) ReadCPU(); return "Processor Type : " + processorType; } }

        static string revision = "";
        public static string Revision { get { if (NotReady) ReadCPU(); return revision; } }
        public static string _Revision { get { if (NotReady) ReadCPU(); return "Revision : " + revision; } }

        static string maxClockSpeed = "";
        public static string MaxClockSpeed { get { if (NotReady) ReadCPU(); return maxClockSpeed; } }
        public static string _MaxClockSpeed { get { if (NotReady) ReadCPU(); return "Max Clock Speed : " + maxClockSpeed; } }

        static string numberOfCores = "";
        /// <summary>
        /// Counts are strings; parse them before arithmetic, and expect an empty string when the
        /// value was unavailable.
        /// </summary>
        public static string NumberOfCores { get { if (NotReady) ReadCPU(); return numberOfCores; } }
        public static string _NumberOfCores { get { if (NotReady) ReadCPU(); return "Number Of Cores : " + numberOfCores; } }

        static string numberOfEnabledCore = "";
        public static string NumberOfEnabledCore { get { if (NotReady) ReadCPU(); return numberOfEnabledCore; } }
        public static string _NumberOfEnabledCore { get { if (NotReady) ReadCPU(); return "Number Of Enabled Core : " + numberOfEnabledCore; } }

        static string numberOfLogicalProcessors = "";
        public static string NumberOfLogicalProcessors { get { if (NotReady) ReadCPU(); return numberOfLogicalProcessors; } }
        public static string _NumberOfLogicalProcessors { get { if (NotReady) ReadCPU(); return "Number Of Logical Processors : " + numberOfLogicalProcessors; } }

        static string l2CacheSize = "";
        /// <summary>
        /// Cache sizes are raw numbers with no unit; ConvertSize's KToString can render such a
        /// kilobyte count, so "1024" gives "1 MB".
        /// </summary>
        public static string L2CacheSize { get { if (NotReady) ReadCPU(); return l2CacheSize; } }
        public static string _L2CacheSize { get { if (NotReady) ReadCPU(); return "L2 Cache Size : " + l2CacheSize; } }

        static string l3CacheSize = "";
        public static string L3CacheSize { get { if (NotReady) ReadCPU(); return l3CacheSize; } }
        public static string _L3CacheSize { get { if (NotReady) ReadCPU(); return "L3 Cache Size : " + l3CacheSize; } }

        static string l3CacheSpeed = "";
        public static string L3CacheSpeed { get { if (NotReady) ReadCPU(); return l3CacheSpeed; } }
        public static string _L3CacheSpeed { get { if (NotReady) ReadCPU(); return "L3 Cache Speed : " + l3CacheSpeed; } }

        static string level = "";
        public static string Level { get { if (NotReady) ReadCPU(); return level; } }
        public static string _Level { get { if (NotReady) ReadCPU(); return "Level : " + level; } }

        static string version = "";
        public static string Version { get { if (NotReady) ReadCPU(); return version; } }
        public static string _Version { get { if (NotReady) ReadCPU(); return "Version : " + version; } }

        static string virtualizationFirmwareEnabled = "";
        /// <summary>
        /// Boolean WMI values arrive here through ToString, so they read as "True" or "False"
        /// rather than as a bool.
        /// </summary>
        public static string VirtualizationFirmwareEnabled { get { if (NotReady) ReadCPU(); return virtualizationFirmwareEnabled; } }
        public static string _VirtualizationFirmwareEnabled { get { if (NotReady) ReadCPU(); return "Virtualization Firmware Enabled : " + virtualizationFirmwareEnabled; } }

        static string addressWidth = "";
        public static string AddressWidth { get { if (NotReady) ReadCPU(); return addressWidth; } }
        public static string _AddressWidth { get { if (NotReady) ReadCPU(); return "Address Width : " + addressWidth; } }

        static string architecture = "";
        public static string Architecture { get { if (NotReady) ReadCPU(); return architecture; } }
        public static string _Architecture { get { if (NotReady) ReadCPU(); return "Architecture : " + architecture; } }

        static string dataWidth = "";
        /// <summary>
        /// Widths come back as the WMI text of a number; like every other field, the value is read
        /// only once unless a CPU is constructed again.
        /// </summary>
        public static string DataWidth { get { if (NotReady) ReadCPU(); return dataWidth; } }
        public static string _DataWidth { get { if (NotReady) ReadCPU(); return "Data Width : " + dataWidth; } }
    }
}
