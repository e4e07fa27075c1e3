/*
 * Displays one hardware reading as a fixed-size panel. A large value label switches between a
 * normal and an error background color by comparing each reading with LimitLow..LimitHigh, and the
 * group title shows Max, Min and a running average. Readings enter through Add, either called
 * directly or fetched once per 1000 ms timer tick from the ALBEVAN source chosen by Datatype while
 * the timer is enabled. Add updates the shared statistics fields, refreshes the labels through
 * UpdateTitle, then raises Tick. Setting Datatype picks Caption and Unit together, Digits picks
 * the number format for every displayed value, and label wording follows the UI culture read when
 * the control is created.
 */
namespace HWM
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class hwdata : UserControl
    {
        /// <summary>
        /// Signature of the Tick event: the sample count, the value just added, and the statistics
        /// as they stand after that value was included.
        /// </summary>
        public delegate void TickEvent(int count, double data, double avg, double max, double min);

        /// <summary>
        /// Set by the field initializer, so it holds the UI culture of the thread that creates the
        /// control, fixed before the constructor body runs; later culture changes are not seen, and
        /// only "zh-TW" selects the Chinese texts.
        /// </summary>
        private string UI = Thread.CurrentThread.CurrentUICulture.ToString();
        [Browsable(true)]
        private string _Description = "";
        [Browsable(true)]
        private string _Caption = "HM Data";
        private Color _ColorNormal = Color.Lime;
        private Color _ColorError = Color.Red;

        /// <summary>
        /// With the defaults, readings from 0 to 40 inclusive show the normal color.
        /// </summary>
        private double _LimitHigh = 40.0;
        private double _LimitLow;
        /// <summary>
        /// Max starts at 0 and Min at 999 as sentinels, so the first reading above 0 and below 999
        /// replaces both; Reset restores the same values.
        /// </summary>
        private double _DataMax;
        private double _DataMin = 999.0;
        private double _DataAvg;
        private int count;
        /// <summary>
        /// Kept in step with _Digits by the Digits setter and used for the value, average, Max and
        /// Min texts.
        /// </summary>
        private string dataFormat = "{0:#0.##0}";
        private int _Digits = 3;
        /// <summary>
        /// Public and written by the Unit setter; UpdateTitle appends it to the averaged value in
        /// the title.
        /// </summary>
        public string UnitString = "℃";
        private DataUnit _Unit;
        private LogDataType _DataType;
        public hwdata()
        {
            InitializeComponent();
            // UI is already set here because field initializers run first; only the Max and Min
            // row captions are localized at this point.
            switch (this.UI)
            {
                case "zh-TW":
                    this.lblMax.Text = "最高";
                    this.lblMin.Text = "最低";
                    break;
                default:
                    this.lblMax.Text = "Max.";
                    this.lblMin.Text = "Min.";
                    break;
            }
        }

        #region event

        public event TickEvent Tick;

        protected virtual void OnTickEvent(int count, double data, double avg, double max, double min)
        {
            // With no handlers attached the event is skipped; handlers run synchronously inside
            // Add, on the thread that called it.
            if (this.Tick != null)
            {
                this.Tick(count, data, avg, max, min);
            }
        }
        #endregion

        #region 屬性

        /// <summary>
        /// A value set here is overwritten the next time UpdateTitle runs, which happens on every
        /// Add and on Caption, Unit, Digits or Datatype changes, because UpdateTitle rebuilds it
        /// from Caption and Unit.
        /// </summary>
        public string Description
        {
            set { this._Description = value; }
            get { return this._Description; }
        }

        public string Caption
        {
            set
            {
                // The title is rebuilt at once so the new caption shows without waiting for a
                // reading.
                this._Caption = value;
                UpdateTitle();
            }
            get { return this._Caption; }
        }

        public Color ColorNormal
        {
            set { this._ColorNormal = value; }
            get { return this._ColorNormal; }
        }

        public Color ColorError
        {
            set { this._ColorError = value; }
            get { return this._ColorError; }
        }

        public double LimitHigh
        {
            set
            {
                this._LimitHigh = value;
                // The tooltip on the value label always lists both limits, so either setter
                // rewrites it with the current pair.
                this.toolTip1.SetToolTip(this.lblData, string.Format("High : {0}\nLow  : {1}", this._LimitHigh, this._LimitLow));
            }
            get { return this._LimitHigh; }
        }

        public double LimitLow
        {
            set
            {
                this._LimitLow = value;
                this.toolTip1.SetToolTip(this.lblData, string.Format("High : {0}\nLow  : {1}", this._LimitHigh, this._LimitLow));
            }
            get
            {
                return this._LimitLow;
            }
        }

        /// <summary>
        /// Puts the statistics back to their initial sentinels; the labels keep their old text
        /// until the next Add or other call to UpdateTitle.
        /// </summary>
        public void Reset()
        {
            count = 0;
            this._DataMax = 0;
            this._DataMin = 999;
            this._DataAvg = 0;
        }

        /// <summary>
        /// Takes one reading, folds it into the statistics, updates the colored value label and the
        /// title, then raises Tick with the new count.
        /// </summary>
        public void Add(double Data)
        {
            if (Data > this._DataMax)
            {
                this._DataMax = Data;
            }

            if (Data < this._DataMin)
            {
                this._DataMin = Data;
            }

            // An average of exactly 0 counts as not yet seeded, so the reading is copied in first;
            // the halving below then leaves it unchanged.
            if (this._DataAvg == 0)
            {
                this._DataAvg = Data;
            }

            // Each new reading gets the same weight as everything before it combined, rather than
            // forming a count-based mean: readings 10, 20, 30 give 10, then 15, then 22.5.
            this._DataAvg = (this._DataAvg + Data) / 2;
            this.count++;
            this.lblData.Text = string.Format(dataFormat, Data);

            // Both bounds are inclusive: with the defaults, 40 keeps the normal color and 40.1
            // switches to the error color.
            if (Data <= this._LimitHigh && Data >= this._LimitLow)
            {
                this.lblData.BackColor = this._ColorNormal;
            }
            else
            {
                this.lblData.BackColor = this._ColorError;
            }

            // UpdateTitle must run after the statistics change so the title average and the Max
            // and Min boxes include this reading.
            UpdateTitle();
            OnTickEvent(count, Data, _DataAvg, _DataMax, _DataMin);
        }

        public double DataMax { get { return this._DataMax; } }

        public double DataMin { get { return this._DataMin; } }

        public double DataAvg { get { return this._DataAvg; } }

        public int Count { get { return this.count; } }

        public int Digits
        {
            set
            {
                // Values 0 to 3 choose the matching format string for that many decimal places;
                // any other value falls back to the 3-place format and stores 3.
                switch (value)
                {
                    case 0:
                        this._Digits = value;
                        this.dataFormat = "{0:#0}";
                        UpdateTitle();
                        break;
                    case 1:                        
                        this.dataFormat = "{0:#0.0}";
                        this._Digits = value;
                        UpdateTitle();
                        break;
                    case 2:                        
                        this.dataFormat = "{0:#0.#0}";
                        this._Digits = value;
                        UpdateTitle();
                        break;
                    case 3:                        
                        this.dataFormat = "{0:#0.##0}";
                        this._Digits = value;
                        UpdateTitle();
                        break;
                    default:
                        this.dataFormat = "{0:#0.##0}";
                        this._Digits = 3;
                        UpdateTitle();
                        break;
                }
            }
            get { return this._Digits; }
        }


        public DataUnit Unit
        {
            set
            {
                this._Unit = value;
                // Only the displayed symbol changes here, and readings passed to Add are shown as
                // given; unknown values fall back to the Celsius sign.
                switch (this._Unit)
                {
                    case DataUnit.Celsius:
                        this.UnitString = "℃";
                        break;
                    case DataUnit.Fahrenheit:
                        this.UnitString = "℉";
                        break;
                    case DataUnit.Voltage:
                        this.UnitString = "V";
                        break;
                    case DataUnit.Speed:
                        this.UnitString = "RPM";
                        break;
                    case DataUnit.Percentage:
                        this.UnitString = "%";
                        break;
                    default:
                        this.UnitString = "℃";
                        break;
                }

                this.lblUnit.Text = this.UnitString;
                UpdateTitle();
            }

            get
            {
                return this._Unit;
            }
        }

        /// <summary>
        /// Rebuilds the group title from caption, averaged value, unit and an average marker in the
        /// captured UI language. It also regenerates _Description from Caption and Unit, and
        /// refreshes the Max and Min boxes with the current format.
        /// </summary>
        private void UpdateTitle()
        {
            switch (this.UI)
            {
                case "zh-TW":
                    this.groupBox1.Text = Caption + " : " + string.Format(this.dataFormat, this._DataAvg) + " " + this.UnitString + " (平均)";
                    switch (this._Unit)
                    {
                        case DataUnit.Celsius:
                        case DataUnit.Fahrenheit:
                            this._Description = Caption + " 溫度";
                            break;
                        case DataUnit.Voltage:
                            this._Description = Caption + " 電壓";
                            break;
                        case DataUnit.Speed:
                            this._Description = Caption + " 轉速";
                            break;
                        case DataUnit.Percentage:
                            this._Description = Caption + " 百分比";
                            break;
                        default:
                            this._Description = Caption + " 溫度";
                            break;
                    }
                    break;
                default:
                    this.groupBox1.Text = Caption + " : " + string.Format(this.dataFormat, this._DataAvg) + " " + this.UnitString + " (Avg)";
                    switch (this._Unit)
                    {
                        case DataUnit.Celsius:
                        case DataUnit.Fahrenheit:
                            this._Description = Caption + " Temp.";
                            break;
                        case DataUnit.Voltage:
                            this._Description = Caption + " Voltage";
                            break;
                        case DataUnit.Speed:
                            this._Description = Caption + " RPM";
                            break;
                        case DataUnit.Percentage:
                            this._Description = Caption + " %";
                            break;
                        default:
                            this._Description = Caption + " Temp.";
                            break;
                    }
                    break;
            }
            this.lblMaximum.Text = string.Format(this.dataFormat, this._DataMax);
            this.lblMinimum.Text = string.Format(this.dataFormat, this._DataMin);
        }

        public LogDataType Datatype
        {
            set
            {
                this._DataType = value;
                // Each case sets Caption and Unit through their setters, each of which already
                // calls UpdateTitle; values with no case fall back to the CPU temperature
                // settings.
                switch (this._DataType)
                {
                    case LogDataType.Temperature_CPU:
                        Caption = "CPU";
                        Unit = DataUnit.Celsius;
                        break;
                    case LogDataType.Temperature_CPU_Core:
                        Caption = "CPU Core";
                        Unit = DataUnit.Celsius;
                        break;
                    case LogDataType.Temperature_SYS:
                        Caption = "SYS";
                        Unit = DataUnit.Celsius;
                        break;
                    case LogDataType.Temperature_Disk:
                        Caption = "DISK";
                        Unit = DataUnit.Celsius;
                        break;
                    case LogDataType.Voltage_Core:
                        Caption = "VCore";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_5V:
                        Caption = "5V";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_12V:
                        Caption = "12V";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_3_3V:
                        Caption = "3.3V";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_1_3_8V:
                        Caption = "1.38V";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_3_3V_BAT:
                        Caption = "3.3V Battery";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_DIMM:
                        Caption = "DIMM";
                        Unit = DataUnit.Voltage;
                        break;
                    case LogDataType.Voltage_BAT:
                        Caption = "Battery";
                        Unit = DataUnit.Voltage;
                        break;
                    // Percentage has no source in timer1_Tick, so its readings must be supplied by
                    // calling Add directly.
                    case LogDataType.Percentage:
                        Caption = "CPU %";
                        Unit = DataUnit.Percentage;
                        break;
                    default:
                        Caption = "CPU";
                        Unit = DataUnit.Celsius;
                        break;
                }
                UpdateTitle();
            }
            get
            {
                return this._DataType;
            }
        }
        #endregion

        /// <summary>
        /// Runs on each tick while the timer is enabled, fetches one reading for the current
        /// Datatype from ALBEVAN and passes it to Add; a type without a case, such as Percentage,
        /// does nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (this._DataType)
            {
                case LogDataType.Temperature_CPU:
                    this.Add(ALBEVAN.Temperature.CPU());
                    break;
                case LogDataType.Temperature_CPU_Core:
                    this.Add(ALBEVAN.Temperature.CPUCore());
                    break;
                case LogDataType.Temperature_SYS:
                    this.Add(ALBEVAN.Temperature.SYS());
                    break;
                case LogDataType.Temperature_Disk:
                    // Uses the first element of the returned sequence.
                    this.Add(ALBEVAN.Temperature.DISK()[0]);
                    break;
                case LogDataType.Voltage_Core:
                    this.Add(ALBEVAN.Voltage.VCore());
                    break;
                case LogDataType.Voltage_5V:
                    this.Add(ALBEVAN.Voltage.V5());
                    break;
                case LogDataType.Voltage_12V:
                    this.Add(ALBEVAN.Voltage.V12());
                    break;
                case LogDataType.Voltage_3_3V:
                    this.Add(ALBEVAN.Voltage.V33());
                    break;
                case LogDataType.Voltage_1_3_8V:
                    this.Add(ALBEVAN.Voltage.V138());
                    break;
                case LogDataType.Voltage_3_3V_BAT:
                    this.Add(ALBEVAN.Voltage.V33BAT());
                    break;
                case LogDataType.Voltage_DIMM:
                    this.Add(ALBEVAN.Voltage.DIMM());
                    break;
                case LogDataType.Voltage_BAT:
                    this.Add(ALBEVAN.Voltage.BAT());
                    break;
            }
        }

        /// <summary>
        /// LogEnabled, Start and Stop all toggle the same timer, so reading LogEnabled reflects
        /// earlier Start and Stop calls.
        /// </summary>
        public bool LogEnabled
        {
            set { this.timer1.Enabled = value; }
            get { return this.timer1.Enabled; }
        }

        public void Start()
        {
            this.timer1.Enabled = true;
        }

        public void Stop()
        {
            this.timer1.Enabled = false;
        }

        /// <summary>
        /// The explicit numbers fix each member's integer form, so casts to and from int stay
        /// stable if members are reordered.
        /// </summary>
        public enum LogDataType : int
        {
            Temperature_CPU = 0,
            Temperature_CPU_Core = 1,
            Temperature_SYS = 2,
            Temperature_Disk = 3,
            Voltage_Core = 4,
            Voltage_5V = 5,
            Voltage_12V = 6,
            Voltage_3_3V = 7,
            Voltage_1_3_8V = 8,
            Voltage_3_3V_BAT = 9,
            Voltage_DIMM = 10,
            Voltage_BAT = 11,
            Percentage = 12
        }

        public enum DataUnit : int
        {
            Celsius = 0,
            Fahrenheit = 1,
            Voltage = 2,
            Speed = 3,
            Percentage = 4
        }
    }
}
