/*
 * Lists the Win32_SerialPort instances from WMI as SerialInfo objects and attaches to each the
 * matching Win32_SerialPortConfiguration entry as a ConfigInfo. SerialList rebuilds the static
 * list on every read, and Count reads SerialList, so each access repeats the whole query. For
 * every port, GetCONFIG also enumerates all configuration instances, so the work grows with ports
 * times configurations. Each value is kept as the text of its WMI property; a null or absent
 * property throws inside its own try block and leaves that member null without stopping the rest.
 * A configuration is matched by comparing its Name with the port's DeviceID.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace ALBEVAN
{
    /// <summary>
    /// Serial.cs
    /// シリアルポートの情報を取得する
    /// </summary>
    public class Serial
    {
        /// <summary>
        /// Creating a Serial object refreshes the static list; the static properties also refresh
        /// it on their own.
        /// </summary>
        public Serial()
        {
            ReadSerial();
        }
        /// <summary>
        /// Shared by all callers. It is replaced as a whole on each ReadSerial and never edited in
        /// place.
        /// </summary>
        private static List<SerialInfo> serialList = new List<SerialInfo>();

        #region Get Data
        private static void ReadSerial()
        {
            ManagementClass mcmSystem = new ManagementClass("Win32_SerialPort");
            ManagementObjectCollection mocSystem = mcmSystem.GetInstances();
            // A new list on each read, so a list handed out earlier is not changed by later reads.
            serialList = new List<SerialInfo>();
            foreach (ManagementObject mo in mocSystem)
            {
                SerialInfo info = new SerialInfo();
                try
                {
                    // DeviceID, such as "COM1", is the key GetCONFIG matches on. If this read
                    // fails the key stays null, and no configuration Name can equal it.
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
                    info.ProviderType = mo["ProviderType"].ToString();
                }
                catch { }
                try
                {
                    // A numeric rate in bits per second, stored as its decimal text.
                    info.MaxBaudRate = mo["MaxBaudRate"].ToString();
                }
                catch { }
                try
                {
                    // The Settable and Supports values are WMI booleans, so their text is "True"
                    // or "False" as Boolean.ToString gives it.
                    info.SettableBaudRate = mo["SettableBaudRate"].ToString();
                }
                catch { }
                try
                {
                    info.SettableDataBits = mo["SettableDataBits"].ToString();
                }
                catch { }
                try
                {
                    info.SettableFlowControl = mo["SettableFlowControl"].ToString();
                }
                catch { }
                try
                {
                    info.SettableParity = mo["SettableParity"].ToString();
                }
                catch { }
                try
                {
                    info.SettableParityCheck = mo["SettableParityCheck"].ToString();
                }
                catch { }
                try
                {
                    info.SettableRLSD = mo["SettableRLSD"].ToString();
                }
                catch { }
                try
                {
                    info.SettableStopBits = mo["SettableStopBits"].ToString();
                }
                catch { }
                try
                {
                    info.Binary = mo["Binary"].ToString();
                }
                catch { }
                try
                {
                    // Availability and StatusInfo are kept as raw numeric codes; SerialInfo stores
                    // StatusInfo without translating it.
                    info.Availability = mo["Availability"].ToString();
                }
                catch { }
                try
                {
                    info.Status = mo["Status"].ToString();
                }
                catch { }
                try
                {
                    info.StatusInfo = mo["StatusInfo"].ToString();
                }
                catch { }
                try
                {
                    info.Supports16BitMode = mo["Supports16BitMode"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsDTRDSR = mo["SupportsDTRDSR"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsElapsedTimeouts = mo["SupportsElapsedTimeouts"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsIntTimeouts = mo["SupportsIntTimeouts"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsParityCheck = mo["SupportsParityCheck"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsRLSD = mo["SupportsRLSD"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsRTSCTS = mo["SupportsRTSCTS"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsSpecialCharacters = mo["SupportsSpecialCharacters"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsXOnXOff = mo["SupportsXOnXOff"].ToString();
                }
                catch { }
                try
                {
                    info.SupportsXOnXOffSet = mo["SupportsXOnXOffSet"].ToString();
                }
                catch { }

                try
                {
                    // Runs after DeviceID is filled because that value is the lookup key. If the
                    // configuration query itself throws, CONFIG stays null; a query that finds no
                    // match gives a ConfigInfo with every member null.
                    info.CONFIG = GetCONFIG(info.DeviceID);
                }
                catch { }

                // Added even when reads failed, so each WMI port instance gives one entry.
                serialList.Add(info);
                mo.Dispose();
            }
            mocSystem.Dispose();
            mcmSystem.Dispose();
        }

        /// <summary>
        /// シリアルポートリストを返す
        /// </summary>
        public static List<SerialInfo> SerialList { get { ReadSerial(); return serialList; } }
        /// <summary>
        /// Repeats the full port and configuration query, so reading Count and then SerialList
        /// queries twice.
        /// </summary>
        public static int Count { get { return SerialList.Count; } }

        /// <summary>
        /// Configrationを返す
        /// </summary>
        /// <param name="Name">シリアルポートのデバイスIDを格納</param>
        /// <returns>CONFIGURATION</returns>
        private static ConfigInfo GetCONFIG(string Name)
        {
            // Starts empty, so without a matching configuration every member, Name included, is
            // returned null.
            ConfigInfo info = new ConfigInfo();
            // The whole configuration class is enumerated on each lookup instead of being filtered
            // by a query.
            ManagementClass mcmSystem = new ManagementClass("Win32_SerialPortConfiguration");
            ManagementObjectCollection mocSystem = mcmSystem.GetInstances();
            foreach (ManagementObject mo in mocSystem)
            {
                // A configuration whose Name cannot be read stays empty, so it cannot match a null
                // or non-empty key.
                string configName = "";
                try
                { configName = mo["Name"].ToString(); }
                catch { }
                // Exact, case-sensitive string comparison: "COM1" matches "COM1" but not "com1".
                if (configName == Name)
                {
                    // Name is set only on a match, so a non-null Name shows that a configuration
                    // was found.
                    info.Name = configName;
                    try
                    {
                        info.BinaryModeEnabled = mo["BinaryModeEnabled"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.BaudRate = mo["BaudRate"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.Parity = mo["Parity"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.BitsPerByte = mo["BitsPerByte"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.StopBits = mo["StopBits"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.ParityCheckEnabled = mo["ParityCheckEnabled"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.RTSFlowControlType = mo["RTSFlowControlType"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.DTRFlowControlType = mo["DTRFlowControlType"].ToString();
                    }
                    catch { }
                    try
                    {
                        // The flow-control flags are WMI booleans and come out as "True" or
                        // "False".
                        info.CTSOutflowControl = mo["CTSOutflowControl"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.DSROutflowControl = mo["DSROutflowControl"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.DSRSensitivity = mo["DSRSensitivity"].ToString();
                    }
                    catch { }
                    try
                    {
                        // The character and threshold values are numeric in WMI, so they are
                        // stored as decimal text, not as the characters themselves.
                        info.XOffCharacter = mo["XOffCharacter"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.XOffXMitThreshold = mo["XOffXMitThreshold"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.XOnCharacter = mo["XOnCharacter"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.XOnXMitThreshold = mo["XOnXMitThreshold"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.XOnXOffInFlowControl = mo["XOnXOffInFlowControl"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.XOnXOffOutFlowControl = mo["XOnXOffOutFlowControl"].ToString();
                    }
                    catch { }
                    try
                    {
                        info.IsBusy = mo["IsBusy"].ToString();
                    }
                    catch { }

                    // The matched object is disposed here because break skips the dispose at the
                    // end of the loop body. Instances after the match are never visited.
                    mo.Dispose();
                    break;
                }
                // Each non-matching instance is disposed before moving on.
                mo.Dispose();
            }
            mocSystem.Dispose();
            mcmSystem.Dispose();
            // Holds the first configuration whose Name matched; any later duplicate is never
            // reached.
            return info;
        }
        #endregion
    }

    /// <summary>
    /// シリアルポートのデータを格納するクラス
    /// </summary>
    public class SerialInfo
    {
        /// <summary>
        /// Auto-properties default to null, so any value WMI did not supply stays null and its
        /// underscore twin shows only the label.
        /// </summary>
        public string DeviceID { get; set; }
        public string _DeviceID { get { return "Device ID : " + DeviceID; } }
        /// <summary>
        /// Alias of DeviceID with no storage of its own.
        /// </summary>
        public string PortName { get { return DeviceID; } }
        public string _PortName { get { return "Device ID : " + DeviceID; } }
        public string PNPDeviceID { get; set; }
        public string _PNPDeviceID { get { return "PNPDevice ID : " + PNPDeviceID; } }
        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }
        public string Caption { get; set; }
        public string _Caption { get { return "Caption : " + Caption; } }
        public string Description { get; set; }
        public string _Description { get { return "Description : " + Description; } }
        public string ProviderType { get; set; }
        public string _ProviderType { get { return "Provider Type : " + ProviderType; } }
        public string MaxBaudRate { get; set; }
        public string _MaxBaudRate { get { return "Max Baud Rate : " + MaxBaudRate; } }
        public string SettableBaudRate { get; set; }
        /// <summary>
        /// The labels for the Settable members leave out the word "Settable".
        /// </summary>
        public string _SettableBaudRate { get { return "Baud Rate : " + SettableBaudRate; } }
        public string SettableDataBits { get; set; }
        public string _SettableDataBits { get { return "Data Bits : " + SettableDataBits; } }
        public string SettableFlowControl { get; set; }
        public string _SettableFlowControl { get { return "Flow Control : " + SettableFlowControl; } }
        public string SettableParity { get; set; }
        public string _SettableParity { get { return "Parity : " + SettableParity; } }
        public string SettableParityCheck { get; set; }
        public string _SettableParityCheck { get { return "Parity Check : " + SettableParityCheck; } }
        public string SettableRLSD { get; set; }
        public string _SettableRLSD { get { return "RLSD : " + SettableRLSD; } }
        public string SettableStopBits { get; set; }
        public string _SettableStopBits { get { return "Stop Bits : " + SettableStopBits; } }
        public string Binary { get; set; }
        public string _Binary { get { return "Binary : " + Binary; } }
        public string Availability { get; set; }
        public string _Availability { get { return "Availability : " + Availability; } }
        public string Status { get; set; }
        public string _Status { get { return "Status : " + Status; } }
        public string StatusInfo { get; set; }
        public string _StatusInfo { get { return "Status Info : " + StatusInfo; } }
        public string Supports16BitMode { get; set; }
        public string _Supports16BitMode { get { return "16Bit Mode : " + Supports16BitMode; } }
        public string SupportsDTRDSR { get; set; }
        public string _SupportsDTRDSR { get { return "DTR/DSR : " + SupportsDTRDSR; } }
        public string SupportsElapsedTimeouts { get; set; }
        public string _SupportsElapsedTimeouts { get { return "Elapsed Timeouts : " + SupportsElapsedTimeouts; } }
        public string SupportsIntTimeouts { get; set; }
        public string _SupportsIntTimeouts { get { return "Int Timeouts : " + SupportsIntTimeouts; } }
        public string SupportsParityCheck { get; set; }
        public string _SupportsParityCheck { get { return "Parity Check : " + SupportsParityCheck; } }
        public string SupportsRLSD { get; set; }
        public string _SupportsRLSD { get { return "RLSD : " + SupportsRLSD; } }
        public string SupportsRTSCTS { get; set; }
        public string _SupportsRTSCTS { get { return "RTS/CTS : " + SupportsRTSCTS; } }
        public string SupportsSpecialCharacters { get; set; }
        public string _SupportsSpecialCharacters { get { return "Special Characters : " + SupportsSpecialCharacters; } }
        public string SupportsXOnXOff { get; set; }
        public string _SupportsXOnXOff { get { return "XOn/XOff : " + SupportsXOnXOff; } }
        public string SupportsXOnXOffSet { get; set; }
        public string _SupportsXOnXOffSet { get { return "XOn/XOff Set : " + SupportsXOnXOffSet; } }
        /// <summary>
        /// Set by GetCONFIG; it stays null only if the configuration lookup threw.
        /// </summary>
        public ConfigInfo CONFIG { get; set; }

        /// <summary>
        /// Maps codes "0" to "12" to labels that keep the code in brackets, e.g. "2" gives
        /// "Connected [2]". Any other code gives "Other [n]", and null passes through.
        /// </summary>
        private string ToNetStatus(string key)
        {
            if (key == null) { return null; }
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
                    return string.Format("Other [{0}]", key);
            }
        }
    }

    /// <summary>
    /// Holds one Win32_SerialPortConfiguration entry as text, with the same plain and labelled
    /// pairs as SerialInfo; any member that was not found stays null.
    /// </summary>
    public class ConfigInfo
    {

        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }
        public string BinaryModeEnabled { get; set; }
        public string _BinaryModeEnabled { get { return "Binary Mode Enabled : " + BinaryModeEnabled; } }
        /// <summary>
        /// Bits per second as decimal text, e.g. "9600".
        /// </summary>
        public string BaudRate { get; set; }
        public string _BaudRate { get { return "BaudRate : " + BaudRate; } }
        public string Parity { get; set; }
        public string _Parity { get { return "Parity : " + Parity; } }
        public string BitsPerByte { get; set; }
        public string _BitsPerByte { get { return "Bits  PerByte : " + BitsPerByte; } }
        public string StopBits { get; set; }
        public string _StopBits { get { return "Sto pBits : " + StopBits; } }
        public string ParityCheckEnabled { get; set; }
        public string _ParityCheckEnabled { get { return "Parity Check Enabled : " + ParityCheckEnabled; } }
        public string RTSFlowControlType { get; set; }
        public string _RTSFlowControlType { get { return "RTS Flow Control Type : " + RTSFlowControlType; } }
        public string DTRFlowControlType { get; set; }
        public string _DTRFlowControlType { get { return "DTR Flow Control Type : " + DTRFlowControlType; } }
        public string CTSOutflowControl { get; set; }
        public string _CTSOutflowControl { get { return "CTS Out flow Control : " + CTSOutflowControl; } }
        public string DSROutflowControl { get; set; }
        public string _DSROutflowControl { get { return "DSR Out flow Control : " + DSROutflowControl; } }
        public string DSRSensitivity { get; set; }
        public string _DSRSensitivity { get { return "DSR Sensitivity : " + DSRSensitivity; } }
        public string XOffCharacter { get; set; }
        public string _XOffCharacter { get { return "XOff Character : " + XOffCharacter; } }
        public string XOffXMitThreshold { get; set; }
        public string _XOffXMitThreshold { get { return "XOff XMit Threshold : " + XOffXMitThreshold; } }
        public string XOnCharacter { get; set; }
        public string _XOnCharacter { get { return "XOn Character : " + XOnCharacter; } }
        public string XOnXMitThreshold { get; set; }
        public string _XOnXMitThreshold { get { return "XOn XMit Threshold : " + XOnXMitThreshold; } }
        public string XOnXOffInFlowControl { get; set; }
        public string _XOnXOffInFlowControl { get { return "XOn/XOff In Flow Control : " + XOnXOffInFlowControl; } }
        public string XOnXOffOutFlowControl { get; set; }
        public string _XOnXOffOutFlowControl { get { return "XOn/XOff Out Flow Control : " + XOnXOffOutFlowControl; } }
        public string IsBusy { get; set; }
        public string _IsBusy { get { return "Is Busy : " + IsBusy; } }
    }
}
