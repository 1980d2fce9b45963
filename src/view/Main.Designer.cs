namespace Belraren.view
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new Belraren.view.utils.ToolStripWii();
            this.labelPrinter = new System.Windows.Forms.ToolStripLabel();
            this.comboPrinter = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolWorkStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPlate = new System.Windows.Forms.TabPage();
            this.tabGCode = new System.Windows.Forms.TabPage();
            this.editor = new Belraren.model.RepetierEditor();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabGCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFile,
            this.toolWindows});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 24);
            // 
            // toolFile
            // 
            this.toolFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExit});
            this.toolFile.Name = "toolFile";
            this.toolFile.Text = "File";
            // 
            // toolExit
            // 
            this.toolExit.Name = "toolExit";
            this.toolExit.Text = "Exit";
            this.toolExit.Click += new System.EventHandler(this.toolExit_Click);
            // 
            // toolWindows
            // 
            this.toolWindows.Name = "toolWindows";
            this.toolWindows.Text = "Windows";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelPrinter,
            this.comboPrinter});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1024, 25);
            // 
            // labelPrinter
            // 
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Text = "Printer:";
            // 
            // comboPrinter
            // 
            this.comboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrinter.Name = "comboPrinter";
            this.comboPrinter.Size = new System.Drawing.Size(200, 25);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolWorkStatus,
            this.toolProgress});
            this.statusStrip.Location = new System.Drawing.Point(0, 706);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            // 
            // toolWorkStatus
            // 
            this.toolWorkStatus.Name = "toolWorkStatus";
            this.toolWorkStatus.Text = "Ready";
            // 
            // toolProgress
            // 
            this.toolProgress.Name = "toolProgress";
            this.toolProgress.Size = new System.Drawing.Size(200, 16);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPlate);
            this.tabMain.Controls.Add(this.tabGCode);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            // 
            // tabPlate
            // 
            this.tabPlate.Name = "tabPlate";
            this.tabPlate.Text = "Plate";
            // 
            // tabGCode
            // 
            this.tabGCode.Controls.Add(this.editor);
            this.tabGCode.Name = "tabGCode";
            this.tabGCode.Text = "G-code";
            // 
            // editor
            // 
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Name = "editor";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Main";
            this.Text = "Belraren";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabGCode.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        public System.Windows.Forms.ToolStripMenuItem toolFile;
        private System.Windows.Forms.ToolStripMenuItem toolExit;
        public System.Windows.Forms.ToolStripMenuItem toolWindows;
        public Belraren.view.utils.ToolStripWii toolStrip;
        private System.Windows.Forms.ToolStripLabel labelPrinter;
        public System.Windows.Forms.ToolStripComboBox comboPrinter;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel toolWorkStatus;
        public System.Windows.Forms.ToolStripProgressBar toolProgress;
        public System.Windows.Forms.TabControl tabMain;
        public System.Windows.Forms.TabPage tabPlate;
        public System.Windows.Forms.TabPage tabGCode;
        public Belraren.model.RepetierEditor editor;
    }
}
