namespace Hardware_Monitor_v2
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel DataCount;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label txtEC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtBIOS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label txtMB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label txtModel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CPUName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ClearLogMenu;
        private System.Windows.Forms.ToolStripMenuItem ViewLogMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitMenu;
        private System.Windows.Forms.ToolStripMenuItem EditSettingMenu;
        private System.Windows.Forms.ToolStripStatusLabel Duration;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label MBSN;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 設計工具支援所需的方法 - 不要使用程式碼編輯器修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ClearLogMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewLogMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditSettingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.DataCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.Duration = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CPUName = new System.Windows.Forms.Label();
            this.txtEC = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBIOS = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMB = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.MBSN = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearLogMenu,
            this.ViewLogMenu,
            this.EditSettingMenu,
            this.ExitMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // ClearLogMenu
            // 
            this.ClearLogMenu.Name = "ClearLogMenu";
            resources.ApplyResources(this.ClearLogMenu, "ClearLogMenu");
            this.ClearLogMenu.Click += new System.EventHandler(this.ClearLogMenu_Click);
            // 
            // ViewLogMenu
            // 
            this.ViewLogMenu.Name = "ViewLogMenu";
            resources.ApplyResources(this.ViewLogMenu, "ViewLogMenu");
            this.ViewLogMenu.Click += new System.EventHandler(this.ViewLogMenu_Click);
            // 
            // EditSettingMenu
            // 
            this.EditSettingMenu.Name = "EditSettingMenu";
            resources.ApplyResources(this.EditSettingMenu, "EditSettingMenu");
            this.EditSettingMenu.Click += new System.EventHandler(this.EditSettingMenu_Click);
            // 
            // ExitMenu
            // 
            this.ExitMenu.Name = "ExitMenu";
            resources.ApplyResources(this.ExitMenu, "ExitMenu");
            this.ExitMenu.Click += new System.EventHandler(this.ExitMenu_Click);
            // 
            // StatusStrip1
            // 
            resources.ApplyResources(this.StatusStrip1, "StatusStrip1");
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataCount,
            this.Duration});
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.ShowItemToolTips = true;
            this.StatusStrip1.SizingGrip = false;
            // 
            // DataCount
            // 
            resources.ApplyResources(this.DataCount, "DataCount");
            this.DataCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.DataCount.Name = "DataCount";
            // 
            // Duration
            // 
            resources.ApplyResources(this.Duration, "Duration");
            this.Duration.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.Duration.Name = "Duration";
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16.Images.SetKeyName(0, "Blank2");
            this.imageList16.Images.SetKeyName(1, "CPU");
            this.imageList16.Images.SetKeyName(2, "RAM");
            this.imageList16.Images.SetKeyName(3, "Disk Drive");
            this.imageList16.Images.SetKeyName(4, "Network");
            this.imageList16.Images.SetKeyName(5, "System");
            this.imageList16.Images.SetKeyName(6, "OS");
            this.imageList16.Images.SetKeyName(7, "BIOS");
            this.imageList16.Images.SetKeyName(8, "Touch");
            this.imageList16.Images.SetKeyName(9, "FingerPrint");
            this.imageList16.Images.SetKeyName(10, "COM");
            this.imageList16.Images.SetKeyName(11, "USB HUB");
            this.imageList16.Images.SetKeyName(12, "USB");
            this.imageList16.Images.SetKeyName(13, "USB 3.0");
            this.imageList16.Images.SetKeyName(14, "IDE");
            this.imageList16.Images.SetKeyName(15, "VCOM");
            this.imageList16.Images.SetKeyName(16, "ME");
            this.imageList16.Images.SetKeyName(17, "VGA");
            this.imageList16.Images.SetKeyName(18, "Logical Disk");
            this.imageList16.Images.SetKeyName(19, "AHCI");
            this.imageList16.Images.SetKeyName(20, "SCSI");
            this.imageList16.Images.SetKeyName(21, "DMI");
            this.imageList16.Images.SetKeyName(22, "Enclosure");
            this.imageList16.Images.SetKeyName(23, "MB");
            this.imageList16.Images.SetKeyName(24, "Battery");
            this.imageList16.Images.SetKeyName(25, "USB Drive");
            this.imageList16.Images.SetKeyName(26, "CDROM");
            this.imageList16.Images.SetKeyName(27, "NetDrive");
            this.imageList16.Images.SetKeyName(28, "Removable");
            this.imageList16.Images.SetKeyName(29, "FDD");
            this.imageList16.Images.SetKeyName(30, "Partition");
            this.imageList16.Images.SetKeyName(31, "BTH");
            this.imageList16.Images.SetKeyName(32, "PnP");
            this.imageList16.Images.SetKeyName(33, "HID");
            this.imageList16.Images.SetKeyName(34, "PCI");
            this.imageList16.Images.SetKeyName(35, "Storage");
            this.imageList16.Images.SetKeyName(36, "Display");
            this.imageList16.Images.SetKeyName(37, "TV");
            this.imageList16.Images.SetKeyName(38, "Audio");
            this.imageList16.Images.SetKeyName(39, "Software Device");
            this.imageList16.Images.SetKeyName(40, "Other");
            this.imageList16.Images.SetKeyName(41, "MB");
            this.imageList16.Images.SetKeyName(42, "Camera");
            this.imageList16.Images.SetKeyName(43, "AC");
            this.imageList16.Images.SetKeyName(44, "IP");
            this.imageList16.Images.SetKeyName(45, "Keyboard");
            this.imageList16.Images.SetKeyName(46, "USB3");
            this.imageList16.Images.SetKeyName(47, "Printer");
            this.imageList16.Images.SetKeyName(48, "Thermal");
            this.imageList16.Images.SetKeyName(49, "FDC");
            this.imageList16.Images.SetKeyName(50, "Legacy");
            this.imageList16.Images.SetKeyName(51, "ISAPNP");
            this.imageList16.Images.SetKeyName(52, "HUB");
            this.imageList16.Images.SetKeyName(53, "ACPI");
            this.imageList16.Images.SetKeyName(54, "UEFI");
            this.imageList16.Images.SetKeyName(55, "RAMDISK");
            this.imageList16.Images.SetKeyName(56, "USBSTOR");
            this.imageList16.Images.SetKeyName(57, "SD");
            this.imageList16.Images.SetKeyName(58, "RAID");
            this.imageList16.Images.SetKeyName(59, "KB");
            this.imageList16.Images.SetKeyName(60, "Mouse");
            this.imageList16.Images.SetKeyName(61, "Disk");
            this.imageList16.Images.SetKeyName(62, "Media");
            this.imageList16.Images.SetKeyName(63, "VMWARE");
            this.imageList16.Images.SetKeyName(64, "RDP");
            this.imageList16.Images.SetKeyName(65, "NET");
            this.imageList16.Images.SetKeyName(66, "AVG");
            this.imageList16.Images.SetKeyName(67, "ROOT");
            this.imageList16.Images.SetKeyName(68, "USB HUB");
            this.imageList16.Images.SetKeyName(69, "Radio");
            this.imageList16.Images.SetKeyName(70, "Timer");
            this.imageList16.Images.SetKeyName(71, "Print Queue");
            this.imageList16.Images.SetKeyName(72, "Intel");
            this.imageList16.Images.SetKeyName(73, "Toshiba");
            this.imageList16.Images.SetKeyName(74, "LPT");
            this.imageList16.Images.SetKeyName(75, "smart");
            this.imageList16.Images.SetKeyName(76, "OK");
            this.imageList16.Images.SetKeyName(77, "Info");
            this.imageList16.Images.SetKeyName(78, "Power");
            this.imageList16.Images.SetKeyName(79, "CashDrawer");
            this.imageList16.Images.SetKeyName(80, "VFD");
            this.imageList16.Images.SetKeyName(81, "MSR");
            this.imageList16.Images.SetKeyName(82, "Scanner");
            this.imageList16.Images.SetKeyName(83, "iButton");
            this.imageList16.Images.SetKeyName(84, "FAN");
            this.imageList16.Images.SetKeyName(85, "UMB");
            this.imageList16.Images.SetKeyName(86, "Portable Device");
            this.imageList16.Images.SetKeyName(87, "Item");
            this.imageList16.Images.SetKeyName(88, "Item_Blue");
            this.imageList16.Images.SetKeyName(89, "Item_Red");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.MBSN);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CPUName);
            this.groupBox1.Controls.Add(this.txtEC);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtBIOS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtMB);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtModel);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CPUName
            // 
            this.CPUName.BackColor = System.Drawing.SystemColors.HighlightText;
            this.CPUName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.CPUName, "CPUName");
            this.CPUName.Name = "CPUName";
            // 
            // txtEC
            // 
            this.txtEC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtEC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.txtEC, "txtEC");
            this.txtEC.Name = "txtEC";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtBIOS
            // 
            this.txtBIOS.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBIOS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.txtBIOS, "txtBIOS");
            this.txtBIOS.Name = "txtBIOS";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMB
            // 
            this.txtMB.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtMB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.txtMB, "txtMB");
            this.txtMB.Name = "txtMB";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtModel
            // 
            this.txtModel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // timer2
            // 
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // MBSN
            // 
            this.MBSN.BackColor = System.Drawing.SystemColors.HighlightText;
            this.MBSN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.MBSN, "MBSN");
            this.MBSN.Name = "MBSN";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.StatusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
