/*
 * Tests the HWM.hwdata row. Add keeps the running average, maximum, minimum and count, and colours
 * the reading by LimitHigh and LimitLow. Reset restores the starting values, and Digits, Datatype
 * and Unit shape the texts. Part finds a child control by name anywhere below the row and takes
 * the first match.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace HardwareMonitor.Tests
{
    public class HwdataTests
    {
        private static Control Part(HWM.hwdata row, string name)
        {
            return row.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AddKeepsAverageExtremesAndColourByTheLimits()
        {
            HWM.hwdata row = new HWM.hwdata();
            row.Caption = "CPU";
            row.LimitHigh = 50;
            row.LimitLow = 20;
            row.Digits = 1;

            row.Add(40);
            Assert.Equal(Color.Lime, Part(row, "lblData").BackColor);
            row.Add(50);
            Assert.Equal(Color.Lime, Part(row, "lblData").BackColor);
            // The average of 40 and 50 is 45.
            Assert.Equal(45, row.DataAvg);
            // 50 equal to LimitHigh stayed lime, but 50.5 turns red; likewise 20 equal to LimitLow
            // is lime and 19.9 red, so both limits count as inside.
            row.Add(50.5);
            Assert.Equal(Color.Red, Part(row, "lblData").BackColor);
            row.Add(20);
            Assert.Equal(Color.Lime, Part(row, "lblData").BackColor);
            row.Add(19.9);
            Assert.Equal(Color.Red, Part(row, "lblData").BackColor);

            Assert.Equal(50.5, row.DataMax);
            Assert.Equal(19.9, row.DataMin);
            Assert.Equal(5, row.Count);
            // lblData shows the latest reading with one digit, while lblMaximum keeps 50.5.
            Assert.Equal("19.9", Part(row, "lblData").Text);
            Assert.Equal("50.5", Part(row, "lblMaximum").Text);

            row.Reset();
            // After Reset, DataMin starts at 999 and the others at 0, so the first Add sets
            // maximum, minimum and average to that reading.
            Assert.Equal(new double[] { 0, 999, 0, 0 }, new double[] { row.DataMax, row.DataMin, row.DataAvg, row.Count });
            row.Add(30);
            Assert.Equal(new double[] { 30, 30, 30 }, new double[] { row.DataMax, row.DataMin, row.DataAvg });
        }

        [Fact]
        public void DigitsAndUnitShapeTheTexts()
        {
            HWM.hwdata row = new HWM.hwdata();
            row.Datatype = HWM.hwdata.LogDataType.Voltage_12V;
            row.Digits = 2;
            row.Add(12.345);
            // With two digits, 12.345 is shown as 12.35.
            Assert.Equal("12.35", Part(row, "lblData").Text);
            Assert.Equal("12V : 12.35 V (Avg)", Part(row, "groupBox1").Text);
            Assert.Equal("12V Voltage", row.Description);

            // A Digits value of 7 reads back as 3, so three digits is the most kept.
            row.Digits = 7;
            Assert.Equal(3, row.Digits);
            row.Add(12.345);
            Assert.Equal("12.345", Part(row, "lblData").Text);

            // Switching to Fahrenheit changes the unit label and turns the description from
            // Voltage into Temp.; the caption uses 0 digits, so it shows 12.
            row.Digits = 0;
            row.Unit = HWM.hwdata.DataUnit.Fahrenheit;
            Assert.Equal("℉", Part(row, "lblUnit").Text);
            Assert.Equal("12V Temp.", row.Description);
            Assert.Equal("12V : 12 ℉ (Avg)", Part(row, "groupBox1").Text);
        }
    }
}
