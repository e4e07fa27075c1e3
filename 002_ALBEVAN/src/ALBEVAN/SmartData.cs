/*
 * Collects SMART health data for one disk from three WMI classes in the root\wmi namespace,
 * matching the disk by the start of each instance name against the given PNP device ID. The
 * constructor does all the work in order: failure-prediction status first, then the attribute
 * records, and last the thresholds. The attribute records fill AttribList and the headline
 * counters. The thresholds are copied onto items already in AttribList, so they depend on the data
 * pass running first. Each pass has its own try, so a failed query leaves only that part at its
 * defaults.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace ALBEVAN
{
    public class SmartData
    {
        /// <summary>
        /// -1 marks a value whose attribute was not found or could not be read. The formatted
        /// properties show it as is, e.g. "Temperature : -1 ℃".
        /// </summary>
        private int temperature = -1;
        private int reallocatedSector = -1;
        private int powerOnHours = -1;
        private int powerOnCycle = -1;
        private long totalHostWrites = -1;
        private long totalHostReads = -1;
        private List<SmartItem> _AttribList = new List<SmartItem>();
        /// <summary>
        /// Only attribute IDs that appear as keys here are kept in AttribList. Records with other
        /// IDs can still update the headline counters but are not listed.
        /// </summary>
        public Dictionary<int, string> AttributeName = new Dictionary<int, string>()
        {
        {0, "Invalid"},
        {1, "Raw read error rate"},
        {2, "Throughput performance"},
        {3, "Spinup time"},
        {4, "Start/Stop count"},
        {5, "Reallocated sector count"},
        {6, "Read channel margin"},
        {7, "Seek error rate"},
        {8, "Seek timer performance"},
        {9, "Power on hours count"},
        {10, "Spinup retry count"},
        {11, "Calibration retry count"},
        {12, "Power on cycle count"},
        {13, "Soft read error rate"},
        {22, "Current helium Level"},
        {166, "Vendor specific"},
        {167, "Vendor specific"},
        {168, "Vendor specific"},
        {169, "Vendor specific"},
        {170, "Reserve block count"},
        {171, "SSD program fail count"},
        {172, "SSD erase fail count"},
        {173, "SSD wear leveling count"},
        {174, "Unexpected power loss count"},
        {175, "Power loss protection failure"},
        {176, "Erase fail count (chip)"},
        {177, "Wear range delta"},
        {179, "Used reserved block count total"},
        {180, "Unused reserved block Count total"},
        {181, "Program fail count total or Non-4K aligned access count"},
        {182, "Erase fail count"},
        {183, "SATA downshift error count or runtime bad block"},
        {184, "End-to-End error"},
        {185, "Head stability"},
        {186, "Induced OP-vibration detection"},
        {187, "Reported uncorrectable errors"},
        {188, "Command timeout"},
        {189, "High fly writes"},
        {190, "Airflow temperature"},
        {191, "G-sense error rate"},
        {192, "Power-off retract count"},
        {193, "Load/unload cycle count"},
        {194, "Temperature"},
        {195, "Hardware ECC recovered"},
        {196, "Reallocation count"},
        {197, "Current pending sector count"},
        {198, "Offline scan uncorrectable count"},
        {199, "UDMA CRC error rate"},
        {200, "Write error rate"},
        {201, "Soft read error rate"},
        {202, "Data address mark errors"},
        {203, "Run out cancel"},
        {204, "Soft ECC correction"},
        {205, "Thermal asperity rate (TAR)"},
        {206, "Flying height"},
        {207, "Spin high current"},
        {208, "Spin buzz"},
        {209, "Offline seek performance"},
        {210, "Vibration During Write"},
        {211, "Vibration During Write"},
        {212, "Shock during write"},
        {220, "Disk shift"},
        {221, "G-sense error rate"},
        {222, "Loaded hours"},
        {223, "Load/unload retry count"},
        {224, "Load friction"},
        {225, "Load/unload cycle count"},
        {226, "Load-in time"},
        {227, "Torque amplification count"},
        {228, "Power-off retract count"},
        {230, "GMR head amplitude/drive life protection status"},
        {231, "Vendor specific"},
        {232, "Vendor specific"},
        {233, "Vendor specific"},
        {234, "Vendor specific"},
        {240, "Head flying hours"},
        {241, "Total Host writes"},
        {242, "Total Host reads"},
        {243, "Total LBAs written expanded"},
        {244, "Total LBAs read expanded"},
        {249, "NAND writes 1GB"},
        {250, "Read error retry rate"},
        {251, "Minimum spares remaining"},
        {252, "Newly added bad Flash Block"},
        {254, "Free fall protection"}
        };
        #region Properties
        /// <summary>
        /// False unless a matching status instance was found and it did not predict failure.
        /// </summary>
        public bool Status { get; set; }
        public int Temperature
        {
            get
            {
                return temperature;
            }
        }
        public string _Temperature
        {
            get
            {
                return string.Format("Temperature : {0} ℃", temperature);
            }
        }
        public int ReallocatedSector
        {
            get
            {
                return reallocatedSector;
            }
        }
        public string _ReallocatedSector
        {
            get
            {
                return string.Format("Reallocated Sector : {0} ", reallocatedSector);
            }
        }
        public int PowerOnHours
        {
            get
            {
                return powerOnHours;
            }
        }
        public string _PowerOnHours
        {
            get
            {
                // The custom format adds group separators, so 12345 shows as "12,345" with the
                // current culture's separator, and 0 shows as "0".
                return string.Format("Power On Hours : {0:###,###,##0} Hours", powerOnHours);
            }
        }
        public int PowerOnCycle
        {
            get
            {
                return powerOnCycle;
            }
        }
        public string _PowerOnCycle
        {
            get
            {
                return string.Format("Power On Cycle : {0} Count", powerOnCycle);
            }
        }
        public Int64 TotalHostWrites
        {
            get
            {
                return totalHostWrites;
            }
        }
        public string _TotalHostWrites
        {
            get
            {
                return string.Format("Total Writes : {0:###,###,##0} GB", totalHostWrites);
            }
        }
        public Int64 TotalHostReads
        {
            get
            {
                return totalHostReads;
            }
        }
        public string _TotalHostReads
        {
            get
            {
                return string.Format("Total Reads : {0:###,###,##0} GB", totalHostReads);
            }
        }
        public List<SmartItem> AttribList
        {
            get
            {
                return _AttribList;
            }
        }
        #endregion
        /// <summary>
        /// PNPDeviceID must not be null, since ToUpper is called outside any try. Uppercasing both
        /// the ID and the instance names makes the match case-insensitive.
        /// </summary>
        public SmartData(string PNPDeviceID)
        {
            PNPDeviceID = PNPDeviceID.ToUpper();

            List<SmartItem> smartItems = new List<SmartItem>();
            ManagementObjectSearcher mos = new ManagementObjectSearcher();
            mos.Scope = new System.Management.ManagementScope(@"\root\wmi");
            string statusInstanceName;
            #region Status
            try
            {
                mos.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictStatus");
                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    statusInstanceName = mo["InstanceName"].ToString().ToUpper() ;
                    // IndexOf == 0 means the instance name begins with the device ID. The break
                    // below means only the first such instance is used.
                    if (statusInstanceName.IndexOf(PNPDeviceID) == 0)
                    {
                        // Status is the negation of PredictFailure, so true means no failure is
                        // predicted.
                        Status = !(Boolean)mo.Properties["PredictFailure"].Value;
                        mo.Dispose();
                        break;
                    }
                    mo.Dispose();
                }
                moc.Dispose();
            }
            catch { }
            #endregion
            #region Data
            string dataInstanceName;
            byte[] dataBytes;
            int dataRecord, dataId;
            SmartItem si;
            try
            {
                mos.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictData");
                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    dataInstanceName = mo["InstanceName"].ToString().ToUpper();
                    if(dataInstanceName.IndexOf(PNPDeviceID)== 0)
                    {
                        // The byte array is read as a 2-byte header followed by up to 30 records
                        // of 12 bytes. For record n the ID is at n * 12 + 2, the current value at
                        // n * 12 + 5 and the worst at n * 12 + 6. So record 3 has its ID at byte
                        // 38, current at 41 and worst at 42.
                        dataBytes = (byte[])mo.Properties["VendorSpecific"].Value;
                        for(dataRecord=0;dataRecord<30;dataRecord++)
                        {
                            // Each record has its own try, so an array too short for a record
                            // makes that record fail without ending the loop.
                            try
                            {
                                dataId = dataBytes[dataRecord * 12 + 2];
                                // An ID of 0 marks an empty slot and is skipped.
                                if (dataId == 0)
                                {
                                    continue;
                                }
                                si = new SmartItem();
                                si.ID = dataId;
                                si.Current = dataBytes[dataRecord * 12 + 5];
                                si.Worst = dataBytes[dataRecord * 12 + 6];
                                // Data1 to Data3 are little-endian unsigned 16-bit words from
                                // the raw value.
                                si.Data1 = BitConverter.ToUInt16(dataBytes, dataRecord * 12 + 7);
                                si.Data2 = BitConverter.ToUInt16(dataBytes, dataRecord * 12 + 9);
                                si.Data3 = BitConverter.ToUInt16(dataBytes, dataRecord * 12 + 11);
                                // The headline counters take only Data1, the lowest 16-bit word,
                                // so each ranges from 0 to 65535.
                                if (dataId == 194)
                                {
                                    temperature = si.Data1;
                                }
                                if (dataId == 5)
                                {
                                    reallocatedSector = si.Data1;
                                }
                                if (dataId == 9)
                                {
                                    powerOnHours = si.Data1;
                                }
                                if (dataId == 12)
                                {
                                    powerOnCycle = si.Data1;
                                }
                                if (dataId == 241)
                                {
                                    // Joins two 16-bit words into one count: Data1 = 100 and Data2
                                    // = 2 give 100 + 2 * 65536 = 131172, worked out in long.
                                    totalHostWrites = si.Data1 + (long)si.Data2 * 65536;
                                }
                                if (dataId == 242)
                                {
                                    totalHostReads = si.Data1 + (long)si.Data2 * 65536;
                                }
                                // Items with unlisted IDs are dropped here, after the counters
                                // above have already been set from them.
                                if (AttributeName.ContainsKey(dataId))
                                {
                                    si.Name = AttributeName[dataId];
                                    _AttribList.Add(si);
                                }
                            }
                            catch { }
                        }
                        mo.Dispose();
                        // Stops after the first matching instance, so a later instance whose name
                        // starts the same way is ignored.
                        break;
                    }
                    mo.Dispose();
                }
                moc.Dispose();
            }
            catch { }
            #endregion
            #region Thresholds
            string thresholdInstanceName;
            byte[] thresholdBytes;
            int thresholdRecord, thresholdId;
            try
            {
                mos.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictThresholds");
                ManagementObjectCollection moc = mos.Get();
                foreach (ManagementObject mo in moc)
                {
                    thresholdInstanceName = mo["InstanceName"].ToString().ToUpper();
                    if (thresholdInstanceName.IndexOf(PNPDeviceID) == 0)
                    {
                        // Threshold records use the same 12-byte layout, with the threshold value
                        // in the byte right after the ID.
                        thresholdBytes = (byte[])mo.Properties["VendorSpecific"].Value;
                        for (thresholdRecord = 0; thresholdRecord < 30; thresholdRecord++)
                        {
                            try
                            {
                                thresholdId = thresholdBytes[thresholdRecord * 12 + 2];
                                if (thresholdId == 0)
                                {
                                    continue;
                                }
                                // Sets the threshold on every listed item with this ID. Items with
                                // no threshold record keep 0.
                                foreach (SmartItem item in AttribList)
                                {
                                    if (item.ID == thresholdId)
                                        item.Threshold = thresholdBytes[thresholdRecord * 12 + 3];
                                }
                            }
                            catch { }
                        }
                        mo.Dispose();
                        break;
                    }
                    mo.Dispose();
                }
                moc.Dispose();
            }
            catch { }
            #endregion
            // One searcher is reused for all three queries, swapping only its Query, and is
            // released here.
            mos.Dispose();
        }
    }
    /// <summary>
    /// Holds one parsed SMART attribute; Threshold stays 0 unless the threshold pass found a
    /// matching ID.
    /// </summary>
    public class SmartItem
    {
        public SmartItem()
        {

        }
        public SmartItem(string attributeName)
        {
            Name = attributeName;
        }
        public int ID { get; set; }
        public string Name { get; set; }
        public int Current { get; set; }
        public int Worst { get; set; }
        public int Threshold { get; set; }
        public int Data1 { get; set; }
        public int Data2 { get; set; }
        public int Data3 { get; set; }
    }
}
