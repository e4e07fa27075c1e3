/*
 * Queries WMI for network adapters and builds a NetInfo for each adapter whose AdapterTypeId reads
 * as "0". It then attaches an IPInfo looked up by that adapter's Index in the
 * Win32_NetworkAdapterConfiguration class. Results live in a static list shared by every NET
 * instance, and the constructor and each read of NetList or Count rerun the whole query. Each
 * property read sits in its own try/catch, so a missing or null WMI value leaves that one field at
 * its default and the rest carry on. GetIP enumerates all configurations again for every kept
 * adapter, so one refresh runs one extra query per kept adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace ALBEVAN
{
    public class NET
    {
        /// <summary>
        /// Construction only refreshes the static list; the instance holds no data of its own.
        /// </summary>
        public NET()
        {
            ReadNet();
        }
        /// <summary>
        /// Rebuilds the shared list from scratch, as a new list, on each call; two calls running
        /// at once may both add to the same list.
        /// </summary>
        private static void ReadNet()
        {
            // Enumerates every instance of the class; filtering happens afterwards in code, not in
            // the query.
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapter");
            ManagementObjectCollection moc = mc.GetInstances();
            // A new list first so adapters from an earlier query are not kept twice.
            netList = new List<NetInfo>();
            foreach (ManagementObject mo in moc)
            {
                NetInfo NetInfo = new NetInfo();
                try
                { NetInfo.AdapterTypeId = mo["AdapterTypeId"].ToString(); }
                catch { }
                // The type id is read and checked before any other property. If it could not be
                // read it stays null and the adapter is skipped, as is any adapter with another
                // id.
                if (NetInfo.AdapterTypeId == "0")
                { 
                    //Index 
                    try
                    { NetInfo.Index = mo["Index"].ToString(); }
                    catch { }
                    //DeviceID 
                    try
                    { NetInfo.DeviceID = mo["DeviceID"].ToString(); }
                    catch { }
                    //PNPDeviceID 
                    try
                    { NetInfo.PNPDeviceID = mo["PNPDeviceID"].ToString(); }
                    catch { }
                    //GUID 
                    try
                    { NetInfo.GUID = mo["GUID"].ToString(); }
                    catch { }
                    //Name 
                    try
                    { NetInfo.Name = mo["Name"].ToString(); }
                    catch { }
                    //AdapterType 
                    try
                    { NetInfo.AdapterType = mo["AdapterType"].ToString(); }
                    catch { }
                    //AdapterTypeId 
                    try
                    { NetInfo.AdapterTypeId = mo["AdapterTypeId"].ToString(); }
                    catch { }
                    //Manufacturer 
                    try
                    { NetInfo.Manufacturer = mo["Manufacturer"].ToString(); }
                    catch { }
                    //MACAddress 
                    try
                    { NetInfo.MACAddress = mo["MACAddress"].ToString(); }
                    catch { }
                    //NetConnectionID 
                    try
                    { NetInfo.NetConnectionID = mo["NetConnectionID"].ToString(); }
                    catch { }
                    //Availability 
                    try
                    { NetInfo.Availability = mo["Availability"].ToString(); }
                    catch { }
                    //NetConnectionStatus 
                    try
                    { NetInfo.NetConnectionStatus = mo["NetConnectionStatus"].ToString(); }
                    catch { }
                    //IP 
                    try
                    { NetInfo.IP = GetIP(NetInfo.Index); }
                    catch { }
                    ////Speed
                    try
                    {
                        // A null Speed makes ToString throw, so the catch skips the switch and
                        // Speed stays null rather than "".
                        NetInfo.Speed = mo["Speed"].ToString();                        
                        // Only these three exact values get a label; any other value, such as
                        // "10000000000" or "2500000000", falls to the default and becomes empty
                        // text.
                        switch (NetInfo.Speed)
                        {
                            case "1000000000":
                                {
                                    NetInfo.Speed = "1Gbps";
                                    break;
                                }
                            case "100000000":
                                {
                                    NetInfo.Speed = "100Mbps";
                                    break;
                                }
                            case "10000000":
                                {
                                    NetInfo.Speed = "10Mbps";
                                    break;
                                }
                            default:
                                {
                                    NetInfo.Speed = "";
                                    break;
                                }
                        }
                        
                    }
                    catch { }

                    //添加NET
                    netList.Add(NetInfo);
                }
                // Disposed for every adapter, whether kept or skipped; the NetInfo only keeps
                // strings and the IPInfo built from it.
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
        }
        /// <summary>
        /// Static, so all NET instances and callers share it; each refresh swaps in another list
        /// object.
        /// </summary>
        private static List<NetInfo> netList = new List<NetInfo>();
        /// <summary>
        /// Each read runs a fresh WMI query and returns a new list, so a reference held from an
        /// earlier read keeps its contents.
        /// </summary>
        public static List<NetInfo> NetList { get { ReadNet(); return netList; } }
        /// <summary>
        /// Reads NetList, so counting alone triggers a full WMI refresh; reading NetList and then
        /// Count queries twice and may see different adapters.
        /// </summary>
        public static int Count { get { return NetList.Count; } }
        /// <summary>
        /// Returns the configuration whose Index text equals the given one, or an IPInfo with every
        /// field unset (strings null, flags false) if none matches. A null Index never matches,
        /// because each configuration's index starts as "".
        /// </summary>
        private static IPInfo GetIP(string Index)
        {
            IPInfo IP = new IPInfo();
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                string IP_Index = "";
                try
                { IP_Index = mo["Index"].ToString(); }
                catch { }
                // Only the first configuration with an equal index is read; the loop breaks right
                // after it.
                if (IP_Index == Index)
                {
                    //Index
                    try
                    { IP.Index = mo["Index"].ToString(); }
                    catch { }
                    //DHCPEnabled
                    try
                    { IP.DHCPEnabled = Convert.ToBoolean(mo["DHCPEnabled"]); }
                    catch { }
                    //DHCPLeaseExpires
                    try
                    { IP.DHCPLeaseExpires = System.Management.ManagementDateTimeConverter.ToDateTime(mo["DHCPLeaseExpires"].ToString()).ToString(); }
                    catch { }
                    //DHCPLeaseObtained
                    try
                    { IP.DHCPLeaseObtained = System.Management.ManagementDateTimeConverter.ToDateTime(mo["DHCPLeaseObtained"].ToString()).ToString(); }
                    catch { }
                    //DHCPServer
                    try
                    { IP.DHCPServer = mo["DHCPServer"].ToString(); }
                    catch { }
                    //DNSDomain
                    try
                    { IP.DNSDomain = mo["DNSDomain"].ToString(); }
                    catch { }
                    //DNSDomainSuffixSearchOrder
                    try
                    { IP.DNSDomainSuffixSearchOrder = String.Join(", ", (string[])mo["DNSDomainSuffixSearchOrder"]); }
                    catch { }
                    //DNSEnabledForWINSResolution
                    try
                    { IP.DNSEnabledForWINSResolution = mo["DNSEnabledForWINSResolution"].ToString(); }
                    catch { }
                    //DNSHostName
                    try
                    { IP.DNSHostName = mo["DNSHostName"].ToString(); }
                    catch { }
                    //DNSServerSearchOrder
                    try
                    { IP.DNSServerSearchOrder = (string[])mo["DNSServerSearchOrder"]; }
                    catch { }
                    //DefaultIPGateway
                    try
                    { IP.DefaultIPGateway = (string[])mo["DefaultIPGateway"]; }
                    catch { }
                    //GatewayCostMetric
                    try
                    { IP.GatewayCostMetric = String.Join(", ", (UInt16[])mo["GatewayCostMetric"]); }
                    catch { }
                    //IPEnabled
                    try
                    { IP.IPEnabled = Convert.ToBoolean(mo["IPEnabled"]); }
                    catch { }
                    //IPAddress
                    try
                    { IP.IPAddress = (string[])mo["IPAddress"]; }
                    catch { }
                    //IPSubnet
                    try
                    { IP.IPSubnet = (string[])mo["IPSubnet"]; }
                    catch { }
                    //IPConnectionMetric
                    try
                    { IP.IPConnectionMetric = mo["IPConnectionMetric"].ToString(); }
                    catch { }
                    //WINSPrimaryServer
                    try
                    { IP.WINSPrimaryServer = mo["WINSPrimaryServer"].ToString(); }
                    catch { }
                    //WINSScopeID
                    try
                    { IP.WINSScopeID = mo["WINSScopeID"].ToString(); }
                    catch { }
                    //WINSSecondaryServer
                    try
                    { IP.WINSSecondaryServer = mo["WINSSecondaryServer"].ToString(); }
                    catch { }
                    // The matched object is disposed here because the break skips the Dispose call
                    // at the end of the loop body.
                    mo.Dispose();
                    break;
                }
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
            // Callers always get an object, never null, even when nothing matched.
            return IP;
        }


    }
}
