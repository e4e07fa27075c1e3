/*
 * Runs a hardware monitor window. On load it starts the EC access, shows board, BIOS, EC and CPU
 * identity, reads the Setting.ini section named after the board, adds one HWM.hwdata gauge per
 * configured item to flowLayoutPanel1, and writes a log header. timer1 then samples every gauge on
 * each tick, appends a row to a log file named after the board serial and the day, and refreshes
 * the tray tooltip. This goes on until LOGTIME minutes have passed or the user exits. The gauges
 * in flowLayoutPanel1 are the shared item list: the header, each sample row and the exit summary
 * all walk it in the same order. The Exit menu, closing the form and the LOGTIME expiry in
 * timer1_Tick each stop the EC, write the summary, hide the tray icon and end the process.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hardware_Monitor_v2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Relative name built in Form1_Load as "&lt;board serial&gt;-&lt;yyyy-MM-dd&gt;.log", so a
        /// run started on another day or board gets its own file; it is also what the log viewer
        /// opens.
        /// </summary>
        public String LogFileName = "";
        /// <summary>
        /// Comma-terminated list of item descriptions, built in ITEM order while the gauges are
        /// created; it becomes the header's trailing columns.
        /// </summary>
        public String ItemNameTitle = "";
        /// <summary>
        /// Last tray text for CPU and DISK; once set they are kept, so the tooltip shows the most
        /// recent value of each.
        /// </summary>
        public String NotifyCPU = "";
        public String NotifyDISK = "";
        /// <summary>
        /// Run length in minutes read from LOGTIME; 0 (also used for negative or unreadable values)
        /// means run until exited.
        /// </summary>
        public int LogTime;
        public DateTime StartTime = new DateTime();
        public TimeSpan TS = new TimeSpan();
        public Log.File LogFile;

        /// <summary>
        /// False when DISPLAY=0; timer2 reapplies it after startup.
        /// </summary>
        public bool DisplayForm = true;
        /// <summary>
        /// Duration formats: the first for under an hour, the second for hours plus leftover
        /// minutes.
        /// </summary>
        public String DurationString1 = "";
        public String DurationString2 = "";
        public String CountString = "";
        /// <summary>
        /// Culture name such as "zh-TW", captured once; it chooses the Chinese or English texts
        /// throughout.
        /// </summary>
        public String UI = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
        /// <summary>
        /// Sample number of the next row; it starts at 1 and is reset to 1 when the log is cleared.
        /// </summary>
        public int count = 1;
        /// <summary>
        /// Temperature unit for display and log; "℉" makes every temperature reading convert from
        /// Celsius.
        /// </summary>
        public String Unit = "℃";
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (!ALBEVAN.EC.InitEC())
            {
                switch (UI)
                {
                    case "zh-TW":
                        MessageBox.Show("XportIO 無法啟動", "錯誤訊息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("XportIO service can't start.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The tray icon is taken down before this and every other exit: Mono's finalizer
                // would remove it only after the X connection is closed, and crash.
                notifyIcon1.Visible = false;
                // The message box is finalized at exit too and lays out its owner, this form, over
                // the closed connection. With layout suspended nothing is drawn.
                SuspendLayout();
                System.Environment.Exit(-1);
            }
            this.Text = Application.ProductName;
            StartTime = DateTime.Now;
            // The board serial names both the log file and the MB S/N lines, so it is read before
            // the log is opened.
            String BOARDSN = DMI.BASEBOARD.SerialNumber;
            String ToDay = string.Format("{0:yyyy-MM-dd}", DateTime.Today);
            LogFileName = string.Format("{0}-{1}.log", BOARDSN, ToDay);
            LogFile = new Log.File(LogFileName);
            txtMB.Text = DMI.BASEBOARD.Product;
            txtModel.Text = DMI.SYSTEM.Name;
            // IndexOf must return more than 0, so the text has to appear after the first
            // character; the remapped name is also the Setting.ini section used below.
            if (txtMB.Text.IndexOf("CRB") > 0)
            {
                txtMB.Text = "B10";
                txtModel.Text = "BPC10";
            }
            if (txtMB.Text.IndexOf("BAY") > 0)
            {
                txtMB.Text = "B90";
                txtModel.Text = "BPC90";
            }
            txtBIOS.Text = DMI.BIOS.BIOSVersion;
            txtEC.Text = ALBEVAN.EC.Version;
            MBSN.Text = DMI.BASEBOARD.SerialNumber;
            // Strips trademark marks and filler words: "Intel(R) Celeron(R) CPU J1900 @ 2.00GHz"
            // becomes "Celeron J1900 @ 2.00GHz".
            String Value = ALBEVAN.CPU.Name;
            Value = Value.Replace("(R)", "");
            Value = Value.Replace("(TM)", "");
            Value = Value.Replace("Intel ", "");
            Value = Value.Replace("CPU ", "");
            CPUName.Text = Value;

            switch (UI)
            {
                case "zh-TW":
                    CountString = "次數 : {0}";
                    DurationString1 = "記錄時間 : {0:#0} 分";
                    DurationString2 = "記錄時間 : {0:##0} 小時 {1:#0} 分";
                    groupBox1.Text = "主板資訊";
                    groupBox2.Text = "硬體資訊";
                    ClearLogMenu.Text = "清除記錄";
                    ViewLogMenu.Text = "開啟記錄";
                    EditSettingMenu.Text = "編輯設定";
                    ExitMenu.Text = "結束";
                    break;
                default:
                    CountString = "Count : {0}";
                    DurationString1 = "Duration : {0:#0} Mins";
                    DurationString2 = "Duration : {0:##0} Hours {1:#0} Mins";
                    break;
            }
            Duration.Text = string.Format(DurationString1, 0);
            DataCount.Text = string.Format(CountString, 0);
            // Every key below is read from the section named by txtMB.Text; each read has its own
            // catch, so a missing or bad key keeps that setting's default.
            ALBEVAN.IniFile Setting = new ALBEVAN.IniFile(Application.StartupPath + "\\Setting.ini");
            try
            {
                Value = Setting.IniReadString(txtMB.Text, "UNIT");
                if (Value == "F")
                {
                    Unit = "℉";
                }
            }
            catch
            {
            }
            try
            {
                // Seconds between samples; only 1 to 999 is accepted, e.g. 5 gives 5000 ms, while
                // 0, 1000 or a value too large for Int16 leaves the designer's 10000 ms.
                Value = Setting.IniReadString(txtMB.Text, "INTERVAL");
                Int16 TDelay = Convert.ToInt16(Value);
                if (TDelay > 0 && TDelay < 1000)
                {
                    timer1.Interval = TDelay * 1000;
                }
            }
            catch
            {
            }
            DataCount.ToolTipText = string.Format("Intelval : {0} Seconds", timer1.Interval / 1000);
            try
            {
                LogTime = Setting.IniReadInt16(txtMB.Text, "LOGTIME");
                if (LogTime < 0)
                {
                    LogTime = 0;
                }

            }
            catch
            {
                LogTime = 0;
            }
            try
            {
                // Any value other than 0, or a missing key, keeps the window shown.
                Int16 Display = Setting.IniReadInt16(txtMB.Text, "DISPLAY");
                if (Display == 0)
                {
                    DisplayForm = false;
                    Visible = false;
                }
            }
            catch
            {

            }
            try
            {
                // A missing key leaves one empty item, which has no setting and so adds no gauge.
                Value = Setting.IniReadString(txtMB.Text, "ITEM");

            }
            catch
            {
                Value = "";
            }
            String[] HMItems = Value.Split(',');
            // 60 pixels per listed item plus 182 for the rest of the window; "CPU,SYS,DISK" gives
            // 3 * 60 + 182 = 362.
            Height = HMItems.Length * 60 + 182;
            foreach (string HMItem in HMItems)
            {
                // Each item's own key must hold "high,low"; any other field count skips the item.
                String HMSetting = Setting.IniReadString(txtMB.Text, HMItem);
                if (HMSetting != null)
                {
                    String[] SettingS = HMSetting.Split(',');
                    if (SettingS.Length == 2)
                    {
                        Double HighValue = Convert.ToDouble(SettingS[0]);
                        Double LowValue = Convert.ToDouble(SettingS[1]);
                        // Limits given in the wrong order are swapped, so "20,90" is kept as high
                        // 90, low 20.
                        if (LowValue > HighValue)
                        {
                            Double Swap = LowValue;
                            LowValue = HighValue;
                            HighValue = Swap;
                        }
                        HWM.hwdata HMData = new HWM.hwdata();
                        HMData.Caption = HMItem;
                        HMData.LimitHigh = HighValue;
                        HMData.LimitLow = LowValue;
                        // An item name not matched below still gets a gauge, but adds no header
                        // column and no value to a log row.
                        switch (HMItem)
                        {
                            //設定枚舉參數
                            case "CPU":
                                HMData.Datatype = HWM.hwdata.LogDataType.Temperature_CPU;
                                HMData.Digits = 1;
                                HMData.Unit = Unit == "℃" ? HWM.hwdata.DataUnit.Celsius : HWM.hwdata.DataUnit.Fahrenheit;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "SYS":
                                HMData.Datatype = HWM.hwdata.LogDataType.Temperature_SYS;
                                HMData.Digits = 1;
                                HMData.Unit = Unit == "℃" ? HWM.hwdata.DataUnit.Celsius : HWM.hwdata.DataUnit.Fahrenheit;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "DISK":
                                HMData.Datatype = HWM.hwdata.LogDataType.Temperature_Disk;
                                HMData.Digits = 1;
                                HMData.Unit = Unit == "℃" ? HWM.hwdata.DataUnit.Celsius : HWM.hwdata.DataUnit.Fahrenheit;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "DISK1":
                                HMData.Datatype = HWM.hwdata.LogDataType.Temperature_Disk;
                                HMData.Caption = "DISK1";
                                HMData.Digits = 1;
                                HMData.Unit = Unit == "℃" ? HWM.hwdata.DataUnit.Celsius : HWM.hwdata.DataUnit.Fahrenheit;
                                // The "1" prefix tells this column apart from DISK's, which has
                                // the same data type and so presumably the same description.
                                ItemNameTitle = ItemNameTitle + "1" + HMData.Description + ",";
                                break;
                            case "VCore":
                                HMData.Datatype = HWM.hwdata.LogDataType.Voltage_Core;
                                HMData.Digits = 3;
                                HMData.Unit = HWM.hwdata.DataUnit.Voltage;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "3.3V":
                                HMData.Datatype = HWM.hwdata.LogDataType.Voltage_3_3V;
                                HMData.Digits = 2;
                                HMData.Unit = HWM.hwdata.DataUnit.Voltage;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "5V":
                                HMData.Datatype = HWM.hwdata.LogDataType.Voltage_5V;
                                HMData.Digits = 2;
                                HMData.Unit = HWM.hwdata.DataUnit.Voltage;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                            case "12V":
                                HMData.Datatype = HWM.hwdata.LogDataType.Voltage_12V;
                                HMData.Digits = 2;
                                HMData.Unit = HWM.hwdata.DataUnit.Voltage;
                                ItemNameTitle = ItemNameTitle + HMData.Description + ",";
                                break;
                        }
                        this.flowLayoutPanel1.Controls.Add(HMData);
                    }
                }
            }

            // Places the window at the primary screen's right edge, 40 pixels above its bottom.
            int x = Screen.PrimaryScreen.Bounds.Width - this.Width;
            int Y = Screen.PrimaryScreen.Bounds.Height - this.Height - 40;

            Left = x;
            Top = Y;
            // The header goes in before the first ReadData so that the column titles come first;
            // the first sample is taken at once instead of waiting a full interval.
            WriteLogTitle();
            ReadData();
            timer1.Enabled = true;
            if (!DisplayForm)
            {
                // A form hidden during Load is shown again when the form is first displayed, so
                // timer2 hides it once more 2000 ms later.
                timer2.Enabled = true;
            }
        }
        private void WriteLogTitle()
        {
            // Total powered hours counting 365 days per year: 1 year, 2 days and 3 hours give 8760
            // + 48 + 3 = 8811.
            int OnHours = ALBEVAN.EC.PowerOnYears * 365 * 24 + ALBEVAN.EC.PowerOnDays * 24 + ALBEVAN.EC.PowerOnHours;
            String PowerOnTiming = "{0} Hours = {1}/{2} [Year/Day], {3}/{4}/{5} [H:M:S]";
            String TotalTime = string.Format(PowerOnTiming, OnHours,
                ALBEVAN.EC.PowerOnYears, ALBEVAN.EC.PowerOnDays, ALBEVAN.EC.PowerOnHours, ALBEVAN.EC.PowerOnMins, ALBEVAN.EC.PowerOnSecs);
            // The EC power button count times 200 gives milliseconds, e.g. 5 becomes 1000ms.
            int Delay = ALBEVAN.EC.PowerButtonTiming * 200;
            switch (UI)
            {
                case "zh-TW":
                    LogFile.WriteLine("===================================================================================================================");
                    LogFile.WriteLine("主板序號 : " + DMI.BASEBOARD.SerialNumber);
                    LogFile.WriteLine("Log 日期 : " + DateTime.Now.ToString());
                    LogFile.WriteLine("MB : " + DMI.BASEBOARD.Product);
                    LogFile.WriteLine("CPU : " + CPUName.Text);
                    LogFile.WriteLine("BIOS : " + DMI.BIOS.BIOSVersion);
                    LogFile.WriteLine("EC : " + ALBEVAN.EC.Version);
                    LogFile.WriteLine("");
                    LogFile.WriteLine(string.Format("總開機次數 : {0} = {1} + {2} [正常 + 不正常]",
                        ALBEVAN.EC.PowerOnCount, ALBEVAN.EC.NormalShutdown, ALBEVAN.EC.AbnormalShutdown));
                    LogFile.WriteLine("總開機時間 : " + TotalTime);
                    LogFile.WriteLine("電源開關延遲 : " + Delay.ToString() + "ms");
                    LogFile.WriteLine("===================================================================================================================");
                    // These four Add calls set the columns of every row ReadData adds later, so
                    // their order must match ReadData's.
                    LogFile.Add("日期/時間");
                    LogFile.Add("溫度單位");
                    LogFile.Add("計次");
                    LogFile.Add(ItemNameTitle);
                    break;
                default:
                    LogFile.WriteLine("===================================================================================================================");
                    LogFile.WriteLine("MB S/N : " + DMI.BASEBOARD.SerialNumber);
                    LogFile.WriteLine("Log Create : " + DateTime.Now.ToString());
                    LogFile.WriteLine("MB : " + DMI.BASEBOARD.Product);
                    LogFile.WriteLine("CPU : " + CPUName.Text);
                    LogFile.WriteLine("BIOS : " + DMI.BIOS.BIOSVersion);
                    LogFile.WriteLine("EC : " + ALBEVAN.EC.Version);
                    LogFile.WriteLine("");
                    LogFile.WriteLine(string.Format("Total Count : {0} = {1} + {2} [Normal + Abnormal]",
                        ALBEVAN.EC.PowerOnCount, ALBEVAN.EC.NormalShutdown, ALBEVAN.EC.AbnormalShutdown));
                    LogFile.WriteLine("Total Time : " + TotalTime);
                    LogFile.WriteLine("Power Button Delay : " + Delay.ToString() + "ms");
                    LogFile.WriteLine("===================================================================================================================");
                    LogFile.Add("Date Time");
                    LogFile.Add("Unit");
                    LogFile.Add("Count");
                    LogFile.Add(ItemNameTitle);
                    break;
            }
            try
            {
                // A failure to write the header is ignored, so the monitor still starts.
                LogFile.WriteLog();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on every exit path, after sampling has stopped, so each gauge's DataMax and DataMin
        /// cover the whole run.
        /// </summary>
        private void WriteBatfile()
        {
            LogFile.WriteLine("");
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                HWM.hwdata data = (HWM.hwdata)control;
                if (data.Caption == "CPU")
                {
                    // The batch file is deleted and rewritten, so it only holds this run's CPU
                    // limits, rounded to whole numbers by "##0".
                    Log.File CPUFILE = new Log.File("CPU_Temp_Result.bat");
                    CPUFILE.Delete();
                    CPUFILE.WriteLine(string.Format("SET CPU_Max_Temp={0:##0}", data.DataMax));
                    CPUFILE.WriteLine(string.Format("SET CPU_Min_Temp={0:##0}", data.DataMin));

                }
                switch (UI)
                {
                    case "zh-TW":
                        // Caption left-aligned in 5 characters, values right-aligned in 6 with up
                        // to two decimals, each followed by the gauge's unit text.
                        LogFile.WriteLine(string.Format("{0,-5} : 最高={1,6:##0.##}{3}    最低={2,6:##0.##}{3}", data.Caption, data.DataMax, data.DataMin, data.UnitString));
                        break;
                    default:
                        LogFile.WriteLine(string.Format("{0,-5} : Max.={1,6:##0.##}{3}    Min.={2,6:##0.##}{3}", data.Caption, data.DataMax, data.DataMin, data.UnitString));
                        break;
                }
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Elapsed time is measured from StartTime, which Clear Log resets.
            TS = DateTime.Now - StartTime;
            // Whole minutes and whole hours elapsed: 125 minutes give D = 125, H = 2, M = 5, shown
            // as "2 Hours 5 Mins".
            int D = Convert.ToInt32(Math.Floor(TS.TotalMinutes));
            int H = Convert.ToInt32(Math.Floor(TS.TotalHours));

            if (H >= 1)
            {
                int M = D - H * 60;
                Duration.Text = string.Format(DurationString2, H, M);
            }
            else
            {
                Duration.Text = string.Format(DurationString1, D);
            }

            // D > LogTime means the run ends on the first tick after LogTime + 1 whole minutes;
            // with LOGTIME = 60 that is once 61 minutes have passed.
            if (D > LogTime && LogTime != 0)
            {
                // The end-of-run sequence matches ExitMenu_Click: stop the EC, write the summary,
                // hide the tray icon, exit.
                ALBEVAN.EC.StopEC();
                WriteBatfile();
                notifyIcon1.Visible = false;
                Environment.Exit(0);
            }
            else
            {
                ReadData();
            }
        }
        public void ReadData()
        {
            double Reading = 0.0;
            // Date, unit and sample number come first, as in the header, then one value per gauge
            // in panel order.
            LogFile.Add(DateTime.Now.ToString());
            LogFile.Add(Unit);
            LogFile.Add(count);
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                HWM.hwdata data = (HWM.hwdata)control;
                switch (data.Caption)
                {
                    case "CPU":
                        Reading = ALBEVAN.Temperature.CPU();
                        if (Unit == "℉")
                        {
                            Reading = ConvertCtoF(Reading);
                        }
                        // Temperatures are converted before logging, so the log, the tray text and
                        // the gauge all use the chosen unit.
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        NotifyCPU = string.Format("CPU: {0}{1}", Reading, Unit);
                        break;
                    case "SYS":
                        Reading = ALBEVAN.Temperature.SYS();
                        if (Unit == "℉")
                        {
                            Reading = ConvertCtoF(Reading);
                        }
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                    case "DISK":
                        Reading = ALBEVAN.Temperature.DISK0();
                        if (Unit == "℉")
                        {
                            Reading = ConvertCtoF(Reading);
                        }
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        NotifyDISK = string.Format("DISK: {0}{1}", Reading, Unit);
                        break;
                    case "DISK1":
                        Reading = ALBEVAN.Temperature.DISK1();
                        if (Unit == "℉")
                        {
                            Reading = ConvertCtoF(Reading);
                        }
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                    case "VCore":
                        Reading = ALBEVAN.Voltage.VCore();
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                    case "3.3V":
                        Reading = ALBEVAN.Voltage.V33();
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                    case "5V":
                        Reading = ALBEVAN.Voltage.V5();
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                    case "12V":
                        Reading = ALBEVAN.Voltage.V12();
                        LogFile.Add(string.Format("{0:##0.##}", Reading));
                        break;
                }
                // Each gauge gets the value just logged, which feeds its DataMax and DataMin for
                // the summary.
                data.Add(Reading);
            }
            // The tray text shows both readings when both exist, else whichever one exists; with
            // neither it is left unchanged.
            if (NotifyCPU != "" && NotifyDISK != "")
            {
                notifyIcon1.Text = string.Format("{0},  {1}", NotifyCPU, NotifyDISK);
            }
            if (NotifyCPU != "" && NotifyDISK == "")
            {
                notifyIcon1.Text = NotifyCPU;
            }
            if (NotifyCPU == "" && NotifyDISK != "")
            {
                notifyIcon1.Text = NotifyDISK;
            }
            LogFile.WriteLog();
            // Post-increment: the label shows this row's number and count moves on to the next
            // one.
            DataCount.Text = string.Format(CountString, count++);
        }

        /// <summary>
        /// Celsius to Fahrenheit: 25 gives 25 * 1.8 + 32 = 77.
        /// </summary>
        public double ConvertCtoF(Int32 c)
        {
            return c * 1.8 + 32;
        }
        public double ConvertCtoF(float c)
        {
            return c * 1.8 + 32;
        }

        public double ConvertCtoF(double c)
        {
            return c * 1.8 + 32;
        }
        /// <summary>
        /// Closing the window ends the whole program through the same steps as the Exit menu.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            ALBEVAN.EC.StopEC();
            WriteBatfile();
            notifyIcon1.Visible = false;
            System.Environment.Exit(0);
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            // Sampling stops first so that no tick writes a row between deleting the log and
            // writing the new header.
            timer1.Enabled = false;
            LogFile.Delete();
            WriteLogTitle();
            count = 1;
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            ReadData();

        }

        private void btnOpenLog_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "notepad.exe";
            p.StartInfo.Arguments = LogFileName;
            p.Start();
        }

        private void ClearLogMenu_Click(object sender, EventArgs e)
        {
            // Clearing stops sampling, restarts the file with a new header, and resets the
            // duration clock, the sample count and every gauge's statistics. It then reads one
            // sample at once and restarts timer1.
            timer1.Enabled = false;
            LogFile.Delete();
            // Resetting StartTime also restarts the LOGTIME countdown.
            StartTime = DateTime.Now;
            count = 1;
            WriteLogTitle();
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                HWM.hwdata data = (HWM.hwdata)control;
                data.Reset();
            }
            ReadData();
            timer1.Enabled = true;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon toggles the window, whatever DISPLAY was set to.
            Visible = !Visible;
        }
        private void HideDisplay()
        {
            Visible = false;
        }

        private void ViewLogMenu_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "notepad.exe";
            p.StartInfo.Arguments = LogFileName;
            p.Start();
        }

        private void ExitMenu_Click(object sender, EventArgs e)
        {
            ALBEVAN.EC.StopEC();
            WriteBatfile();
            notifyIcon1.Visible = false;
            System.Environment.Exit(0);
        }

        private void EditSettingMenu_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "notepad.exe";
            // Opens the settings file beside the executable; edits take effect only on the next
            // start, since it is read only in Form1_Load.
            p.StartInfo.Arguments = Application.StartupPath + "\\Setting.ini";
            p.Start();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // A one-time timer: it turns itself off on its first tick.
            timer2.Enabled = false;
            Visible = DisplayForm;

        }
    }
}
