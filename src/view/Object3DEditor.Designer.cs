namespace Belraren.view
{
	partial class Object3DEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Object3DEditor));
			this.imageList16 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolSavePlate = new System.Windows.Forms.ToolStripButton();
			this.toolAddObjects = new System.Windows.Forms.ToolStripButton();
			this.toolRemoveObjects = new System.Windows.Forms.ToolStripButton();
			this.toolCopyObjects = new System.Windows.Forms.ToolStripButton();
			this.toolAutoposition = new System.Windows.Forms.ToolStripButton();
			this.toolCenterObject = new System.Windows.Forms.ToolStripButton();
			this.toolLandObject = new System.Windows.Forms.ToolStripButton();
			this.tooButtonLayFlat = new System.Windows.Forms.ToolStripButton();
			this.toolMergeObject = new System.Windows.Forms.ToolStripButton();
			this.toolSplit = new System.Windows.Forms.ToolStripButton();
			this.toolComboSplitStyle = new System.Windows.Forms.ToolStripComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelMColor = new System.Windows.Forms.Label();
			this.materialColor = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboMaterial = new System.Windows.Forms.ComboBox();
			this.labelMaterial = new System.Windows.Forms.Label();
			this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.scalingLabel = new System.Windows.Forms.Label();
			this.zLabel = new System.Windows.Forms.Label();
			this.yLabel = new System.Windows.Forms.Label();
			this.xLabel = new System.Windows.Forms.Label();
			this.checkScaleWithSize = new System.Windows.Forms.CheckBox();
			this.scaleZLabel = new System.Windows.Forms.Label();
			this.scaleYLabel = new System.Windows.Forms.Label();
			this.scaleXLabel = new System.Windows.Forms.Label();
			this.buttonChangeOK = new System.Windows.Forms.Button();
			this.labelTranslation = new System.Windows.Forms.Label();
			this.textTransX = new System.Windows.Forms.TextBox();
			this.buttonLockAspect = new System.Windows.Forms.Button();
			this.labelScale = new System.Windows.Forms.Label();
			this.textTransY = new System.Windows.Forms.TextBox();
			this.labelRotate = new System.Windows.Forms.Label();
			this.textScaleX = new System.Windows.Forms.TextBox();
			this.rotZAxisLabel = new System.Windows.Forms.Label();
			this.textScaleY = new System.Windows.Forms.TextBox();
			this.scaleZAxisLabel = new System.Windows.Forms.Label();
			this.textRotX = new System.Windows.Forms.TextBox();
			this.transZAxisLabel = new System.Windows.Forms.Label();
			this.textRotY = new System.Windows.Forms.TextBox();
			this.rotYAxisLabel = new System.Windows.Forms.Label();
			this.textTransZ = new System.Windows.Forms.TextBox();
			this.scaleYAxisLabel = new System.Windows.Forms.Label();
			this.textScaleZ = new System.Windows.Forms.TextBox();
			this.transYAxisLabel = new System.Windows.Forms.Label();
			this.textRotZ = new System.Windows.Forms.TextBox();
			this.rotXAxisLabel = new System.Windows.Forms.Label();
			this.transXAxisLabel = new System.Windows.Forms.Label();
			this.scaleXAxisLabel = new System.Windows.Forms.Label();
			this.labelObjectName = new System.Windows.Forms.Label();
			this.labelObjectTitle = new System.Windows.Forms.Label();
			this.saveObject = new System.Windows.Forms.SaveFileDialog();
			this.treeViewObject3D = new System.Windows.Forms.TreeView();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList16
			// 
			this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
			this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList16.Images.SetKeyName(0, "unlock16.png");
			this.imageList16.Images.SetKeyName(1, "lock16.png");
			this.imageList16.Images.SetKeyName(2, "ok16.png");
			this.imageList16.Images.SetKeyName(3, "bad16.png");
			this.imageList16.Images.SetKeyName(4, "trash16.png");
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSavePlate,
            this.toolAddObjects,
            this.toolRemoveObjects,
            this.toolCopyObjects,
            this.toolAutoposition,
            this.toolCenterObject,
            this.toolLandObject,
            this.tooButtonLayFlat,
            this.toolMergeObject,
            this.toolSplit,
            this.toolComboSplitStyle});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(460, 25);
			this.toolStrip1.TabIndex = 22;
			this.toolStrip1.Text = "toolStripObjectEditor";
			// 
			// toolSavePlate
			// 
			this.toolSavePlate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSavePlate.Enabled = false;
			this.toolSavePlate.Image = ((System.Drawing.Image)(resources.GetObject("toolSavePlate.Image")));
			this.toolSavePlate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSavePlate.Name = "toolSavePlate";
			this.toolSavePlate.Size = new System.Drawing.Size(23, 22);
			this.toolSavePlate.Text = "toolStripSavePlate";
			this.toolSavePlate.ToolTipText = "Export";
			this.toolSavePlate.Click += new System.EventHandler(this.toolSavePlate_Click);
			// 
			// toolAddObjects
			// 
			this.toolAddObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolAddObjects.Image = ((System.Drawing.Image)(resources.GetObject("toolAddObjects.Image")));
			this.toolAddObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAddObjects.Name = "toolAddObjects";
			this.toolAddObjects.Size = new System.Drawing.Size(23, 22);
			this.toolAddObjects.Text = "toolStripButton2";
			this.toolAddObjects.ToolTipText = "Add objects";
			this.toolAddObjects.Click += new System.EventHandler(this.toolAddObjects_Click);
			// 
			// toolRemoveObjects
			// 
			this.toolRemoveObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolRemoveObjects.Enabled = false;
			this.toolRemoveObjects.Image = ((System.Drawing.Image)(resources.GetObject("toolRemoveObjects.Image")));
			this.toolRemoveObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolRemoveObjects.Name = "toolRemoveObjects";
			this.toolRemoveObjects.Size = new System.Drawing.Size(23, 22);
			this.toolRemoveObjects.ToolTipText = "Remove objects";
			this.toolRemoveObjects.Click += new System.EventHandler(this.toolRemoveObjects_Click);
			// 
			// toolCopyObjects
			// 
			this.toolCopyObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolCopyObjects.Image = ((System.Drawing.Image)(resources.GetObject("toolCopyObjects.Image")));
			this.toolCopyObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolCopyObjects.Name = "toolCopyObjects";
			this.toolCopyObjects.Size = new System.Drawing.Size(23, 22);
			this.toolCopyObjects.Text = "toolStripButton4";
			this.toolCopyObjects.ToolTipText = "Copy objects";
			this.toolCopyObjects.Visible = false;
			this.toolCopyObjects.Click += new System.EventHandler(this.toolCopyObjects_Click);
			// 
			// toolAutoposition
			// 
			this.toolAutoposition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolAutoposition.Enabled = false;
			this.toolAutoposition.Image = ((System.Drawing.Image)(resources.GetObject("toolAutoposition.Image")));
			this.toolAutoposition.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAutoposition.Name = "toolAutoposition";
			this.toolAutoposition.Size = new System.Drawing.Size(23, 22);
			this.toolAutoposition.Text = "toolStripButton5";
			this.toolAutoposition.ToolTipText = "Autoposition";
			this.toolAutoposition.Click += new System.EventHandler(this.toolAutoposition_Click);
			// 
			// toolCenterObject
			// 
			this.toolCenterObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolCenterObject.Enabled = false;
			this.toolCenterObject.Image = ((System.Drawing.Image)(resources.GetObject("toolCenterObject.Image")));
			this.toolCenterObject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolCenterObject.Name = "toolCenterObject";
			this.toolCenterObject.Size = new System.Drawing.Size(23, 22);
			this.toolCenterObject.Text = "toolStripButton6";
			this.toolCenterObject.ToolTipText = "Center object";
			this.toolCenterObject.Click += new System.EventHandler(this.toolCenterObject_Click);
			// 
			// toolLandObject
			// 
			this.toolLandObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolLandObject.Enabled = false;
			this.toolLandObject.Image = ((System.Drawing.Image)(resources.GetObject("toolLandObject.Image")));
			this.toolLandObject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolLandObject.Name = "toolLandObject";
			this.toolLandObject.Size = new System.Drawing.Size(23, 22);
			this.toolLandObject.Text = "toolStripButton7";
			this.toolLandObject.ToolTipText = "Land object";
			this.toolLandObject.Click += new System.EventHandler(this.toolLandObject_Click);
			// 
			// tooButtonLayFlat
			// 
			this.tooButtonLayFlat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tooButtonLayFlat.Enabled = false;
			this.tooButtonLayFlat.Image = ((System.Drawing.Image)(resources.GetObject("tooButtonLayFlat.Image")));
			this.tooButtonLayFlat.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tooButtonLayFlat.Name = "tooButtonLayFlat";
			this.tooButtonLayFlat.Size = new System.Drawing.Size(23, 22);
			this.tooButtonLayFlat.Text = "Flat";
			this.tooButtonLayFlat.Click += new System.EventHandler(this.tooButtonLayFlat_Click);
			// 
			// toolMergeObject
			// 
			this.toolMergeObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolMergeObject.Image = ((System.Drawing.Image)(resources.GetObject("toolMergeObject.Image")));
			this.toolMergeObject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolMergeObject.Name = "toolMergeObject";
			this.toolMergeObject.Size = new System.Drawing.Size(23, 22);
			this.toolMergeObject.Text = "Model Merge";
			this.toolMergeObject.Visible = false;
			this.toolMergeObject.Click += new System.EventHandler(this.toolMergeObject_Click);
			// 
			// toolSplit
			// 
			this.toolSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSplit.Enabled = false;
			this.toolSplit.Image = ((System.Drawing.Image)(resources.GetObject("toolSplit.Image")));
			this.toolSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSplit.Name = "toolSplit";
			this.toolSplit.Size = new System.Drawing.Size(23, 22);
			this.toolSplit.Text = "Split";
			this.toolSplit.Click += new System.EventHandler(this.toolSplit_Click);
			// 
			// toolComboSplitStyle
			// 
			this.toolComboSplitStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolComboSplitStyle.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.toolComboSplitStyle.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolComboSplitStyle.Items.AddRange(new object[] {
            "Single",
            "Alternation"});
			this.toolComboSplitStyle.Name = "toolComboSplitStyle";
			this.toolComboSplitStyle.Size = new System.Drawing.Size(150, 25);
			this.toolComboSplitStyle.SelectedIndexChanged += new System.EventHandler(this.toolComboSplitStyle_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.linkLabelBuy);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.labelObjectName);
			this.panel1.Controls.Add(this.labelObjectTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 176);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 350);
			this.panel1.TabIndex = 26;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelMColor);
			this.groupBox3.Controls.Add(this.materialColor);
			this.groupBox3.Enabled = false;
			this.groupBox3.Location = new System.Drawing.Point(188, 255);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox3.Size = new System.Drawing.Size(160, 75);
			this.groupBox3.TabIndex = 42;
			this.groupBox3.TabStop = false;
			// 
			// labelMColor
			// 
			this.labelMColor.AutoSize = true;
			this.labelMColor.Location = new System.Drawing.Point(6, 10);
			this.labelMColor.Name = "labelMColor";
			this.labelMColor.Size = new System.Drawing.Size(92, 17);
			this.labelMColor.TabIndex = 29;
			this.labelMColor.Text = "Material Color";
			this.labelMColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// materialColor
			// 
			this.materialColor.BackColor = System.Drawing.Color.Red;
			this.materialColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.materialColor.Location = new System.Drawing.Point(12, 30);
			this.materialColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.materialColor.Name = "materialColor";
			this.materialColor.Size = new System.Drawing.Size(58, 25);
			this.materialColor.TabIndex = 27;
			this.materialColor.Click += new System.EventHandler(this.SetMaterialColor);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboMaterial);
			this.groupBox2.Controls.Add(this.labelMaterial);
			this.groupBox2.Enabled = false;
			this.groupBox2.Location = new System.Drawing.Point(6, 255);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox2.Size = new System.Drawing.Size(176, 75);
			this.groupBox2.TabIndex = 41;
			this.groupBox2.TabStop = false;
			// 
			// comboMaterial
			// 
			this.comboMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMaterial.FormattingEnabled = true;
			this.comboMaterial.Location = new System.Drawing.Point(6, 38);
			this.comboMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboMaterial.Name = "comboMaterial";
			this.comboMaterial.Size = new System.Drawing.Size(144, 25);
			this.comboMaterial.TabIndex = 1;
			this.comboMaterial.SelectedIndexChanged += new System.EventHandler(this.comboMaterial_SelectedIndexChanged);
			// 
			// labelMaterial
			// 
			this.labelMaterial.AutoSize = true;
			this.labelMaterial.Location = new System.Drawing.Point(7, 17);
			this.labelMaterial.Name = "labelMaterial";
			this.labelMaterial.Size = new System.Drawing.Size(56, 17);
			this.labelMaterial.TabIndex = 0;
			this.labelMaterial.Text = "Material";
			this.labelMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkLabelBuy
			// 
			this.linkLabelBuy.AutoSize = true;
			this.linkLabelBuy.Location = new System.Drawing.Point(354, 293);
			this.linkLabelBuy.Name = "linkLabelBuy";
			this.linkLabelBuy.Size = new System.Drawing.Size(87, 17);
			this.linkLabelBuy.TabIndex = 28;
			this.linkLabelBuy.TabStop = true;
			this.linkLabelBuy.Text = "Buy Material?";
			this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.scalingLabel);
			this.groupBox1.Controls.Add(this.zLabel);
			this.groupBox1.Controls.Add(this.yLabel);
			this.groupBox1.Controls.Add(this.xLabel);
			this.groupBox1.Controls.Add(this.checkScaleWithSize);
			this.groupBox1.Controls.Add(this.scaleZLabel);
			this.groupBox1.Controls.Add(this.scaleYLabel);
			this.groupBox1.Controls.Add(this.scaleXLabel);
			this.groupBox1.Controls.Add(this.buttonChangeOK);
			this.groupBox1.Controls.Add(this.labelTranslation);
			this.groupBox1.Controls.Add(this.textTransX);
			this.groupBox1.Controls.Add(this.buttonLockAspect);
			this.groupBox1.Controls.Add(this.labelScale);
			this.groupBox1.Controls.Add(this.textTransY);
			this.groupBox1.Controls.Add(this.labelRotate);
			this.groupBox1.Controls.Add(this.textScaleX);
			this.groupBox1.Controls.Add(this.rotZAxisLabel);
			this.groupBox1.Controls.Add(this.textScaleY);
			this.groupBox1.Controls.Add(this.scaleZAxisLabel);
			this.groupBox1.Controls.Add(this.textRotX);
			this.groupBox1.Controls.Add(this.transZAxisLabel);
			this.groupBox1.Controls.Add(this.textRotY);
			this.groupBox1.Controls.Add(this.rotYAxisLabel);
			this.groupBox1.Controls.Add(this.textTransZ);
			this.groupBox1.Controls.Add(this.scaleYAxisLabel);
			this.groupBox1.Controls.Add(this.textScaleZ);
			this.groupBox1.Controls.Add(this.transYAxisLabel);
			this.groupBox1.Controls.Add(this.textRotZ);
			this.groupBox1.Controls.Add(this.rotXAxisLabel);
			this.groupBox1.Controls.Add(this.transXAxisLabel);
			this.groupBox1.Controls.Add(this.scaleXAxisLabel);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new System.Drawing.Point(6, 40);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new System.Drawing.Size(435, 210);
			this.groupBox1.TabIndex = 40;
			this.groupBox1.TabStop = false;
			// 
			// scalingLabel
			// 
			this.scalingLabel.AutoSize = true;
			this.scalingLabel.Location = new System.Drawing.Point(1, 276);
			this.scalingLabel.Name = "label16";
			this.scalingLabel.Size = new System.Drawing.Size(0, 17);
			this.scalingLabel.TabIndex = 36;
			// 
			// zLabel
			// 
			this.zLabel.AutoSize = true;
			this.zLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.zLabel.Location = new System.Drawing.Point(356, 34);
			this.zLabel.Name = "label9";
			this.zLabel.Size = new System.Drawing.Size(25, 16);
			this.zLabel.TabIndex = 35;
			this.zLabel.Text = "mm";
			// 
			// yLabel
			// 
			this.yLabel.AutoSize = true;
			this.yLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.yLabel.Location = new System.Drawing.Point(213, 34);
			this.yLabel.Name = "label5";
			this.yLabel.Size = new System.Drawing.Size(25, 16);
			this.yLabel.TabIndex = 34;
			this.yLabel.Text = "mm";
			// 
			// xLabel
			// 
			this.xLabel.AutoSize = true;
			this.xLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.xLabel.Location = new System.Drawing.Point(85, 34);
			this.xLabel.Name = "label1";
			this.xLabel.Size = new System.Drawing.Size(25, 16);
			this.xLabel.TabIndex = 33;
			this.xLabel.Text = "mm";
			// 
			// checkScaleWithSize
			// 
			this.checkScaleWithSize.AutoSize = true;
			this.checkScaleWithSize.Checked = true;
			this.checkScaleWithSize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkScaleWithSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.checkScaleWithSize.Location = new System.Drawing.Point(155, 110);
			this.checkScaleWithSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkScaleWithSize.Name = "checkScaleWithSize";
			this.checkScaleWithSize.Size = new System.Drawing.Size(110, 21);
			this.checkScaleWithSize.TabIndex = 32;
			this.checkScaleWithSize.Text = "Scale with size";
			this.checkScaleWithSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkScaleWithSize.UseVisualStyleBackColor = true;
			this.checkScaleWithSize.CheckedChanged += new System.EventHandler(this.checkScaleWithSize_CheckedChanged);
			// 
			// scaleZLabel
			// 
			this.scaleZLabel.AutoSize = true;
			this.scaleZLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.scaleZLabel.Location = new System.Drawing.Point(356, 80);
			this.scaleZLabel.Name = "label15";
			this.scaleZLabel.Size = new System.Drawing.Size(25, 16);
			this.scaleZLabel.TabIndex = 31;
			this.scaleZLabel.Text = "mm";
			// 
			// scaleYLabel
			// 
			this.scaleYLabel.AutoSize = true;
			this.scaleYLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.scaleYLabel.Location = new System.Drawing.Point(213, 80);
			this.scaleYLabel.Name = "label14";
			this.scaleYLabel.Size = new System.Drawing.Size(25, 16);
			this.scaleYLabel.TabIndex = 30;
			this.scaleYLabel.Text = "mm";
			// 
			// scaleXLabel
			// 
			this.scaleXLabel.AutoSize = true;
			this.scaleXLabel.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.scaleXLabel.Location = new System.Drawing.Point(85, 80);
			this.scaleXLabel.Name = "label13";
			this.scaleXLabel.Size = new System.Drawing.Size(25, 16);
			this.scaleXLabel.TabIndex = 29;
			this.scaleXLabel.Text = "mm";
			// 
			// buttonChangeOK
			// 
			this.buttonChangeOK.FlatAppearance.BorderSize = 0;
			this.buttonChangeOK.Location = new System.Drawing.Point(160, 180);
			this.buttonChangeOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonChangeOK.Name = "buttonChangeOK";
			this.buttonChangeOK.Size = new System.Drawing.Size(134, 25);
			this.buttonChangeOK.TabIndex = 21;
			this.buttonChangeOK.Text = "OK";
			this.buttonChangeOK.UseVisualStyleBackColor = true;
			this.buttonChangeOK.Click += new System.EventHandler(this.buttonChangeOK_Click);
			// 
			// labelTranslation
			// 
			this.labelTranslation.AutoSize = true;
			this.labelTranslation.Location = new System.Drawing.Point(3, 14);
			this.labelTranslation.Name = "labelTranslation";
			this.labelTranslation.Size = new System.Drawing.Size(72, 17);
			this.labelTranslation.TabIndex = 2;
			this.labelTranslation.Text = "Translation";
			this.labelTranslation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textTransX
			// 
			this.textTransX.Location = new System.Drawing.Point(23, 34);
			this.textTransX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textTransX.Name = "textTransX";
			this.textTransX.Size = new System.Drawing.Size(56, 23);
			this.textTransX.TabIndex = 2;
			this.textTransX.Text = "0";
			// 
			// buttonLockAspect
			// 
			this.buttonLockAspect.FlatAppearance.BorderSize = 0;
			this.buttonLockAspect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLockAspect.ImageIndex = 1;
			this.buttonLockAspect.ImageList = this.imageList16;
			this.buttonLockAspect.Location = new System.Drawing.Point(385, 80);
			this.buttonLockAspect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonLockAspect.Name = "buttonLockAspect";
			this.buttonLockAspect.Size = new System.Drawing.Size(50, 30);
			this.buttonLockAspect.TabIndex = 20;
			this.buttonLockAspect.UseVisualStyleBackColor = true;
			this.buttonLockAspect.Click += new System.EventHandler(this.buttonLockAspect_Click);
			// 
			// labelScale
			// 
			this.labelScale.AutoSize = true;
			this.labelScale.Location = new System.Drawing.Point(3, 60);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(38, 17);
			this.labelScale.TabIndex = 2;
			this.labelScale.Text = "Scale";
			this.labelScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textTransY
			// 
			this.textTransY.Location = new System.Drawing.Point(155, 34);
			this.textTransY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textTransY.Name = "textTransY";
			this.textTransY.Size = new System.Drawing.Size(56, 23);
			this.textTransY.TabIndex = 3;
			this.textTransY.Text = "0";
			// 
			// labelRotate
			// 
			this.labelRotate.AutoSize = true;
			this.labelRotate.Location = new System.Drawing.Point(7, 128);
			this.labelRotate.Name = "labelRotate";
			this.labelRotate.Size = new System.Drawing.Size(46, 17);
			this.labelRotate.TabIndex = 2;
			this.labelRotate.Text = "Rotate";
			this.labelRotate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textScaleX
			// 
			this.textScaleX.Location = new System.Drawing.Point(20, 80);
			this.textScaleX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textScaleX.Name = "textScaleX";
			this.textScaleX.Size = new System.Drawing.Size(56, 23);
			this.textScaleX.TabIndex = 5;
			this.textScaleX.Text = "1";
			// 
			// rotZAxisLabel
			// 
			this.rotZAxisLabel.AutoSize = true;
			this.rotZAxisLabel.Location = new System.Drawing.Point(276, 150);
			this.rotZAxisLabel.Name = "label12";
			this.rotZAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.rotZAxisLabel.TabIndex = 4;
			this.rotZAxisLabel.Text = "Z";
			// 
			// textScaleY
			// 
			this.textScaleY.Location = new System.Drawing.Point(155, 80);
			this.textScaleY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textScaleY.Name = "textScaleY";
			this.textScaleY.Size = new System.Drawing.Size(56, 23);
			this.textScaleY.TabIndex = 6;
			this.textScaleY.Text = "1";
			// 
			// scaleZAxisLabel
			// 
			this.scaleZAxisLabel.AutoSize = true;
			this.scaleZAxisLabel.Location = new System.Drawing.Point(278, 80);
			this.scaleZAxisLabel.Name = "label8";
			this.scaleZAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.scaleZAxisLabel.TabIndex = 4;
			this.scaleZAxisLabel.Text = "Z";
			// 
			// textRotX
			// 
			this.textRotX.Location = new System.Drawing.Point(20, 150);
			this.textRotX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textRotX.Name = "textRotX";
			this.textRotX.Size = new System.Drawing.Size(56, 23);
			this.textRotX.TabIndex = 9;
			this.textRotX.Text = "0";
			// 
			// transZAxisLabel
			// 
			this.transZAxisLabel.AutoSize = true;
			this.transZAxisLabel.Location = new System.Drawing.Point(278, 34);
			this.transZAxisLabel.Name = "label4";
			this.transZAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.transZAxisLabel.TabIndex = 4;
			this.transZAxisLabel.Text = "Z";
			// 
			// textRotY
			// 
			this.textRotY.Location = new System.Drawing.Point(155, 150);
			this.textRotY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textRotY.Name = "textRotY";
			this.textRotY.Size = new System.Drawing.Size(56, 23);
			this.textRotY.TabIndex = 10;
			this.textRotY.Text = "0";
			// 
			// rotYAxisLabel
			// 
			this.rotYAxisLabel.AutoSize = true;
			this.rotYAxisLabel.Location = new System.Drawing.Point(135, 150);
			this.rotYAxisLabel.Name = "label11";
			this.rotYAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.rotYAxisLabel.TabIndex = 4;
			this.rotYAxisLabel.Text = "Y";
			// 
			// textTransZ
			// 
			this.textTransZ.Location = new System.Drawing.Point(297, 34);
			this.textTransZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textTransZ.Name = "textTransZ";
			this.textTransZ.Size = new System.Drawing.Size(56, 23);
			this.textTransZ.TabIndex = 4;
			this.textTransZ.Text = "0";
			// 
			// scaleYAxisLabel
			// 
			this.scaleYAxisLabel.AutoSize = true;
			this.scaleYAxisLabel.Location = new System.Drawing.Point(134, 80);
			this.scaleYAxisLabel.Name = "label7";
			this.scaleYAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.scaleYAxisLabel.TabIndex = 4;
			this.scaleYAxisLabel.Text = "Y";
			// 
			// textScaleZ
			// 
			this.textScaleZ.Location = new System.Drawing.Point(297, 80);
			this.textScaleZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textScaleZ.Name = "textScaleZ";
			this.textScaleZ.Size = new System.Drawing.Size(56, 23);
			this.textScaleZ.TabIndex = 7;
			this.textScaleZ.Text = "1";
			// 
			// transYAxisLabel
			// 
			this.transYAxisLabel.AutoSize = true;
			this.transYAxisLabel.Location = new System.Drawing.Point(134, 34);
			this.transYAxisLabel.Name = "label3";
			this.transYAxisLabel.Size = new System.Drawing.Size(15, 17);
			this.transYAxisLabel.TabIndex = 4;
			this.transYAxisLabel.Text = "Y";
			// 
			// textRotZ
			// 
			this.textRotZ.Location = new System.Drawing.Point(297, 150);
			this.textRotZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textRotZ.Name = "textRotZ";
			this.textRotZ.Size = new System.Drawing.Size(56, 23);
			this.textRotZ.TabIndex = 11;
			this.textRotZ.Text = "0";
			// 
			// rotXAxisLabel
			// 
			this.rotXAxisLabel.AutoSize = true;
			this.rotXAxisLabel.Location = new System.Drawing.Point(2, 150);
			this.rotXAxisLabel.Name = "label10";
			this.rotXAxisLabel.Size = new System.Drawing.Size(16, 17);
			this.rotXAxisLabel.TabIndex = 4;
			this.rotXAxisLabel.Text = "X";
			// 
			// transXAxisLabel
			// 
			this.transXAxisLabel.AutoSize = true;
			this.transXAxisLabel.Location = new System.Drawing.Point(2, 34);
			this.transXAxisLabel.Name = "label2";
			this.transXAxisLabel.Size = new System.Drawing.Size(16, 17);
			this.transXAxisLabel.TabIndex = 4;
			this.transXAxisLabel.Text = "X";
			// 
			// scaleXAxisLabel
			// 
			this.scaleXAxisLabel.AutoSize = true;
			this.scaleXAxisLabel.Location = new System.Drawing.Point(2, 80);
			this.scaleXAxisLabel.Name = "label6";
			this.scaleXAxisLabel.Size = new System.Drawing.Size(16, 17);
			this.scaleXAxisLabel.TabIndex = 4;
			this.scaleXAxisLabel.Text = "X";
			// 
			// labelObjectName
			// 
			this.labelObjectName.AutoSize = true;
			this.labelObjectName.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelObjectName.Location = new System.Drawing.Point(108, 5);
			this.labelObjectName.Name = "labelObjectName";
			this.labelObjectName.Size = new System.Drawing.Size(21, 21);
			this.labelObjectName.TabIndex = 39;
			this.labelObjectName.Text = " ";
			// 
			// labelObjectTitle
			// 
			this.labelObjectTitle.AutoSize = true;
			this.labelObjectTitle.Location = new System.Drawing.Point(8, 5);
			this.labelObjectTitle.Name = "labelObjectTitle";
			this.labelObjectTitle.Size = new System.Drawing.Size(46, 17);
			this.labelObjectTitle.TabIndex = 38;
			this.labelObjectTitle.Text = "Name:";
			// 
			// saveObject
			// 
			this.saveObject.Title = "Save As";
			// 
			// treeViewObject3D
			// 
			this.treeViewObject3D.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeViewObject3D.HideSelection = false;
			this.treeViewObject3D.ImageIndex = 1;
			this.treeViewObject3D.ImageList = this.imageList16;
			this.treeViewObject3D.Location = new System.Drawing.Point(0, 25);
			this.treeViewObject3D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.treeViewObject3D.Name = "treeViewObject3D";
			this.treeViewObject3D.SelectedImageIndex = 2;
			this.treeViewObject3D.Size = new System.Drawing.Size(460, 151);
			this.treeViewObject3D.TabIndex = 24;
			this.treeViewObject3D.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewObject3D_AfterSelect);
			// 
			// Object3DEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.treeViewObject3D);
			this.Controls.Add(this.toolStrip1);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "Object3DEditor";
			this.Size = new System.Drawing.Size(460, 530);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ImageList imageList16;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolSavePlate;
		private System.Windows.Forms.ToolStripButton toolAddObjects;
		private System.Windows.Forms.ToolStripButton toolRemoveObjects;
		private System.Windows.Forms.ToolStripButton toolCopyObjects;
		private System.Windows.Forms.ToolStripButton toolAutoposition;
		private System.Windows.Forms.ToolStripButton toolCenterObject;
		private System.Windows.Forms.ToolStripButton toolLandObject;
		public System.Windows.Forms.ToolStripButton toolMergeObject;
		private System.Windows.Forms.ToolStripButton tooButtonLayFlat;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label zLabel;
		private System.Windows.Forms.Label yLabel;
		private System.Windows.Forms.Label xLabel;
		public System.Windows.Forms.CheckBox checkScaleWithSize;
		private System.Windows.Forms.Label scaleZLabel;
		private System.Windows.Forms.Label scaleYLabel;
		private System.Windows.Forms.Label scaleXLabel;
		private System.Windows.Forms.Button buttonChangeOK;
		private System.Windows.Forms.Label labelTranslation;
		private System.Windows.Forms.TextBox textTransX;
		private System.Windows.Forms.Button buttonLockAspect;
		private System.Windows.Forms.Label labelScale;
		private System.Windows.Forms.TextBox textTransY;
		private System.Windows.Forms.Label labelRotate;
		private System.Windows.Forms.TextBox textScaleX;
		private System.Windows.Forms.Label rotZAxisLabel;
		private System.Windows.Forms.TextBox textScaleY;
		private System.Windows.Forms.Label scaleZAxisLabel;
		private System.Windows.Forms.TextBox textRotX;
		private System.Windows.Forms.Label transZAxisLabel;
		private System.Windows.Forms.TextBox textRotY;
		private System.Windows.Forms.Label rotYAxisLabel;
		private System.Windows.Forms.TextBox textTransZ;
		private System.Windows.Forms.Label scaleYAxisLabel;
		private System.Windows.Forms.TextBox textScaleZ;
		private System.Windows.Forms.Label transYAxisLabel;
		private System.Windows.Forms.TextBox textRotZ;
		private System.Windows.Forms.Label rotXAxisLabel;
		private System.Windows.Forms.Label transXAxisLabel;
		private System.Windows.Forms.Label scaleXAxisLabel;
		private System.Windows.Forms.Label scalingLabel;
		private System.Windows.Forms.Label labelObjectName;
		private System.Windows.Forms.Label labelObjectTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.SaveFileDialog saveObject;
		private System.Windows.Forms.TreeView treeViewObject3D;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboMaterial;
		private System.Windows.Forms.Label labelMaterial;
		public System.Windows.Forms.LinkLabel linkLabelBuy;
		public System.Windows.Forms.Panel materialColor;
		private System.Windows.Forms.Label labelMColor;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.ToolStripButton toolSplit;
		public System.Windows.Forms.ToolStripComboBox toolComboSplitStyle;
	}
}
