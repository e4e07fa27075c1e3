/*
 * Lists the Win32_SoundDevice instances from WMI as SoundInfo objects. Unlike the cached OS
 * values, SoundList rebuilds the static list on every read, and Count goes through SoundList, so
 * each call queries WMI again. A property that is missing or null leaves the matching SoundInfo
 * member null. SoundInfo turns the numeric StatusInfo code into a readable label when it is read.
 */
using System.Collections.Generic;
using System.Management;

namespace ALBEVAN
{
    public class SOUND
    {
        public SOUND()
        {
            ReadSound();
        }
        private static List<SoundInfo> soundList = new List<SoundInfo>();

        #region Get Data
        private static void ReadSound()
        {
            ManagementClass mcmSystem = new ManagementClass("Win32_SoundDevice");
            ManagementObjectCollection mocSystem = mcmSystem.GetInstances();
            // A fresh list replaces the old one, so a caller holding an earlier SoundList result
            // keeps that earlier snapshot unchanged.
            soundList = new List<SoundInfo>();
            foreach (ManagementObject mo in mocSystem)
            {
                SoundInfo info = new SoundInfo();
                try
                {
                    info.Name = mo["Name"].ToString();
                }
                catch { }
                try
                {
                    info.PNPDeviceID = mo["PNPDeviceID"].ToString();
                }
                catch { }
                try
                {
                    info.Manufacturer = mo["Manufacturer"].ToString();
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
                // Added even when every property read failed, so there is one entry per instance
                // WMI returned.
                soundList.Add(info);
                mo.Dispose();
            }
            mocSystem.Dispose();
            mcmSystem.Dispose();
        }

        /// <summary>
        /// もサウンドデバイスリストを返す
        /// </summary>
        public static List<SoundInfo> SoundList { get { ReadSound(); return soundList; } }
        /// <summary>
        /// Runs a full WMI query just to count the devices.
        /// </summary>
        public static int Count { get { return SoundList.Count; } }


        #endregion
    }

    /// <summary>
    /// サウンドデバイスのデータを格納するクラス
    /// </summary>
    public class SoundInfo
    {

        public string Name { get; set; }
        public string _Name { get { return "Name : " + Name; } }
        public string PNPDeviceID { get; set; }
        public string _PNPDeviceID { get { return "PNP Device ID : " + PNPDeviceID; } }
        public string Manufacturer { get; set; }
        public string _Manufacturer { get { return "Manufacturer : " + Manufacturer; } }
        public string Status { get; set; }
        public string _Status { get { return "Status : " + Status; } }
        /// <summary>
        /// StatusInfo ☆ Windows XP Professional x64 Edition以降
        /// </summary>
        private string statusInfo { get; set; }
        /// <summary>
        /// The raw code is stored and translated on each read, so setting "3" and reading it back
        /// gives "Enabled [3]".
        /// </summary>
        public string StatusInfo { get { return ToStatusInfo(statusInfo); } set { statusInfo = value; } }
        public string _StatusInfo { get { return "Status Info : " + StatusInfo; } }


        private string ToStatusInfo(string key)
        {
            // Null passes straight through, so _StatusInfo then gives only the label "Status Info
            // : ".
            if (key == null) { return null; }
            switch (key)
            {
                case "1":
                    return "Other [1]";
                case "2":
                    return "Unknown [2]";
                case "3":
                    return "Enabled [3]";
                case "4":
                    return "Disabled [4]";
                case "5":
                    return "Not Applicable [5]";
            }
            // A code outside 1 to 5 keeps its number, e.g. "7" gives "Other [7]".
            return string.Format("Other [{0}]", key);
        }
    }



}
