/*
 * Holds the support dimension settings shown in this form. Every text box's TextChanged event runs
 * settingChange, which parses each box into the shared supportSetting object. Once startup has
 * finished, settingChange also writes each box's trimmed text to the "manualSupport" registry
 * subkey. SetManualSupportControlsFromSupportKey goes the other way, filling the boxes from that
 * subkey. Closing hides the form, so one instance and its settings are kept.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Belraren.model;
using Belraren.model.geom.Support;

namespace Belraren.view {
    public partial class ManualSupportSettingForm : Form {
        public SupportSetting supportSetting;
        RegistryKey manualSupportKey;
        public ManualSupportSettingForm() {
            InitializeComponent();
            manualSupportKey = Custom.BaseKey.CreateSubKey("manualSupport");
            // These constructor values hold only until settingChange first runs and overwrites the
            // fields it sets from the boxes.
            this.supportSetting = new SupportSetting(3, 3, 2, 2, 2, 100);
            translate();
            // Re-runs translate whenever the language changes, so the labels follow it while the
            // form is alive.
            Main.main.languageChanged += translate;
        }

        private void translate() {
            this.Text = Trans.T( "Customize support setting");
            this.lUpDepth.Text = Trans.T("Up depth(mm)");
            this.lUpWidth.Text = Trans.T("Up width(mm)");
            this.lMiddleDepth.Text = Trans.T( "Middle depth(mm)");
            this.lMiddleWidth.Text = Trans.T( "Middle width(mm)");
            this.lSecondHeight.Text = Trans.T( "The second part height(mm)");
            this.lDownDepth.Text = Trans.T( "Down depth(mm)");
            this.lDownWidth.Text = Trans.T("Down width(mm)");
            this.lManualSupprotGap.Text = Trans.T( "Manual support gap(mm)");
            this.lManualSupportAngle.Text = Trans.T("Manual support angle(°)");
        }

        protected override void OnClosing(CancelEventArgs e) {
            // Cancelling the close and hiding keeps this form and its supportSetting available for
            // the next time it is shown.
            e.Cancel = true;
            this.Hide();
        }

        private void settingChange(object sender, EventArgs e) {
            supportSetting.boxD = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_boxD,0.5,500,2);
            supportSetting.boxW = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_boxW, 0.5,500,2);
            supportSetting.boxH = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_boxH, 0, 500,2);
            supportSetting.middleD = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_middleD, 0.5, 500,2);
            supportSetting.middleW = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_middleW, 0.5, 500,2);
            supportSetting.traUpD = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_traUpD, 0.4, 500,2);
            supportSetting.traUpW = Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_traUpW, 0.4, 500,2);
            // The entered angle is shifted by 90 and wrapped to 0–179: 0 gives 90, 90 gives 0, and
            // 120 gives 30.
            supportSetting.supportAngle = (90 + Belraren.view.utils.ParseWii.textboxParseAndWarningChange(t_supportAngle, 0, 180,0)) % 180;

            //save to register
            if (!Main.main.initFinished)
                return;
            // Before Main.main.initFinished is set, only supportSetting is updated. After that,
            // the raw trimmed text is stored, not the parsed number.
            setSupportRegister("boxD", t_boxD.Text.Trim());
            setSupportRegister("boxW", t_boxW.Text.Trim());
            setSupportRegister("boxH", t_boxH.Text.Trim());
            setSupportRegister("middleD", t_middleD.Text.Trim());
            setSupportRegister("middleW", t_middleW.Text.Trim());
            setSupportRegister("traUpD", t_traUpD.Text.Trim());
            setSupportRegister("traUpW", t_traUpW.Text.Trim());
           
            //manual support
            setSupportRegister("manualSupportGap", t_manualSupportGap.Text.Trim());
            setSupportRegister("supportAngle", t_supportAngle.Text.Trim());
        }

        /// <summary>
        /// 修改注册表中的键值
        /// </summary>
        public void setSupportRegister(string name,string value) {
            // SetValue with a string stores a string value, which is what the (string) casts when
            // reading back expect.
            manualSupportKey.SetValue(name, value);
        }

        //根据支撑的的键值同步设定控件值
        public void SetManualSupportControlsFromSupportKey() {
            // Missing names fall back to the given defaults. Each assignment that changes a box's
            // text raises TextChanged, so settingChange reruns and, after startup, writes every
            // box back to the registry.
            t_boxD.Text = (string)manualSupportKey.GetValue("boxD","2");
            t_boxW.Text = (string)manualSupportKey.GetValue("boxW", "2");
            t_boxH.Text = (string)manualSupportKey.GetValue("boxH", "2");
            t_middleD.Text = (string)manualSupportKey.GetValue("middleD", "2");
            t_middleW.Text = (string)manualSupportKey.GetValue("middleW", "2");
            t_traUpD.Text = (string)manualSupportKey.GetValue("traUpD", "2");
            t_traUpW.Text = (string)manualSupportKey.GetValue("traUpW", "2");
            t_manualSupportGap.Text = (string)manualSupportKey.GetValue("manualSupportGap", "0");
            t_supportAngle.Text = (string)manualSupportKey.GetValue("supportAngle", "0");
        }

    }
}
