using System;
using System.Windows.Forms;
using Belraren.view.utils;

namespace Belraren.view
{
    partial class SerialForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialForm));
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.textBoxGcode = new System.Windows.Forms.TextBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonCancelUpload = new System.Windows.Forms.Button();
            this.groupBoxMove = new System.Windows.Forms.GroupBox();
            this.labelZDiff = new System.Windows.Forms.Label();
            this.labelMoveDist = new System.Windows.Forms.Label();
            this.buttonHomeAll = new System.Windows.Forms.Button();
            this.buttonHomeXY = new System.Windows.Forms.Button();
            this.buttonHomeZ = new System.Windows.Forms.Button();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.buttonResume = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelTempT1Value = new System.Windows.Forms.Label();
            this.labelTempBedValue = new System.Windows.Forms.Label();
            this.labelTempT0Value = new System.Windows.Forms.Label();
            this.labelStatusValue = new System.Windows.Forms.Label();
            this.labelTempBed = new System.Windows.Forms.Label();
            this.labelTempT1 = new System.Windows.Forms.Label();
            this.labelTempT0 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.labelPort = new System.Windows.Forms.Label();
            this.buttonRefreshPort = new System.Windows.Forms.Button();
            this.labelCustomGcode = new System.Windows.Forms.Label();
            this.checkBoxAutoScroll = new System.Windows.Forms.CheckBox();
            this.groupBoxUpload = new System.Windows.Forms.GroupBox();
            this.labelFileSendState = new System.Windows.Forms.Label();
            this.arrowButtonXPlus = new Belraren.view.utils.ArrowButton();
            this.arrowButtonXMinus = new Belraren.view.utils.ArrowButton();
            this.arrowButtonZPlus = new Belraren.view.utils.ArrowButton();
            this.arrowButtonZMinus = new Belraren.view.utils.ArrowButton();
            this.arrowButtonYPlus = new Belraren.view.utils.ArrowButton();
            this.arrowButtonYMinus = new Belraren.view.utils.ArrowButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.logBox1 = new Belraren.view.LogBoxConnection();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxReboot = new System.Windows.Forms.CheckBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.groupFirmware = new System.Windows.Forms.GroupBox();
            this.labelFirmwareCheckStatus = new System.Windows.Forms.Label();
            this.buttonFirmwareCheck = new System.Windows.Forms.Button();
            this.groupBoxMove.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxUpload.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(8, 24);
            this.comboBoxPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(151, 25);
            this.comboBoxPort.TabIndex = 0;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.Location = new System.Drawing.Point(232, 24);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(146, 28);
            this.buttonConnect.TabIndex = 1;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Location = new System.Drawing.Point(232, 52);
            this.buttonDisconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(146, 28);
            this.buttonDisconnect.TabIndex = 13;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // textBoxGcode
            // 
            this.textBoxGcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGcode.Enabled = false;
            this.textBoxGcode.Location = new System.Drawing.Point(8, 33);
            this.textBoxGcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxGcode.Name = "textBoxGcode";
            this.textBoxGcode.Size = new System.Drawing.Size(241, 23);
            this.textBoxGcode.TabIndex = 16;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Enabled = false;
            this.buttonPrint.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonPrint.Location = new System.Drawing.Point(6, 12);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(154, 28);
            this.buttonPrint.TabIndex = 17;
            this.buttonPrint.Text = "Upload And Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancelUpload
            // 
            this.buttonCancelUpload.Location = new System.Drawing.Point(183, 12);
            this.buttonCancelUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancelUpload.Name = "buttonCancelUpload";
            this.buttonCancelUpload.Size = new System.Drawing.Size(136, 28);
            this.buttonCancelUpload.TabIndex = 18;
            this.buttonCancelUpload.Text = "Cancel Upload";
            this.buttonCancelUpload.UseVisualStyleBackColor = true;
            this.buttonCancelUpload.Visible = false;
            this.buttonCancelUpload.Click += new System.EventHandler(this.buttonCancelUpload_Click);
            // 
            // groupBoxMove
            // 
            this.groupBoxMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMove.Controls.Add(this.labelZDiff);
            this.groupBoxMove.Controls.Add(this.labelMoveDist);
            this.groupBoxMove.Controls.Add(this.buttonHomeAll);
            this.groupBoxMove.Controls.Add(this.arrowButtonXPlus);
            this.groupBoxMove.Controls.Add(this.arrowButtonXMinus);
            this.groupBoxMove.Controls.Add(this.arrowButtonZPlus);
            this.groupBoxMove.Controls.Add(this.arrowButtonZMinus);
            this.groupBoxMove.Controls.Add(this.arrowButtonYPlus);
            this.groupBoxMove.Controls.Add(this.arrowButtonYMinus);
            this.groupBoxMove.Controls.Add(this.buttonHomeXY);
            this.groupBoxMove.Controls.Add(this.buttonHomeZ);
            this.groupBoxMove.Controls.Add(this.labelZ);
            this.groupBoxMove.Controls.Add(this.labelY);
            this.groupBoxMove.Controls.Add(this.labelX);
            this.groupBoxMove.Enabled = false;
            this.groupBoxMove.Location = new System.Drawing.Point(402, 135);
            this.groupBoxMove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMove.Name = "groupBoxMove";
            this.groupBoxMove.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMove.Size = new System.Drawing.Size(406, 246);
            this.groupBoxMove.TabIndex = 66;
            this.groupBoxMove.TabStop = false;
            // 
            // labelZDiff
            // 
            this.labelZDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZDiff.ForeColor = System.Drawing.Color.DimGray;
            this.labelZDiff.Location = new System.Drawing.Point(298, 106);
            this.labelZDiff.Name = "labelZDiff";
            this.labelZDiff.Size = new System.Drawing.Size(75, 21);
            this.labelZDiff.TabIndex = 79;
            this.labelZDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMoveDist
            // 
            this.labelMoveDist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMoveDist.ForeColor = System.Drawing.Color.DimGray;
            this.labelMoveDist.Location = new System.Drawing.Point(105, 105);
            this.labelMoveDist.Name = "labelMoveDist";
            this.labelMoveDist.Size = new System.Drawing.Size(80, 21);
            this.labelMoveDist.TabIndex = 78;
            this.labelMoveDist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonHomeAll
            // 
            this.buttonHomeAll.FlatAppearance.BorderSize = 0;
            this.buttonHomeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonHomeAll.Image")));
            this.buttonHomeAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHomeAll.Location = new System.Drawing.Point(186, 177);
            this.buttonHomeAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHomeAll.Name = "buttonHomeAll";
            this.buttonHomeAll.Size = new System.Drawing.Size(78, 51);
            this.buttonHomeAll.TabIndex = 77;
            this.buttonHomeAll.Text = "All";
            this.buttonHomeAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHomeAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHomeAll.UseVisualStyleBackColor = true;
            this.buttonHomeAll.Click += new System.EventHandler(this.buttonHomeAll_Click);
            // 
            // buttonHomeXY
            // 
            this.buttonHomeXY.FlatAppearance.BorderSize = 0;
            this.buttonHomeXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeXY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeXY.Image = ((System.Drawing.Image)(resources.GetObject("buttonHomeXY.Image")));
            this.buttonHomeXY.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHomeXY.Location = new System.Drawing.Point(105, 120);
            this.buttonHomeXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHomeXY.Name = "buttonHomeXY";
            this.buttonHomeXY.Size = new System.Drawing.Size(80, 45);
            this.buttonHomeXY.TabIndex = 66;
            this.buttonHomeXY.Text = "XY";
            this.buttonHomeXY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHomeXY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHomeXY.UseVisualStyleBackColor = true;
            this.buttonHomeXY.Click += new System.EventHandler(this.buttonHomeXY_Click);
            // 
            // buttonHomeZ
            // 
            this.buttonHomeZ.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHomeZ.FlatAppearance.BorderSize = 0;
            this.buttonHomeZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHomeZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHomeZ.Image = ((System.Drawing.Image)(resources.GetObject("buttonHomeZ.Image")));
            this.buttonHomeZ.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonHomeZ.Location = new System.Drawing.Point(301, 124);
            this.buttonHomeZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHomeZ.Name = "buttonHomeZ";
            this.buttonHomeZ.Size = new System.Drawing.Size(58, 41);
            this.buttonHomeZ.TabIndex = 67;
            this.buttonHomeZ.Text = "Z";
            this.buttonHomeZ.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonHomeZ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHomeZ.UseVisualStyleBackColor = false;
            this.buttonHomeZ.Click += new System.EventHandler(this.buttonHomeZ_Click);
            // 
            // labelZ
            // 
            this.labelZ.AutoSize = true;
            this.labelZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZ.ForeColor = System.Drawing.Color.DimGray;
            this.labelZ.Location = new System.Drawing.Point(306, 11);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(45, 17);
            this.labelZ.TabIndex = 70;
            this.labelZ.Text = "Z=0.0";
            this.labelZ.Visible = false;
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelY.ForeColor = System.Drawing.Color.DimGray;
            this.labelY.Location = new System.Drawing.Point(113, 9);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(45, 17);
            this.labelY.TabIndex = 69;
            this.labelY.Text = "Y=0.0";
            this.labelY.Visible = false;
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX.ForeColor = System.Drawing.Color.DimGray;
            this.labelX.Location = new System.Drawing.Point(192, 98);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(45, 17);
            this.labelX.TabIndex = 68;
            this.labelX.Text = "X=0.0";
            this.labelX.Visible = false;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStatus.Controls.Add(this.buttonResume);
            this.groupBoxStatus.Controls.Add(this.buttonStop);
            this.groupBoxStatus.Controls.Add(this.labelTempT1Value);
            this.groupBoxStatus.Controls.Add(this.labelTempBedValue);
            this.groupBoxStatus.Controls.Add(this.labelTempT0Value);
            this.groupBoxStatus.Controls.Add(this.labelStatusValue);
            this.groupBoxStatus.Controls.Add(this.labelTempBed);
            this.groupBoxStatus.Controls.Add(this.labelTempT1);
            this.groupBoxStatus.Controls.Add(this.labelTempT0);
            this.groupBoxStatus.Controls.Add(this.labelStatus);
            this.groupBoxStatus.Location = new System.Drawing.Point(402, 0);
            this.groupBoxStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxStatus.Size = new System.Drawing.Size(406, 137);
            this.groupBoxStatus.TabIndex = 67;
            this.groupBoxStatus.TabStop = false;
            // 
            // buttonResume
            // 
            this.buttonResume.Location = new System.Drawing.Point(245, 97);
            this.buttonResume.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonResume.Name = "buttonResume";
            this.buttonResume.Size = new System.Drawing.Size(128, 28);
            this.buttonResume.TabIndex = 12;
            this.buttonResume.Text = "Resume";
            this.buttonResume.UseVisualStyleBackColor = true;
            this.buttonResume.Visible = false;
            this.buttonResume.Click += new System.EventHandler(this.buttonResume_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(109, 97);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(128, 28);
            this.buttonStop.TabIndex = 11;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // labelTempT1Value
            // 
            this.labelTempT1Value.AutoSize = true;
            this.labelTempT1Value.Location = new System.Drawing.Point(160, 69);
            this.labelTempT1Value.Name = "labelTempT1Value";
            this.labelTempT1Value.Size = new System.Drawing.Size(13, 17);
            this.labelTempT1Value.TabIndex = 7;
            this.labelTempT1Value.Text = "-";
            // 
            // labelTempBedValue
            // 
            this.labelTempBedValue.AutoSize = true;
            this.labelTempBedValue.Location = new System.Drawing.Point(312, 69);
            this.labelTempBedValue.Name = "labelTempBedValue";
            this.labelTempBedValue.Size = new System.Drawing.Size(13, 17);
            this.labelTempBedValue.TabIndex = 6;
            this.labelTempBedValue.Text = "-";
            // 
            // labelTempT0Value
            // 
            this.labelTempT0Value.AutoSize = true;
            this.labelTempT0Value.Location = new System.Drawing.Point(13, 69);
            this.labelTempT0Value.Name = "labelTempT0Value";
            this.labelTempT0Value.Size = new System.Drawing.Size(13, 17);
            this.labelTempT0Value.TabIndex = 5;
            this.labelTempT0Value.Text = "-";
            // 
            // labelStatusValue
            // 
            this.labelStatusValue.AutoSize = true;
            this.labelStatusValue.Location = new System.Drawing.Point(13, 30);
            this.labelStatusValue.Name = "labelStatusValue";
            this.labelStatusValue.Size = new System.Drawing.Size(13, 17);
            this.labelStatusValue.TabIndex = 4;
            this.labelStatusValue.Text = "-";
            // 
            // labelTempBed
            // 
            this.labelTempBed.AutoSize = true;
            this.labelTempBed.Location = new System.Drawing.Point(307, 52);
            this.labelTempBed.Name = "labelTempBed";
            this.labelTempBed.Size = new System.Drawing.Size(34, 17);
            this.labelTempBed.TabIndex = 3;
            this.labelTempBed.Text = "Bed:";
            this.labelTempBed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTempT1
            // 
            this.labelTempT1.AutoSize = true;
            this.labelTempT1.Location = new System.Drawing.Point(156, 52);
            this.labelTempT1.Name = "labelTempT1";
            this.labelTempT1.Size = new System.Drawing.Size(32, 17);
            this.labelTempT1.TabIndex = 2;
            this.labelTempT1.Text = "Left:";
            this.labelTempT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTempT0
            // 
            this.labelTempT0.AutoSize = true;
            this.labelTempT0.Location = new System.Drawing.Point(7, 52);
            this.labelTempT0.Name = "labelTempT0";
            this.labelTempT0.Size = new System.Drawing.Size(41, 17);
            this.labelTempT0.TabIndex = 1;
            this.labelTempT0.Text = "Right:";
            this.labelTempT0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(7, 13);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(46, 17);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "Status:";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Enabled = false;
            this.buttonSend.Location = new System.Drawing.Point(277, 33);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(87, 33);
            this.buttonSend.TabIndex = 69;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(6, 48);
            this.progressBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(352, 20);
            this.progressBar2.TabIndex = 70;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(8, 6);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(32, 17);
            this.labelPort.TabIndex = 71;
            this.labelPort.Text = "Port";
            // 
            // buttonRefreshPort
            // 
            this.buttonRefreshPort.Location = new System.Drawing.Point(7, 52);
            this.buttonRefreshPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonRefreshPort.Name = "buttonRefreshPort";
            this.buttonRefreshPort.Size = new System.Drawing.Size(152, 28);
            this.buttonRefreshPort.TabIndex = 72;
            this.buttonRefreshPort.Text = "Refresh";
            this.buttonRefreshPort.UseVisualStyleBackColor = true;
            this.buttonRefreshPort.Click += new System.EventHandler(this.buttonRefreshPort_Click);
            // 
            // labelCustomGcode
            // 
            this.labelCustomGcode.AutoSize = true;
            this.labelCustomGcode.Location = new System.Drawing.Point(9, 11);
            this.labelCustomGcode.Name = "labelCustomGcode";
            this.labelCustomGcode.Size = new System.Drawing.Size(94, 17);
            this.labelCustomGcode.TabIndex = 73;
            this.labelCustomGcode.Text = "Custom Gcode";
            // 
            // checkBoxAutoScroll
            // 
            this.checkBoxAutoScroll.AutoSize = true;
            this.checkBoxAutoScroll.Checked = true;
            this.checkBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScroll.Location = new System.Drawing.Point(6, 199);
            this.checkBoxAutoScroll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxAutoScroll.Name = "checkBoxAutoScroll";
            this.checkBoxAutoScroll.Size = new System.Drawing.Size(90, 21);
            this.checkBoxAutoScroll.TabIndex = 74;
            this.checkBoxAutoScroll.Text = "Auto Scroll";
            this.checkBoxAutoScroll.UseVisualStyleBackColor = true;
            this.checkBoxAutoScroll.CheckedChanged += new System.EventHandler(this.checkBoxAutoScroll_CheckedChanged);
            // 
            // groupBoxUpload
            // 
            this.groupBoxUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxUpload.Controls.Add(this.labelFileSendState);
            this.groupBoxUpload.Controls.Add(this.progressBar2);
            this.groupBoxUpload.Controls.Add(this.buttonCancelUpload);
            this.groupBoxUpload.Controls.Add(this.buttonPrint);
            this.groupBoxUpload.Location = new System.Drawing.Point(3, 370);
            this.groupBoxUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxUpload.Name = "groupBoxUpload";
            this.groupBoxUpload.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxUpload.Size = new System.Drawing.Size(393, 100);
            this.groupBoxUpload.TabIndex = 75;
            this.groupBoxUpload.TabStop = false;
            // 
            // labelFileSendState
            // 
            this.labelFileSendState.AutoSize = true;
            this.labelFileSendState.Location = new System.Drawing.Point(9, 73);
            this.labelFileSendState.Name = "labelFileSendState";
            this.labelFileSendState.Size = new System.Drawing.Size(43, 17);
            this.labelFileSendState.TabIndex = 71;
            this.labelFileSendState.Text = "label2";
            this.labelFileSendState.Visible = false;
            // 
            // arrowButtonXPlus
            // 
            this.arrowButtonXPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonXPlus.ArrowHeadWidth = 25;
            this.arrowButtonXPlus.Clicked = false;
            this.arrowButtonXPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonXPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonXPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonXPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonXPlus.Location = new System.Drawing.Point(186, 119);
            this.arrowButtonXPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonXPlus.Name = "arrowButtonXPlus";
            this.arrowButtonXPlus.PossibleValues = "0.1;1;10;100";
            this.arrowButtonXPlus.Rotation = 0;
            this.arrowButtonXPlus.Size = new System.Drawing.Size(80, 50);
            this.arrowButtonXPlus.TabIndex = 71;
            this.arrowButtonXPlus.TabStop = false;
            this.arrowButtonXPlus.Text = "arrowButton1";
            this.arrowButtonXPlus.Title = "+X";
            this.arrowButtonXPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonXPlus.UseVisualStyleBackColor = true;
            this.arrowButtonXPlus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.XY_arrowValueChanged);
            this.arrowButtonXPlus.Click += new System.EventHandler(this.arrowButtonXPlus_Click);
            // 
            // arrowButtonXMinus
            // 
            this.arrowButtonXMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonXMinus.ArrowHeadWidth = 25;
            this.arrowButtonXMinus.Clicked = false;
            this.arrowButtonXMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonXMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonXMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonXMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonXMinus.Location = new System.Drawing.Point(10, 121);
            this.arrowButtonXMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonXMinus.Name = "arrowButtonXMinus";
            this.arrowButtonXMinus.PossibleValues = "0.1;1;10;100";
            this.arrowButtonXMinus.Rotation = 180;
            this.arrowButtonXMinus.Size = new System.Drawing.Size(80, 50);
            this.arrowButtonXMinus.TabIndex = 72;
            this.arrowButtonXMinus.TabStop = false;
            this.arrowButtonXMinus.Text = "arrowButton1";
            this.arrowButtonXMinus.Title = "-X";
            this.arrowButtonXMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonXMinus.UseVisualStyleBackColor = true;
            this.arrowButtonXMinus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.XY_arrowValueChanged);
            this.arrowButtonXMinus.Click += new System.EventHandler(this.arrowButtonXMinus_Click);
            // 
            // arrowButtonZPlus
            // 
            this.arrowButtonZPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonZPlus.ArrowHeadWidth = 25;
            this.arrowButtonZPlus.Clicked = false;
            this.arrowButtonZPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonZPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonZPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonZPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonZPlus.Location = new System.Drawing.Point(301, 31);
            this.arrowButtonZPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonZPlus.Name = "arrowButtonZPlus";
            this.arrowButtonZPlus.PossibleValues = "0.1;1;10;50";
            this.arrowButtonZPlus.Rotation = 270;
            this.arrowButtonZPlus.Size = new System.Drawing.Size(50, 70);
            this.arrowButtonZPlus.TabIndex = 73;
            this.arrowButtonZPlus.TabStop = false;
            this.arrowButtonZPlus.Text = "arrowButton1";
            this.arrowButtonZPlus.Title = "+Z";
            this.arrowButtonZPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonZPlus.UseVisualStyleBackColor = true;
            this.arrowButtonZPlus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.Z_arrowValueChanged);
            this.arrowButtonZPlus.Click += new System.EventHandler(this.arrowButtonZPlus_Click);
            // 
            // arrowButtonZMinus
            // 
            this.arrowButtonZMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonZMinus.ArrowHeadWidth = 25;
            this.arrowButtonZMinus.Clicked = false;
            this.arrowButtonZMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonZMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonZMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonZMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonZMinus.Location = new System.Drawing.Point(301, 171);
            this.arrowButtonZMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonZMinus.Name = "arrowButtonZMinus";
            this.arrowButtonZMinus.PossibleValues = "0.1;1;10;50";
            this.arrowButtonZMinus.Rotation = 90;
            this.arrowButtonZMinus.Size = new System.Drawing.Size(50, 70);
            this.arrowButtonZMinus.TabIndex = 74;
            this.arrowButtonZMinus.TabStop = false;
            this.arrowButtonZMinus.Text = "arrowButton1";
            this.arrowButtonZMinus.Title = "-Z";
            this.arrowButtonZMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonZMinus.UseVisualStyleBackColor = true;
            this.arrowButtonZMinus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.Z_arrowValueChanged);
            this.arrowButtonZMinus.Click += new System.EventHandler(this.arrowButtonZMinus_Click);
            // 
            // arrowButtonYPlus
            // 
            this.arrowButtonYPlus.ArrowBaseHeight = 0.6F;
            this.arrowButtonYPlus.ArrowHeadWidth = 25;
            this.arrowButtonYPlus.Clicked = false;
            this.arrowButtonYPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonYPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonYPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonYPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonYPlus.Location = new System.Drawing.Point(108, 28);
            this.arrowButtonYPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonYPlus.Name = "arrowButtonYPlus";
            this.arrowButtonYPlus.PossibleValues = "0.1;1;10;100";
            this.arrowButtonYPlus.Rotation = 270;
            this.arrowButtonYPlus.Size = new System.Drawing.Size(50, 75);
            this.arrowButtonYPlus.TabIndex = 75;
            this.arrowButtonYPlus.TabStop = false;
            this.arrowButtonYPlus.Text = "arrowButton1";
            this.arrowButtonYPlus.Title = "+Y";
            this.arrowButtonYPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonYPlus.UseVisualStyleBackColor = true;
            this.arrowButtonYPlus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.XY_arrowValueChanged);
            this.arrowButtonYPlus.Click += new System.EventHandler(this.arrowButtonYPlus_Click);
            // 
            // arrowButtonYMinus
            // 
            this.arrowButtonYMinus.ArrowBaseHeight = 0.6F;
            this.arrowButtonYMinus.ArrowHeadWidth = 25;
            this.arrowButtonYMinus.Clicked = false;
            this.arrowButtonYMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.arrowButtonYMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.arrowButtonYMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.arrowButtonYMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.arrowButtonYMinus.Location = new System.Drawing.Point(105, 166);
            this.arrowButtonYMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrowButtonYMinus.Name = "arrowButtonYMinus";
            this.arrowButtonYMinus.PossibleValues = "0.1;1;10;100";
            this.arrowButtonYMinus.Rotation = 90;
            this.arrowButtonYMinus.Size = new System.Drawing.Size(50, 75);
            this.arrowButtonYMinus.TabIndex = 76;
            this.arrowButtonYMinus.TabStop = false;
            this.arrowButtonYMinus.Text = "arrowButton1";
            this.arrowButtonYMinus.Title = "-Y";
            this.arrowButtonYMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arrowButtonYMinus.UseVisualStyleBackColor = true;
            this.arrowButtonYMinus.arrowValueChanged += new Belraren.view.utils.ArrowValueChanged(this.XY_arrowValueChanged);
            this.arrowButtonYMinus.Click += new System.EventHandler(this.arrowButtonYMinus_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.logBox1);
            this.groupBox1.Controls.Add(this.checkBoxAutoScroll);
            this.groupBox1.Controls.Add(this.labelCustomGcode);
            this.groupBox1.Controls.Add(this.buttonSend);
            this.groupBox1.Controls.Add(this.textBoxGcode);
            this.groupBox1.Location = new System.Drawing.Point(3, 135);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(393, 234);
            this.groupBox1.TabIndex = 77;
            this.groupBox1.TabStop = false;
            // 
            // logBox1
            // 
            this.logBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logBox1.Location = new System.Drawing.Point(7, 78);
            this.logBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.logBox1.Name = "logBox1";
            this.logBox1.Size = new System.Drawing.Size(362, 113);
            this.logBox1.TabIndex = 76;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBoxReboot);
            this.groupBox2.Controls.Add(this.labelBaud);
            this.groupBox2.Controls.Add(this.comboBoxBaud);
            this.groupBox2.Controls.Add(this.buttonRefreshPort);
            this.groupBox2.Controls.Add(this.labelPort);
            this.groupBox2.Controls.Add(this.buttonDisconnect);
            this.groupBox2.Controls.Add(this.buttonConnect);
            this.groupBox2.Controls.Add(this.comboBoxPort);
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(393, 137);
            this.groupBox2.TabIndex = 78;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxReboot
            // 
            this.checkBoxReboot.AutoSize = true;
            this.checkBoxReboot.Checked = true;
            this.checkBoxReboot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxReboot.Location = new System.Drawing.Point(166, 104);
            this.checkBoxReboot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxReboot.Name = "checkBoxReboot";
            this.checkBoxReboot.Size = new System.Drawing.Size(103, 21);
            this.checkBoxReboot.TabIndex = 75;
            this.checkBoxReboot.Text = "Force reboot";
            this.checkBoxReboot.UseVisualStyleBackColor = true;
            this.checkBoxReboot.CheckedChanged += new System.EventHandler(this.checkBoxDtr_CheckedChanged);
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(10, 83);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(38, 17);
            this.labelBaud.TabIndex = 74;
            this.labelBaud.Text = "Baud";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Items.AddRange(new object[] {
            "57600",
            "115200",
            "1000000"});
            this.comboBoxBaud.Location = new System.Drawing.Point(9, 100);
            this.comboBoxBaud.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(151, 25);
            this.comboBoxBaud.TabIndex = 73;
            this.comboBoxBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaud_SelectedIndexChanged);
            // 
            // groupFirmware
            // 
            this.groupFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupFirmware.Controls.Add(this.labelFirmwareCheckStatus);
            this.groupFirmware.Controls.Add(this.buttonFirmwareCheck);
            this.groupFirmware.Location = new System.Drawing.Point(402, 382);
            this.groupFirmware.Margin = new System.Windows.Forms.Padding(0);
            this.groupFirmware.Name = "groupFirmware";
            this.groupFirmware.Padding = new System.Windows.Forms.Padding(0);
            this.groupFirmware.Size = new System.Drawing.Size(406, 88);
            this.groupFirmware.TabIndex = 0;
            this.groupFirmware.TabStop = false;
            // 
            // labelFirmwareCheckStatus
            // 
            this.labelFirmwareCheckStatus.AutoSize = true;
            this.labelFirmwareCheckStatus.ForeColor = System.Drawing.Color.Black;
            this.labelFirmwareCheckStatus.Location = new System.Drawing.Point(14, 57);
            this.labelFirmwareCheckStatus.Name = "labelFirmwareCheckStatus";
            this.labelFirmwareCheckStatus.Size = new System.Drawing.Size(43, 17);
            this.labelFirmwareCheckStatus.TabIndex = 1;
            this.labelFirmwareCheckStatus.Text = "label1";
            this.labelFirmwareCheckStatus.Visible = false;
            // 
            // buttonFirmwareCheck
            // 
            this.buttonFirmwareCheck.Enabled = false;
            this.buttonFirmwareCheck.Location = new System.Drawing.Point(8, 16);
            this.buttonFirmwareCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonFirmwareCheck.Name = "buttonFirmwareCheck";
            this.buttonFirmwareCheck.Size = new System.Drawing.Size(189, 33);
            this.buttonFirmwareCheck.TabIndex = 0;
            this.buttonFirmwareCheck.Text = "Firmware Check";
            this.buttonFirmwareCheck.UseVisualStyleBackColor = true;
            this.buttonFirmwareCheck.Click += new System.EventHandler(this.buttonFirmwareCheck_Click);
            // 
            // SerialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(808, 481);
            this.Controls.Add(this.groupFirmware);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxUpload);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxMove);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialForm";
            this.Opacity = 0.97D;
            this.Text = "Serial Connection";
            this.groupBoxMove.ResumeLayout(false);
            this.groupBoxMove.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxUpload.ResumeLayout(false);
            this.groupBoxUpload.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupFirmware.ResumeLayout(false);
            this.groupFirmware.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.TextBox textBoxGcode;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonCancelUpload;
        private System.Windows.Forms.GroupBox groupBoxMove;
        private ArrowButton arrowButtonXPlus;
        private ArrowButton arrowButtonXMinus;
        private ArrowButton arrowButtonZPlus;
        private ArrowButton arrowButtonZMinus;
        private ArrowButton arrowButtonYPlus;
        private ArrowButton arrowButtonYMinus;
        public System.Windows.Forms.Button buttonHomeXY;
        public System.Windows.Forms.Button buttonHomeZ;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelTempT0;
        private System.Windows.Forms.Label labelTempBed;
        private System.Windows.Forms.Label labelTempT1;
        private System.Windows.Forms.Label labelTempT1Value;
        private System.Windows.Forms.Label labelTempBedValue;
        private System.Windows.Forms.Label labelTempT0Value;
        private System.Windows.Forms.Label labelStatusValue;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonRefreshPort;
        public System.Windows.Forms.Button buttonHomeAll;
        private System.Windows.Forms.Label labelCustomGcode;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.CheckBox checkBoxAutoScroll;
        private System.Windows.Forms.Label labelMoveDist;
        private System.Windows.Forms.Label labelZDiff;
        private System.Windows.Forms.GroupBox groupBoxUpload;
        private System.Windows.Forms.Label labelFileSendState;
        private LogBoxConnection logBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonResume;
        private System.Windows.Forms.GroupBox groupFirmware;        
        private System.Windows.Forms.Label labelFirmwareCheckStatus;
        private System.Windows.Forms.Button buttonFirmwareCheck;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.CheckBox checkBoxReboot;
    }
}
