using System;
using System.Linq;

namespace ALBEVAN
{
    /// <summary>
    /// IP信息
    /// </summary>
    public class IPInfo
    {
        #region Win32_NetworkAdapterConfiguration
        /// <summary>
        /// 数组的索引值，从 0 开始，表明是数组中的第几个元素。
        /// 用于说明该实例在系统中的次序，换句话说就是该实例属于Win32_NetworkAdapter的第几项。
        /// </summary>
        public string Index { get; set; }
        /// <summary>
        /// Each underscore-prefixed property formats one "Label : value" display line.
        /// </summary>
        public string _Index { get { return "Index : " + Index; } }
        /// <summary>
        /// 如果为 True，意味着该项数据来自 DHCP 服务器。
        /// </summary>
        public bool DHCPEnabled { get; set; }
        /// <summary>
        /// bool.ToString gives "True" or "False"; when the source value could not be read, this
        /// stays false and shows as "False".
        /// </summary>
        public string _DHCPEnabled { get { return "DHCP Enabled : " + DHCPEnabled.ToString(); } }
        /// <summary>
        /// 表明租用的 DHCP 使用期满的日期和时间
        /// </summary>
        public string DHCPLeaseExpires { get; set; }
        public string _DHCPLeaseExpires { get { return "DHCP Lease Expires : " + DHCPLeaseExpires; } }
        /// <summary>
        /// 表明租用的 DHCP 获得的准实数时间
        /// </summary>
        public string DHCPLeaseObtained { get; set; }
        public string _DHCPLeaseObtained { get { return "DHCP Lease Obtained : " + DHCPLeaseObtained; } }
        /// <summary>
        /// 表明 DHCP 服务器的 IP 地址
        /// </summary>
        public string DHCPServer { get; set; }
        public string _DHCPServer { get { return "DHCP Server : " + DHCPServer; } }
        /// <summary>
        /// 指定用于创建 FQDN 的主机名部分的 DNS 作用与名称
        /// </summary>
        public string DNSDomain { get; set; }
        public string _DNSDomain { get { return "Domain : " + DNSDomain; } }
        /// <summary>
        /// 指定 DNS 作用与后缀搜索次序
        /// </summary>
        public string DNSDomainSuffixSearchOrder { get; set; }
        public string _DNSDomainSuffixSearchOrder { get { return "DNS SDomain Search Order : " + DNSDomainSuffixSearchOrder; } }
        /// <summary>
        /// 指示 WINS 是否与 DNS 一起使用
        /// </summary>
        public string DNSEnabledForWINSResolution { get; set; }
        public string _DNSEnabledForWINSResolution { get { return "WINS Resolution : " + DNSEnabledForWINSResolution; } }
        /// <summary>
        /// 在这个 IP 及部件上指定用于标识帐户的主机名。DNS 使用这个部件后面紧跟作用域标识，以创建唯一的 可完全合格的域名（FQDN）以便在网络上识别该设备。这个属性不能为空。
        /// </summary>
        public string DNSHostName { get; set; }
        public string _DNSHostName { get { return "Host Name : " + DNSHostName; } }
        /// <summary>
        /// 数组指定正在使用中的服务器搜索次序
        /// </summary>
        public string[] DNSServerSearchOrder { get; set; }
        /// <summary>
        /// String.Join throws on a null array, which happens when the setting was missing; the
        /// catch then shows the label with no value. An empty array also gives just the label.
        /// </summary>
        public string _DNSServerSearchOrder
        {
            get
            {
                try
                {
                    // Multiple entries are shown comma-separated in their stored order, e.g. two
                    // servers give "DNS Search Order : a, b".
                    return "DNS Search Order : " + String.Join(", ", DNSServerSearchOrder);
                }
                catch
                {
                    return "DNS Search Order : ";
                }
            }
        }
        /// <summary>
        /// 默认网关的 IP 地址
        /// </summary>
        public string[] DefaultIPGateway { get; set; }
        /// <summary>
        /// Same null handling as the DNS list: a missing gateway array shows as the bare label.
        /// </summary>
        public string _DefaultIPGateway
        {
            get
            {
                try
                {
                    return "Default Gateway : " + String.Join(", ", DefaultIPGateway);
                }
                catch
                {
                    return "Default Gateway : ";
                }
            }
        }
        /// <summary>
        /// 指定正在使用中的 IP 网关和主机 IP 路由表的 Metric 值的顺序
        /// </summary>
        public string GatewayCostMetric { get; set; }
        public string _GatewayCostMetric { get { return "Gateway Cost Metric : " + GatewayCostMetric; } }
        /// <summary>
        /// 如果为 True，则表明 TCP/IP 与本项 IP 装置绑定。换句话说，已设置此项 IP 地址
        /// </summary>
        public bool IPEnabled { get; set; }
        public string _IPEnabled { get { return "IP Enabled : " + IPEnabled.ToString(); } }
        /// <summary>
        /// 表明了使用本装置的设置的 IP 地址。也可以使用 ADD IP Address 和 DELETE IP Address 方法改变 IP 地址的设置。
        /// </summary>
        public string[] IPAddress { get; set; }
        /// <summary>
        /// An adapter can carry several addresses, for example an IPv4 and an IPv6 one, all joined
        /// into one line.
        /// </summary>
        public string _IPAddress
        {
            get
            {
                try
                {
                    return "IP Address : " + String.Join(", ", IPAddress);
                }
                catch
                {
                    return "IP Address : ";
                }
            }
        }
        /// <summary>
        /// 指定用于连接本设备的子网掩码的 IP 地址。比如，WINS 使用这个信息以确定一个子网掩码中的主机的地址。
        /// </summary>
        public string[] IPSubnet { get; set; }
        /// <summary>
        /// Subnets are joined in the same order as IPAddress, so the nth subnet lines up with the
        /// nth address.
        /// </summary>
        public string _IPSubnet
        {
            get
            {
                try
                {
                    return "IP Subnet : " + String.Join(", ", IPSubnet);
                }
                catch
                {
                    return "IP Subnet : ";
                }
            }
        }
        /// <summary>
        /// 指定从一个 NetConnection 分段到一个目的地有多少跳参与其中（比如路由器）。值越小，具有诸如 IP 路由之类需要 Metric 操作的操作的路径越优先，Metric 是一种用于计算距离的低级网络机制
        /// </summary>
        public string IPConnectionMetric { get; set; }
        public string _IPConnectionMetric { get { return "IP Connection Metric : " + IPConnectionMetric; } }
        /// <summary>
        /// 这项属性指示用于 WINS 名称解析的主要 WINS 服务器。WINS 是一项 NBT 名称分析服务。
        /// </summary>
        public string WINSPrimaryServer { get; set; }
        public string _WINSPrimaryServer { get { return "WINS Primary Server : " + WINSPrimaryServer; } }
        /// <summary>
        /// WINS 作用域标识
        /// </summary>
        public string WINSScopeID { get; set; }
        public string _WINSScopeID { get { return "WINS Scope ID : " + WINSScopeID; } }
        /// <summary>
        /// 这项属性指示用于 WINS 名称解析辅助 WINS 服务器。WINS 是一项 NBT 名称分析服务。
        /// </summary>
        public string WINSSecondaryServer { get; set; }
        public string _WINSSecondaryServer { get { return "WINS Secondary Server : " + WINSSecondaryServer; } }
        #endregion
    }

}
