using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belraren.model;
using Belraren.Slicing;
using Newtonsoft.Json;

namespace Belraren.view.Slicing
{
    /// <summary>
    /// The prusa slicing settings of a machine with a prusa element: one tab per page of the layout
    /// shipped in data/prusa/layout.json, showing and editing the config in the work folder.
    /// Closing only hides the window.
    /// </summary>
    public class PrusaSettingsForm : Form
    {
        public PrusaSlicingSettings Settings { get; }
        public TabControl Tabs { get; } = new TabControl { Dock = DockStyle.Fill };
        public Dictionary<string, SettingRowView> Rows { get; } = new Dictionary<string, SettingRowView>();
        readonly List<UiPageSetting> layout;

        public PrusaSettingsForm()
        {
            ClientSize = new Size(520, 420);
            layout = JsonConvert.DeserializeObject<List<UiPageSetting>>(
                File.ReadAllText(Path.Combine(Application.StartupPath, "data", "prusa", "layout.json")));
            Settings = new PrusaSlicingSettings(Path.Combine(Main.globalSettings.Workdir, "prusa_config.ini"), layout);
            // Each tab has its final size before its groups go in, as the groups keep their
            // distance to the page's right edge.
            Controls.Add(Tabs);
            foreach (var page in layout)
            {
                var tab = new TabPage { Size = Tabs.DisplayRectangle.Size };
                Tabs.TabPages.Add(tab);
                var pageView = new SettingPageView { Dock = DockStyle.Fill, Title = page.Label, TabParent = page.Label };
                tab.Controls.Add(pageView);
                pageView.AddGroups(page, tab, Rows);
            }
            foreach (var row in Rows.Values)
            {
                row.ReadMemoryData2Ui(Settings);
                row.ValueChanged = OnValueChanged;
            }
            translate();
            Main.main.languageChanged += translate;
        }

        private void translate()
        {
            Text = Trans.T("Prusa settings");
            for (int i = 0; i < layout.Count; i++)
            {
                Tabs.TabPages[i].Text = Trans.T(layout[i].Label);
                ((SettingPageView)Tabs.TabPages[i].Controls[0]).OnLanguageChanged();
            }
            foreach (var row in Rows.Values)
            {
                row.OnLanguageChanged();
            }
        }

        /// <summary>
        /// Every change is saved at once. An int or float box holding no number is put back when
        /// it loses focus, so its text is not kept.
        /// </summary>
        private void OnValueChanged(SettingRowView row, object value)
        {
            if ((row.RowSetting.Type == "float" || row.RowSetting.Type == "int") && !float.TryParse((string)value, out _))
            {
                return;
            }
            Settings.SetValue(row.Name, value);
            Settings.Save();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
