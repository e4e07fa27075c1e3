namespace HWM
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class hwdata
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label lblMinimum;

        private Label lblMaximum;

        private Label lblData;

        private Label lblUnit;

        private Label lblMax;

        private Label lblMin;

        private Timer timer1;

        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.lblMin = new Label();
            this.lblMax = new Label();
            this.lblMinimum = new Label();
            this.lblMaximum = new Label();
            this.lblData = new Label();
            this.lblUnit = new Label();
            this.timer1 = new Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMin);
            this.groupBox1.Controls.Add(this.lblMax);
            this.groupBox1.Controls.Add(this.lblMinimum);
            this.groupBox1.Controls.Add(this.lblMaximum);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(210, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HW Data";
            // 
            // lblMin
            // 
            this.lblMin.Location = new Point(118, 32);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new Size(35, 18);
            this.lblMin.TabIndex = 7;
            this.lblMin.Text = "Min";
            // 
            // lblMax
            // 
            this.lblMax.Location = new Point(118, 14);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new Size(35, 18);
            this.lblMax.TabIndex = 5;
            this.lblMax.Text = "Max";
            // 
            // lblMinimum
            // 
            this.lblMinimum.BorderStyle = BorderStyle.FixedSingle;
            this.lblMinimum.Location = new Point(158, 32);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new Size(45, 15);
            this.lblMinimum.TabIndex = 4;
            this.lblMinimum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMaximum
            // 
            this.lblMaximum.BorderStyle = BorderStyle.FixedSingle;
            this.lblMaximum.Location = new Point(158, 14);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new Size(45, 15);
            this.lblMaximum.TabIndex = 2;
            this.lblMaximum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblData
            // 
            this.lblData.BackColor = Color.Lime;
            this.lblData.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblData.Location = new Point(8, 18);
            this.lblData.Name = "lblData";
            this.lblData.Size = new Size(80, 25);
            this.lblData.TabIndex = 1;
            this.lblData.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new Point(88, 20);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(25, 20);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "℃";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // hwdata
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new Size(210, 54);
            this.MinimumSize = new Size(210, 54);
            this.Name = "hwdata";
            this.Size = new Size(210, 54);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
