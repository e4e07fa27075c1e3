/*
 * Drives Form1 through reflection and its control tree. Each test builds a board from a product
 * name plus the shared program.wmi and program.ioport data, writes a Setting.ini text, shows the
 * form and turns off timer1. It then checks the board panel, the hwdata rows, the status texts,
 * the daily log and the batch file. Logs and batch files are read from the test's own folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hardware_Monitor_v2;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace HardwareMonitor.Tests
{
    /// <summary>
    /// Form1 as Program starts it, shown under Xvfb, on a board of the stand-ins with an X8F BIOS.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own empty folder for
        /// log and batch files.
        /// </summary>
        private readonly string folder = TestFolder.Make();

        private Form1 Start(string product, string settings)
        {
            // Board gives the BIOS and product text, which is put in front of the shared WMI data.
            TestFolder.UseBoard(TestFolder.Board("X8F1T001", product) + File.ReadAllText(TestFolder.Data("program.wmi")),
                File.ReadAllText(TestFolder.Data("program.ioport")));
            // Written before the form is made, since the rows and limits the tests check come from
            // this text.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Setting.ini"), settings);
            // The log and batch file appear in this folder, where Log and the batch file check
            // read them.
            Directory.SetCurrentDirectory(folder);
            Form1 form = new Form1();
            form.Show();
            // Ticks and the one-shot hide would otherwise run during later tests.
            Get<Timer>(form, "timer1").Enabled = false;
            return form;
        }

        private static T Get<T>(object owner, string field)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call throw.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string Text(Form1 form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        private static HWM.hwdata[] Rows(Form1 form)
        {
            // Casts every child of the panel to hwdata, in the panel's order.
            return form.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<HWM.hwdata>().ToArray();
        }

        private string[] Log()
        {
            // The log name is the board serial number followed by today's date as yyyy-MM-dd.
            return File.ReadAllLines(Path.Combine(folder, string.Format("SN-FORM-7-{0:yyyy-MM-dd}.log", DateTime.Today)));
        }

        [Fact]
        public void BoardPanelRenamesCrbAndBayAndCleansTheCpuName()
        {
            // Product 8CRB810P shows as B10 and BPC10, XBAY90 as B90 and BPC90, and a plain CRB
            // keeps its name with the model Model-X and no rows.
            Form1 form = Start("8CRB810P", "[B10]\nITEM=CPU\nCPU=80,10\n");
            Assert.Equal(new[] { "B10", "BPC10", "X8F1T001", "EC12", "SN-FORM-7", "Core i3-4010U @ 1.70GHz" },
                new[] { "txtMB", "txtModel", "txtBIOS", "txtEC", "MBSN", "CPUName" }.Select(n => Text(form, n)));
            Assert.Single(Rows(form));
            form.Hide();

            form = Start("XBAY90", "");
            Assert.Equal(new[] { "B90", "BPC90" }, new[] { Text(form, "txtMB"), Text(form, "txtModel") });
            form.Hide();

            form = Start("CRB", "");
            Assert.Equal(new[] { "CRB", "Model-X" }, new[] { Text(form, "txtMB"), Text(form, "txtModel") });
            Assert.Empty(Rows(form));
            // Height is 182 plus 60 per item; with none it is 242.
            Assert.Equal(60 + 182, form.Height);
            form.Hide();
        }

        [Fact]
        public void RowsFollowItemWithSwappedLimitsAndTheHeightFromTheirCount()
        {
            // SYS has one limit and 5V none, and neither gets a row, while CPU's 10,80 is swapped
            // into high 80 and low 10. The height still counts all five ITEM entries: 5 × 60 + 182
            // = 482.
            Form1 form = Start("8CRB810P", "[B10]\nITEM=CPU,SYS,5V,DISK,12V\nCPU=10,80\nSYS=50\nDISK=55,5\n12V=12.6,11.4\n");
            HWM.hwdata[] rows = Rows(form);
            Assert.Equal(new[] { "CPU", "DISK", "12V" }, rows.Select(r => r.Caption));
            Assert.Equal(new[] { 80.0, 10.0 }, new[] { rows[0].LimitHigh, rows[0].LimitLow });
            Assert.Equal(5 * 60 + 182, form.Height);
            Assert.Equal(new[] { 45.0, 36.0, 11.99 }, rows.Select(r => Math.Round(r.DataAvg, 2)));
            // The tray text lists only the temperature rows, CPU and DISK, and leaves out 12V.
            Assert.Equal("CPU: 45℃,  DISK: 36℃", Get<NotifyIcon>(form, "notifyIcon1").Text);
            Assert.Equal("Count : 1", Get<ToolStripStatusLabel>(form, "DataCount").Text);
            Assert.Equal("Duration : 0 Mins", Get<ToolStripStatusLabel>(form, "Duration").Text);
            form.Hide();
        }

        [Fact]
        public void LogHasTheHeaderAndARowPerReadingInItsColumnOrder()
        {
            Form1 form = Start("8CRB810P", "[B10]\nITEM=SYS,CPU\nSYS=60,10\nCPU=80,10\n");
            form.ReadData();
            string[] log = Log();
            Assert.Contains("MB S/N : SN-FORM-7", log);
            Assert.Contains("EC : EC12", log);
            Assert.Contains("Total Count : 5 = 4 + 1 [Normal + Abnormal]", log);
            // 17596 hours is 2 years of 8760 plus 3 days of 24 plus 4 hours: 17520 + 72 + 4.
            Assert.Contains("Total Time : 17596 Hours = 2/3 [Year/Day], 4/5/6 [H:M:S]", log);
            Assert.Contains("Power Button Delay : 600ms", log);
            Assert.Equal("Date Time,Unit,Count,SYS Temp.,CPU Temp.,", log[12]);
            string[][] rows = log.Skip(13).Select(l => l.Split(',')).ToArray();
            Assert.Equal(2, rows.Length);
            Assert.Equal(new[] { "℃", "1", "30", "45" }, rows[0].Skip(1));
            Assert.Equal(new[] { "℃", "2", "30", "45" }, rows[1].Skip(1));
            form.Hide();
        }

        [Fact]
        public void UnitFTurnsTemperaturesIntoFahrenheit()
        {
            // 45 ℃ becomes 45 × 9 / 5 + 32 = 113 ℉; the 12V row keeps V.
            Form1 form = Start("8CRB810P", "[B10]\nUNIT=F\nITEM=CPU,12V\nCPU=200,50\n12V=13,11\n");
            HWM.hwdata[] rows = Rows(form);
            Assert.Equal(113, rows[0].DataAvg, 3);
            Assert.Equal("℉", rows[0].UnitString);
            Assert.Equal("V", rows[1].UnitString);
            Assert.Equal(new[] { "℉", "1", "113", "11.99" }, Log().Last().Split(',').Skip(1));
            form.Hide();
        }

        [Fact]
        public void ClearLogStartsTheLogAgainAndResetsCountAndExtremes()
        {
            Form1 form = Start("8CRB810P", "[B10]\nITEM=CPU\nCPU=80,10\n");
            form.ReadData();
            HWM.hwdata cpu = Rows(form)[0];
            cpu.Add(70);
            // After the extra reading and Add(70), the click starts the log again under its
            // 115-character rule and resets the row to a single reading of 45. form.count reads 2,
            // and timer1 is turned off again, as in Start.
            Get<ToolStripMenuItem>(form, "ClearLogMenu").PerformClick();
            Get<Timer>(form, "timer1").Enabled = false;

            string[] log = Log();
            Assert.Equal(new string('=', 115), log[0]);
            Assert.Equal(new[] { "℃", "1", "45" }, log.Skip(13).Single().Split(',').Skip(1));
            Assert.Equal(new[] { 45.0, 45.0, 1 }, new[] { cpu.DataMax, cpu.DataMin, cpu.Count });
            Assert.Equal(2, form.count);
            form.Hide();
        }

        [Fact]
        public void SummaryAndBatchFileHoldEachRowsExtremes()
        {
            Form1 form = Start("8CRB810P", "[B10]\nITEM=CPU,12V\nCPU=80,10\n12V=13,11\n");
            Rows(form)[0].Add(52.6);
            // WriteBatfile is private, so it is called through reflection. It appends the summary
            // after a blank line and writes the CPU extremes rounded to whole degrees: 52.6
            // becomes 53.
            typeof(Form1).GetMethod("WriteBatfile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

            Assert.Equal(new[] { "", "CPU   : Max.=  52.6℃    Min.=    45℃", "12V   : Max.= 11.99V    Min.= 11.99V" }, Log().Skip(14));
            Assert.Equal(new[] { "SET CPU_Max_Temp=53", "SET CPU_Min_Temp=45" }, File.ReadAllLines(Path.Combine(folder, "CPU_Temp_Result.bat")));
            form.Hide();
        }

        [Fact]
        public void Display0HidesTheWindowAfterItIsShown()
        {
            Form1 form = Start("8CRB810P", "[B10]\nDISPLAY=0\nITEM=CPU\nCPU=80,10\n");
            DateTime until = DateTime.Now.AddSeconds(5);
            // Pumps messages for up to five seconds until the form hides itself.
            while (form.Visible && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.False(form.Visible);
        }

        [Fact]
        public void ZhTwGivesChineseCaptionsLogAndSummary()
        {
            // The UI culture is saved and put back in finally, so later tests run in the original
            // language even if an assertion fails.
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
            try
            {
                Form1 form = Start("8CRB810P", "[B10]\nITEM=CPU\nCPU=80,10\n");
                Assert.Equal("主板資訊", Get<GroupBox>(form, "groupBox1").Text);
                Assert.Equal("硬體資訊", Text(form, "groupBox2"));
                Assert.Equal("清除記錄", Get<ToolStripMenuItem>(form, "ClearLogMenu").Text);
                Assert.Equal("結束", Get<ToolStripMenuItem>(form, "ExitMenu").Text);
                Assert.Equal("次數 : 1", Get<ToolStripStatusLabel>(form, "DataCount").Text);
                // The caption shows the average with one decimal, 45.0, followed by the localised
                // word.
                Assert.Equal("CPU : 45.0 ℃ (平均)", Rows(form)[0].Controls[0].Text);
                typeof(Form1).GetMethod("WriteBatfile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                string[] log = Log();
                Assert.Contains("主板序號 : SN-FORM-7", log);
                Assert.Contains("電源開關延遲 : 600ms", log);
                Assert.Equal("日期/時間,溫度單位,計次,CPU 溫度,", log[12]);
                Assert.Equal("CPU   : 最高=    45℃    最低=    45℃", log.Last());
                form.Hide();
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void HwdataRowOnItsOwnReadsItsSensorOnItsTimer()
        {
            // This hwdata row reads the same bank register as Temperature.CPU on X8F, so its first
            // tick should carry 52.
            TestFolder.UseBoard("X8F1T001", "X8F", "bank 0xA25 0x80 0x6B 52\n");
            HWM.hwdata row = new HWM.hwdata();
            row.Datatype = HWM.hwdata.LogDataType.Temperature_CPU;
            double seen = 0;
            int ticks = 0;
            // The handler records the count and value passed to Tick; the loop waits up to five
            // seconds for the first tick.
            row.Tick += (count, data, avg, max, min) => { ticks = count; seen = data; };
            row.Start();
            DateTime until = DateTime.Now.AddSeconds(5);
            while (ticks == 0 && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            row.Stop();
            Assert.Equal(1, ticks);
            Assert.Equal(52, seen);
            // A row started on its own has logging off.
            Assert.False(row.LogEnabled);
        }
    }
}
