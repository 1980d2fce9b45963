namespace Belraren.view {
    partial class ManualSupportSettingForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualSupportSettingForm));
            this.lUpWidth = new System.Windows.Forms.Label();
            this.t_traUpW = new System.Windows.Forms.TextBox();
            this.t_traUpD = new System.Windows.Forms.TextBox();
            this.lUpDepth = new System.Windows.Forms.Label();
            this.t_middleW = new System.Windows.Forms.TextBox();
            this.lSecondHeight = new System.Windows.Forms.Label();
            this.t_middleD = new System.Windows.Forms.TextBox();
            this.lMiddleWidth = new System.Windows.Forms.Label();
            this.t_boxH = new System.Windows.Forms.TextBox();
            this.lMiddleDepth = new System.Windows.Forms.Label();
            this.t_boxW = new System.Windows.Forms.TextBox();
            this.lDownWidth = new System.Windows.Forms.Label();
            this.t_boxD = new System.Windows.Forms.TextBox();
            this.lDownDepth = new System.Windows.Forms.Label();
            this.t_manualSupportGap = new System.Windows.Forms.TextBox();
            this.lManualSupprotGap = new System.Windows.Forms.Label();
            this.t_supportAngle = new System.Windows.Forms.TextBox();
            this.lManualSupportAngle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lUpWidth
            // 
            this.lUpWidth.AutoSize = true;
            this.lUpWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lUpWidth.Location = new System.Drawing.Point(139, 6);
            this.lUpWidth.Name = "lUpWidth";
            this.lUpWidth.Size = new System.Drawing.Size(90, 17);
            this.lUpWidth.TabIndex = 0;
            this.lUpWidth.Text = "Up width(mm)";
            // 
            // t_traUpW
            // 
            this.t_traUpW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_traUpW.Location = new System.Drawing.Point(142, 23);
            this.t_traUpW.Name = "t_traUpW";
            this.t_traUpW.Size = new System.Drawing.Size(100, 23);
            this.t_traUpW.TabIndex = 1;
            this.t_traUpW.Text = "0.5";
            this.t_traUpW.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // t_traUpD
            // 
            this.t_traUpD.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_traUpD.Location = new System.Drawing.Point(142, 63);
            this.t_traUpD.Name = "t_traUpD";
            this.t_traUpD.Size = new System.Drawing.Size(100, 23);
            this.t_traUpD.TabIndex = 3;
            this.t_traUpD.Text = "2";
            this.t_traUpD.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lUpDepth
            // 
            this.lUpDepth.AutoSize = true;
            this.lUpDepth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lUpDepth.Location = new System.Drawing.Point(139, 46);
            this.lUpDepth.Name = "lUpDepth";
            this.lUpDepth.Size = new System.Drawing.Size(93, 17);
            this.lUpDepth.TabIndex = 2;
            this.lUpDepth.Text = "Up depth(mm)";
            // 
            // t_middleW
            // 
            this.t_middleW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_middleW.Location = new System.Drawing.Point(142, 103);
            this.t_middleW.Name = "t_middleW";
            this.t_middleW.Size = new System.Drawing.Size(100, 23);
            this.t_middleW.TabIndex = 5;
            this.t_middleW.Text = "2";
            this.t_middleW.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lSecondHeight
            // 
            this.lSecondHeight.AutoSize = true;
            this.lSecondHeight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lSecondHeight.Location = new System.Drawing.Point(139, 166);
            this.lSecondHeight.Name = "lSecondHeight";
            this.lSecondHeight.Size = new System.Drawing.Size(173, 17);
            this.lSecondHeight.TabIndex = 4;
            this.lSecondHeight.Text = "The second part height(mm)";
            // 
            // t_middleD
            // 
            this.t_middleD.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_middleD.Location = new System.Drawing.Point(142, 143);
            this.t_middleD.Name = "t_middleD";
            this.t_middleD.Size = new System.Drawing.Size(100, 23);
            this.t_middleD.TabIndex = 7;
            this.t_middleD.Text = "2";
            this.t_middleD.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lMiddleWidth
            // 
            this.lMiddleWidth.AutoSize = true;
            this.lMiddleWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMiddleWidth.Location = new System.Drawing.Point(139, 86);
            this.lMiddleWidth.Name = "lMiddleWidth";
            this.lMiddleWidth.Size = new System.Drawing.Size(114, 17);
            this.lMiddleWidth.TabIndex = 6;
            this.lMiddleWidth.Text = "Middle width(mm)";
            // 
            // t_boxH
            // 
            this.t_boxH.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_boxH.Location = new System.Drawing.Point(142, 183);
            this.t_boxH.Name = "t_boxH";
            this.t_boxH.Size = new System.Drawing.Size(100, 23);
            this.t_boxH.TabIndex = 9;
            this.t_boxH.Text = "2";
            this.t_boxH.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lMiddleDepth
            // 
            this.lMiddleDepth.AutoSize = true;
            this.lMiddleDepth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lMiddleDepth.Location = new System.Drawing.Point(139, 126);
            this.lMiddleDepth.Name = "lMiddleDepth";
            this.lMiddleDepth.Size = new System.Drawing.Size(117, 17);
            this.lMiddleDepth.TabIndex = 8;
            this.lMiddleDepth.Text = "Middle depth(mm)";
            // 
            // t_boxW
            // 
            this.t_boxW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_boxW.Location = new System.Drawing.Point(142, 223);
            this.t_boxW.Name = "t_boxW";
            this.t_boxW.Size = new System.Drawing.Size(100, 23);
            this.t_boxW.TabIndex = 11;
            this.t_boxW.Text = "2";
            this.t_boxW.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lDownWidth
            // 
            this.lDownWidth.AutoSize = true;
            this.lDownWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lDownWidth.Location = new System.Drawing.Point(139, 206);
            this.lDownWidth.Name = "lDownWidth";
            this.lDownWidth.Size = new System.Drawing.Size(106, 17);
            this.lDownWidth.TabIndex = 10;
            this.lDownWidth.Text = "Down width(mm)";
            // 
            // t_boxD
            // 
            this.t_boxD.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_boxD.Location = new System.Drawing.Point(142, 263);
            this.t_boxD.Name = "t_boxD";
            this.t_boxD.Size = new System.Drawing.Size(100, 23);
            this.t_boxD.TabIndex = 13;
            this.t_boxD.Text = "2";
            this.t_boxD.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lDownDepth
            // 
            this.lDownDepth.AutoSize = true;
            this.lDownDepth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lDownDepth.Location = new System.Drawing.Point(139, 246);
            this.lDownDepth.Name = "lDownDepth";
            this.lDownDepth.Size = new System.Drawing.Size(109, 17);
            this.lDownDepth.TabIndex = 12;
            this.lDownDepth.Text = "Down depth(mm)";
            // 
            // t_manualSupportGap
            // 
            this.t_manualSupportGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_manualSupportGap.Location = new System.Drawing.Point(142, 343);
            this.t_manualSupportGap.Name = "t_manualSupportGap";
            this.t_manualSupportGap.Size = new System.Drawing.Size(100, 23);
            this.t_manualSupportGap.TabIndex = 15;
            this.t_manualSupportGap.Text = "0";
            this.t_manualSupportGap.Visible = false;
            this.t_manualSupportGap.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lManualSupprotGap
            // 
            this.lManualSupprotGap.AutoSize = true;
            this.lManualSupprotGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lManualSupprotGap.Location = new System.Drawing.Point(139, 326);
            this.lManualSupprotGap.Name = "lManualSupprotGap";
            this.lManualSupprotGap.Size = new System.Drawing.Size(158, 17);
            this.lManualSupprotGap.TabIndex = 14;
            this.lManualSupprotGap.Text = "Manual support gap(mm)";
            this.lManualSupprotGap.Visible = false;
            // 
            // t_supportAngle
            // 
            this.t_supportAngle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_supportAngle.Location = new System.Drawing.Point(142, 303);
            this.t_supportAngle.Name = "t_supportAngle";
            this.t_supportAngle.Size = new System.Drawing.Size(100, 23);
            this.t_supportAngle.TabIndex = 17;
            this.t_supportAngle.Text = "0";
            this.t_supportAngle.TextChanged += new System.EventHandler(this.settingChange);
            // 
            // lManualSupportAngle
            // 
            this.lManualSupportAngle.AutoSize = true;
            this.lManualSupportAngle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lManualSupportAngle.Location = new System.Drawing.Point(139, 286);
            this.lManualSupportAngle.Name = "lManualSupportAngle";
            this.lManualSupportAngle.Size = new System.Drawing.Size(150, 17);
            this.lManualSupportAngle.TabIndex = 16;
            this.lManualSupportAngle.Text = "Manual support angle(°)";
            // 
            // ManualSupportSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 381);
            this.Controls.Add(this.t_supportAngle);
            this.Controls.Add(this.lManualSupportAngle);
            this.Controls.Add(this.t_manualSupportGap);
            this.Controls.Add(this.lManualSupprotGap);
            this.Controls.Add(this.t_boxD);
            this.Controls.Add(this.lDownDepth);
            this.Controls.Add(this.t_boxW);
            this.Controls.Add(this.lDownWidth);
            this.Controls.Add(this.t_boxH);
            this.Controls.Add(this.lMiddleDepth);
            this.Controls.Add(this.t_middleD);
            this.Controls.Add(this.lMiddleWidth);
            this.Controls.Add(this.t_middleW);
            this.Controls.Add(this.lSecondHeight);
            this.Controls.Add(this.t_traUpD);
            this.Controls.Add(this.lUpDepth);
            this.Controls.Add(this.t_traUpW);
            this.Controls.Add(this.lUpWidth);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualSupportSettingForm";
            this.Opacity = 0.9D;
            this.Text = "Customize Support Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lUpWidth;
        private System.Windows.Forms.TextBox t_traUpW;
        private System.Windows.Forms.TextBox t_traUpD;
        private System.Windows.Forms.Label lUpDepth;
        private System.Windows.Forms.TextBox t_middleW;
        private System.Windows.Forms.Label lSecondHeight;
        private System.Windows.Forms.TextBox t_middleD;
        private System.Windows.Forms.Label lMiddleWidth;
        private System.Windows.Forms.TextBox t_boxH;
        private System.Windows.Forms.Label lMiddleDepth;
        private System.Windows.Forms.TextBox t_boxW;
        private System.Windows.Forms.Label lDownWidth;
        private System.Windows.Forms.TextBox t_boxD;
        private System.Windows.Forms.Label lDownDepth;
        private System.Windows.Forms.TextBox t_manualSupportGap;
        private System.Windows.Forms.Label lManualSupprotGap;
        private System.Windows.Forms.TextBox t_supportAngle;
        private System.Windows.Forms.Label lManualSupportAngle;
    }
}
