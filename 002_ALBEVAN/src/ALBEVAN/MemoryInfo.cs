/*
 * Holds one memory module's properties, all set from outside, and turns them into display text.
 * Four codes (form factor, memory type, type detail and SMBIOS memory type) are stored raw in
 * private fields and translated on every read by a private switch method, so each setter takes the
 * raw code and each getter returns a label such as "DIMM [8]". Each underscore-prefixed property
 * puts a fixed label in front of its value for one-line display. Capacity text is rebuilt from the
 * byte count by ConvertSize.Size.ToString on each read.
 */
using System;
using System.Collections.Generic;

namespace ALBEVAN
{
    /// <summary>
    /// 内存条信息
    /// </summary>
    [Serializable]
    public class MemoryInfo
    {
        #region Win32_PhysicalMemory / 物理界面上的内存条
        /// <summary>
        /// Raw code set through FormFactor, kept untranslated so the getter maps it again on each
        /// read; because it is a field, binary serialization stores the code, not the label.
        /// </summary>
        private string formFactor;
        /// <summary>
        /// Raw code behind MemoryType, translated only when MemoryType is read.
        /// </summary>
        private string memoryType;
        /// <summary>
        /// Raw code behind TypeDetail; ToTypeDetail matches it as one whole string.
        /// </summary>
        private string typeDetail;
        /// <summary>
        /// Raw code behind SMBIOSMemoryType, translated by ToSMBIOSMemoryType rather than by the
        /// SMBIOSMemoryTable dictionary.
        /// </summary>
        private string sMBIOSMemoryType;
        /// <summary>
        /// 内存条名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// String concatenation treats a null Name as empty text, so an unset value gives "Name : "
        /// instead of throwing; every label property in this class is built the same way.
        /// </summary>
        public string _Name { get { return "Name : " + Name; } }
        /// <summary>
        /// 内存条名称
        /// </summary>
        public string Caption { get; set; }
        public string _Caption { get { return "Caption : " + Caption; } }
        /// <summary>
        /// 内存条简介
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Computed on each read and never cached, so it always reflects the latest Description.
        /// </summary>
        public string _Description { get { return "Description : " + Description; } }
        /// <summary>
        /// 内存条插槽名称。
        /// </summary>
        public string DeviceLocator { get; set; }
        /// <summary>
        /// DeviceLocator is shown exactly as set, with no translation.
        /// </summary>
        public string _DeviceLocator { get { return "Device Locator : " + DeviceLocator; } }
        /// <summary>
        /// 标识该物理内存组件所处的 banking group
        /// </summary>
        public string BankLabel { get; set; }
        public string _BankLabel { get { return "Bank Label : " + BankLabel; } }
        /// <summary>
        /// 物理内存组件的资产标记
        /// </summary>
        public string Tag { get; set; }
        public string _Tag { get { return "Tag : " + Tag; } }
        /// <summary>
        /// 数据宽度，以位为单位
        /// </summary>
        public string DataWidth { get; set; }
        /// <summary>
        /// Widths are kept as text, so the label shows whatever string was set and adds no unit.
        /// </summary>
        public string _DataWidth { get { return "Data Width : " + DataWidth; } }
        /// <summary>
        /// 总宽度，以位为单位(包括差错)
        /// </summary>
        public string TotalWidth { get; set; }
        public string _TotalWidth { get { return "Total Width : " + TotalWidth; } }
        /// <summary>
        /// 制造商
        /// </summary>
        public string Manufacturer { get; set; }
        public string _Manufacturer { get { return "Manufacturer : " + Manufacturer; } }
        /// <summary>
        /// 型号
        /// </summary>
        public string Model { get; set; }
        public string _Model { get { return "Model : " + Model; } }
        /// <summary>
        /// 制造商给打的部件编号
        /// </summary>
        public string PartNumber { get; set; }
        public string _PartNumber { get { return "Part Number : " + PartNumber; } }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }
        public string _SerialNumber { get { return "Serial Number : " + SerialNumber; } }
        /// <summary>
        /// 内存条速度
        /// </summary>
        public string Speed { get; set; }
        /// <summary>
        /// Speed is shown as set, with no unit appended.
        /// </summary>
        public string _Speed { get { return "Speed : " + Speed; } }
        /// <summary>
        /// 物理内存组件的额定容量。这个属性是以字节为测量单位来计算的。
        /// </summary>
        public ulong Capacity { get; set; }
        /// <summary>
        /// Built from CapacityString, not from the raw Capacity, so it gives the same text as
        /// _CapacityString.
        /// </summary>
        public string _Capacity { get { return "Capacity : " + CapacityString; } }
        /// <summary>
        /// 物理内存组件的额定容量
        /// </summary>
        public string CapacityString { get { return ConvertSize.Size.ToString(Capacity); } }
        public string _CapacityString { get { return "Capacity : " + CapacityString; } }
        /// <summary>
        /// 封装类型(如SIMM)也可能是未知。
        /// </summary>
        public string FormFactor { get { return ToFormFactor(formFactor); } set { formFactor = value; } }
        public string _FormFactor { get { return "Form Factor : " + FormFactor; } }
        /// <summary>
        /// 存储类型
        /// </summary>
        public string MemoryType { get { return ToMemoryType(memoryType); } set { memoryType = value; } }
        public string _MemoryType { get { return "Memory Type : " + MemoryType; } }
        /// <summary>
        /// 类型细节
        /// </summary>
        public string TypeDetail { get { return ToTypeDetail(typeDetail); } set { typeDetail = value; } }
        public string _TypeDetail { get { return "Type Detail : " + TypeDetail; } }
        /// <summary>
        /// SMBIOS 所定义的内存条的类型信息。如 DRAM
        /// </summary>
        public string SMBIOSMemoryType { get { return ToSMBIOSMemoryType(sMBIOSMemoryType); } set { sMBIOSMemoryType = value; } }
        public string _SMBIOSMemoryType { get { return "SMBIOS Memory Type  : " + SMBIOSMemoryType; } }
        /// <summary>
        /// 最大电压
        /// </summary>
        public string MaxVoltage { get; set; }
        /// <summary>
        /// Voltages are text as set; no unit or scale is applied.
        /// </summary>
        public string _MaxVoltage { get { return "Max Voltage : " + MaxVoltage; } }
        /// <summary>
        /// 最小电压
        /// </summary>
        public string MinVoltage { get; set; }
        public string _MinVoltage { get { return "Min Voltage : " + MinVoltage; } }
        /// <summary>
        /// 该物理内存组件所交错 到内存数据的深度
        /// </summary>
        public string InterleaveDataDepth { get; set; }
        /// <summary>
        /// Interleave values are shown as set, with no translation.
        /// </summary>
        public string _InterleaveDataDepth { get { return "Interleave Data Depth : " + InterleaveDataDepth; } }
        /// <summary>
        /// 物理内存组件所在交错的位置
        /// </summary>
        public string InterleavePosition { get; set; }
        public string _InterleavePosition { get { return "Interleave Position : " + InterleavePosition; } }
        #endregion

        /// <summary>
        /// Maps the raw MemoryType code to "Name [code]". Keys are compared as exact strings, so
        /// forms such as "024" or " 24" are not matched and fall to the default.
        /// </summary>
        private string ToMemoryType(string key)
        {
            // A null code stays null instead of becoming "Unknown", so an unset property reads as
            // null and its label ends after the colon.
            if (key == null)
            {
                return null;
            }
            else
            {
                switch (key)
                {
                    case "0":
                        return "Unknown [0]";
                    case "1":
                        return "Other [1]";
                    case "2":
                        return "DRAM [2]";
                    case "3":
                        return "Synchronous DRAM [3]";
                    case "4":
                        return "Cache DRAM [4]";
                    case "5":
                        return "EDO [5]";
                    case "6":
                        return "EDRAM [6]";
                    case "7":
                        return "VRAM [7]";
                    case "8":
                        return "SRAM [8]";
                    case "9":
                        return "RAM [9]";
                    case "10":
                        return "ROM [10]";
                    case "11":
                        return "Flash [11]";
                    case "12":
                        return "EEPROM [12]";
                    case "13":
                        return "FEPROM [13]";
                    case "14":
                        return "EPROM [14]";
                    case "15":
                        return "CDRAM [15]";
                    case "16":
                        return "3DRAM [16]";
                    case "17":
                        return "SDRAM [17]";
                    case "18":
                        return "SGRAM [18]";
                    case "19":
                        return "RDRAM [19]";
                    case "20":
                        return "DDR [20]";
                    case "21":
                        return "DDR2 [21]";
                    case "22":
                        return "DDR2 FB-DIMM [22]";
                    // There is no case for "23", so it reaches the default and reads "Unknown
                    // [23]", the same shape as the listed "0".
                    case "24":
                        return "DDR3 [24]";
                    case "25":
                        return "DDR3 FB-DIMM [25]";
                    // Any unlisted code keeps its raw text inside the brackets, for example "99"
                    // gives "Unknown [99]", so the original value stays visible.
                    default:
                        return string.Format("Unknown [{0}]", key);
                }
            }
        }
        /// <summary>
        /// Translates TypeDetail. The listed keys are single powers of two and the whole string is
        /// matched, so a value such as "132" (128 + 4) is not split into parts and comes out as
        /// "Unknown [132]".
        /// </summary>
        private string ToTypeDetail(string key)
        {
            // Null passes through unchanged, as in the other translators.
            if (key == null)
            {
                return null;
            }
            else
            {
                switch (key)
                {
                    case "1":
                        return "Reserved [1]";
                    case "2":
                        return "Other [2]";
                    case "4":
                        return "Unknown [4]";
                    case "8":
                        return "Fast-paged [8]";
                    case "16":
                        return "Static column [16]";
                    case "32":
                        return "Pseudo-static [32]";
                    case "64":
                        return "RAMBUS [64]";
                    case "128":
                        return "Synchronous [128]";
                    case "256":
                        return "CMOS [256]";
                    case "512":
                        return "EDO [512]";
                    case "1024":
                        return "Window DRAM [1024]";
                    case "2048":
                        return "Cache DRAM [2048]";
                    case "4096":
                        return "Non-volatile [4096]";
                    // Unlisted values, including "0", end up here.
                    default:
                        return string.Format("Unknown [{0}]", key);
                }
            }
        }
        /// <summary>
        /// Translates FormFactor. Every code from "0" to "23" has its own case, so only values
        /// outside that range or not in plain decimal text reach the default.
        /// </summary>
        private string ToFormFactor(string key)
        {
            // Null passes through unchanged, as in the other translators.
            if (key == null)
            {
                return null;
            }
            else
            {
                switch (key)
                {
                    case "0":
                        return "Unknown [0]";
                    case "1":
                        return "Other [1]";
                    case "2":
                        return "SIP [2]";
                    case "3":
                        return "DIP [3]";
                    case "4":
                        return "ZIP [4]";
                    case "5":
                        return "SOJ [5]";
                    case "6":
                        return "Proprietary [6]";
                    case "7":
                        return "SIMM [7]";
                    case "8":
                        return "DIMM [8]";
                    case "9":
                        return "TSOP [9]";
                    case "10":
                        return "PGA [10]";
                    case "11":
                        return "RIMM [11]";
                    case "12":
                        return "SODIMM [12]";
                    case "13":
                        return "SRIMM [13]";
                    case "14":
                        return "SMD [14]";
                    case "15":
                        return "SSMP [15]";
                    case "16":
                        return "QFP [16]";
                    case "17":
                        return "TQFP [17]";
                    case "18":
                        return "SOIC [18]";
                    case "19":
                        return "LCC [19]";
                    case "20":
                        return "PLCC [20]";
                    case "21":
                        return "BGA [21]";
                    case "22":
                        return "FPBGA [22]";
                    case "23":
                        return "LGA [23]";
                    default:
                        return string.Format("Unknown [{0}]", key);
                }
            }
        }
        /// <summary>
        /// Translates SMBIOSMemoryType. Codes "1" to "30" each have a case; "0" does not, so it
        /// gives "Unknown [0]" from the default, while "2" gives the listed "Unknown [2]".
        /// </summary>
        private string ToSMBIOSMemoryType(string key)
        {
            // Null passes through unchanged, as in the other translators.
            if (key == null)
            {
                return null;
            }
            else
            {
                switch (key)
                {
                    case "1":
                        return "Other [1]";
                    case "2":
                        return "Unknown [2]";
                    case "3":
                        return "DRAM [3]";
                    case "4":
                        return "EDRAM [4]";
                    case "5":
                        return "VRAM [5]";
                    case "6":
                        return "SRAM [6]";
                    case "7":
                        return "RAM [7]";
                    case "8":
                        return "ROM [8]";
                    case "9":
                        return "FLASH [9]";
                    case "10":
                        return "EEPROM [10]";
                    case "11":
                        return "FEPROM [11]";
                    case "12":
                        return "EPROM [12]";
                    case "13":
                        return "CDRAM [13]";
                    case "14":
                        return "3DRAM [14]";
                    case "15":
                        return "SDRAM [15]";
                    case "16":
                        return "SGRAM [16]";
                    case "17":
                        return "RDRAM [17]";
                    case "18":
                        return "DDR [18]";
                    case "19":
                        return "DDR2 [19]";
                    case "20":
                        return "DDR2 FB-DIMM [20]";
                    case "21":
                        return "Reserved [21]";
                    case "22":
                        return "Reserved [22]";
                    case "23":
                        return "Reserved [23]";
                    case "24":
                        return "DDR3 [24]";
                    case "25":
                        return "FBD2 [25]";
                    case "26":
                        return "DDR4 [26]";
                    case "27":
                        return "LPDDR [27]";
                    case "28":
                        return "LPDDR2 [28]";
                    case "29":
                        return "LPDDR3 [29]";
                    case "30":
                        return "LPDDR4 [30]";
                    // Unlisted codes keep their raw text in the brackets, for example "31" gives
                    // "Unknown [31]".
                    default:
                        return string.Format("Unknown [{0}]", key);
                }
            }
        }
        /// <summary>
        /// SMBIOS 内存类型对照表
        /// </summary>
        public Dictionary<int, string> SMBIOSMemoryTable = new Dictionary<int, string>()
        {
            { 1, "Other [1]" },
            { 2, "Unknown [2]" },
            { 3, "DRAM [3]" },
            { 4, "EDRAM [4]" },
            { 5, "VRAM [5]" },
            { 6, "SRAM [6]" },
            { 7, "RAM [7]" },
            { 8, "ROM [8]" },
            { 9, "FLASH [9]" },
            { 10, "EEPROM [10]" },
            { 11, "FEPROM [11]" },
            { 12, "EPROM [12]" },
            { 13, "CDRAM [13]" },
            { 14, "3DRAM [14]" },
            { 15, "SDRAM [15]" },
            { 16, "SGRAM [16]" },
            { 17, "RDRAM [17]" },
            { 18, "DDR [18]" },
            { 19, "DDR2 [19]" },
            { 20, "DDR2 FB-DIMM [20]" },
            { 21, "Reserved [21]" },
            { 22, "Reserved [22]" },
            { 23, "Reserved [23]" },
            { 24, "DDR3 [24]" },
            { 25, "FBD2 [25]" },
            { 26, "DDR4 [26]" },
            { 27, "LPDDR [27]" },
            { 28, "LPDDR2 [28]" },
            { 29, "LPDDR3 [29]" },
            { 30, "LPDDR4 [30]" }
        };
    }
}
