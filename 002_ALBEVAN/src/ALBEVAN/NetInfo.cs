/*
 * Holds one network adapter's properties and their display strings. Most values are stored as set.
 * Availability and NetConnectionStatus store raw numeric codes and translate them on each read
 * through private switch methods, returning "Name [code]". Each underscore-prefixed property puts
 * a fixed label in front of its value, and IP carries the matching IPInfo, which has its own label
 * properties.
 */
using System;

namespace ALBEVAN
{
    /// <summary>
    /// 网卡信息
    /// </summary>
    [Serializable]
    public class NetInfo
    {
        #region Win32_NetworkAdapter 
        /// <summary>
        /// 设备索引号,同Win32_NetworkAdapterConfiguration表的Index
        /// </summary>
        public string Index { get; set; }
        /// <summary>
        /// A null Index concatenates as empty text, so an unset value gives "Index : "; the other
        /// label properties here behave the same way.
        /// </summary>
        public string _Index { get { return "Index : " + Index; } }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceID { get; set; }
        public string _DeviceID { get { return "Device ID : " + DeviceID; } }
        /// <summary>
        /// PNP设备ID
        /// </summary>
        public string PNPDeviceID { get; set; }
        public string _PNPDeviceID { get { return "PNP Device ID : " + PNPDeviceID; } }
        /// <summary>
        /// 网卡的GUID。用于唯一标识设备。一般为一串数字和字母方式表达。
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// The GUID is shown as set, with no formatting.
        /// </summary>
        public string _GUID { get { return "GUID : " + GUID; } }
        /// <summary>
        /// 网卡名称
        /// </summary>
        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }
        /// <summary>
        /// 网卡类型。以字符方式表达。
        /// </summary>
        public string AdapterType { get; set; }
        public string _AdapterType { get { return "Adapter Type : " + AdapterType; } }
        /// <summary>
        /// 网卡类型，以整数方式表达。
        /// </summary>
        public string AdapterTypeId { get; set; }
        /// <summary>
        /// Stored as text; NET compares it with "0" to decide whether an adapter is kept.
        /// </summary>
        public string _AdapterTypeId { get { return "Adapter Type ID : " + AdapterTypeId; } }
        /// <summary>
        /// 网卡制造商
        /// </summary>
        public string Manufacturer { get; set; }
        public string _Manufacturer { get { return "Manufacturer : " + Manufacturer; } }
        /// <summary>
        /// 网卡介质访问控制层地址（MAC地址）。
        /// </summary>
        public string MACAddress { get; set; }
        /// <summary>
        /// The MAC address is shown in whatever form the setter received.
        /// </summary>
        public string _MACAddress { get { return "MAC Address : " + MACAddress; } }
        /// <summary>
        /// 网络连接名称
        /// </summary>
        public string NetConnectionID { get; set; }
        public string _NetConnectionID { get { return "Net Connection ID : " + NetConnectionID; } }
        /// <summary>
        /// 设备可用性
        /// </summary>
        public string availability { get; set; }
        /// <summary>
        /// Reads through the public lowercase availability, so the raw code is reachable under that
        /// name and the translated text under this one. Setting either one stores the raw code.
        /// </summary>
        public string Availability { get { return ToAvailability(availability); } set { availability = value; } }
        /// <summary>
        /// Shows the translated text, so an unset code gives "Availability : ".
        /// </summary>
        public string _Availability { get { return "Availability : " + Availability; } }
        /// <summary>
        /// 网络连接状态
        /// </summary>
        private string netConnectionStatus { get; set; }
        /// <summary>
        /// Same pattern as Availability but with a private backing property, so only the translated
        /// text is visible from outside; a stored "2" reads as "Connected [2]".
        /// </summary>
        public string NetConnectionStatus { get { return ToNetStatus(netConnectionStatus); } set { netConnectionStatus = value; } }
        public string _NetConnectionStatus { get { return "Net Connection Status : " + NetConnectionStatus; } }
        /// <summary>
        /// IP地址
        /// </summary>
        public IPInfo IP { get; set; }
        /// <summary>
        /// 网卡速度
        /// </summary>
        public string Speed { get; set; }
        /// <summary>
        /// NET sets this to "1Gbps", "100Mbps", "10Mbps" or empty text, and leaves it null when the
        /// speed could not be read.
        /// </summary>
        public string _Speed { get { return "Speed : " + Speed; } }
        #endregion

        /// <summary>
        /// Codes are matched as exact strings from "0" to "12". Anything else falls to the default,
        /// for example "13" gives "Other [13]", and null passes through as null.
        /// </summary>
        private string ToNetStatus(string key)
        {

            if (key == null)
            {
                return null;
            }
            else
            {
                switch (key)
                {
                    case "0":
                        return "Disconnected [0]";
                    case "1":
                        return "Connecting [1]";
                    case "2":
                        return "Connected [2]";
                    case "3":
                        return "Disconnecting [3]";
                    case "4":
                        return "Hardware Not Present [4]";
                    case "5":
                        return "Hardware Disabled [5]";
                    case "6":
                        return "Hardware Malfunction [6]";
                    case "7":
                        return "Media Disconnected [7]";
                    case "8":
                        return "Authenticating [8]";
                    case "9":
                        return "Authentication Succeeded [9]";
                    case "10":
                        return "Authentication Failed [10]";
                    case "11":
                        return "Invalid Address [11]";
                    case "12":
                        return "Credentials Required [12]";
                    default:
                        // Keeps the raw code in the brackets, so unlisted statuses stay
                        // distinguishable from one another.
                        return string.Format("Other [{0}]",key);
                }
            }
        }
        /// <summary>
        /// Code "1" and any unlisted code both read as "Other" and differ only in the bracketed
        /// value: "1" gives "Other [1]" and "0" gives "Other [0]".
        /// </summary>
        private string ToAvailability(string key)
        {
            // Null stays null, so an unset availability shows nothing after the colon.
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
                        return "Running/Full Power [3]";
                    case "4":
                        return "Warning [4]";
                    case "5":
                        return "In Test [5]";
                    case "6":
                        return "Not Applicable [6]";
                    case "7":
                        return "Power Off [7]";
                    case "8":
                        return "Off Line [8]";
                    case "9":
                        return "Off Duty [9]";
                    case "10":
                        return "Degraded [10]";
                    case "11":
                        return "Not Installed [11]";
                    case "12":
                        return "Install Error [12]";
                    case "13":
                        return "Power Save - Unknown [13]";
                    case "14":
                        return "Power Save - Low Power Mode [14]";
                    case "15":
                        return "Power Save - Standby [15]";
                    case "16":
                        return "Power Cycle [16]";
                    case "17":
                        return "Power Save - Warning [17]";
                    case "18":
                        return "Paused [18]";
                    case "19":
                        return "Not Ready [19]";
                    case "20":
                        return "Not Configured [20]";
                    case "21":
                        return "Quiesced [21]";
                    default:
                        // Any value outside "1" to "21", including "0", is labelled "Other" with
                        // its raw text kept.
                        return string.Format("Other [{0}]", key);
                }
            }
        }
    }
}
