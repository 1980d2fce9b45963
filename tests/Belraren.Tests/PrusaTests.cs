/*
 * Checks the slicer settings form end to end, and then its building blocks on their own. One test
 * edits settings through the form, restarts the program, and reads both the saved config file and
 * the reloaded form. The other two build rows and pages directly. They pin down how an enum combo
 * keeps its selection by key across translation, and how rows, groups and pages are stacked.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.Slicing;
using Belraren.view;
using Belraren.view.Slicing;
using Belraren.view.utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belraren.Tests
{
    public class PrusaTests
    {

        /// <summary>
        /// Opens the form through its tool button and pumps messages so the form is created and
        /// shown before it is returned.
        /// </summary>
        static PrusaSettingsForm OpenPrusaSettings(Main main)
        {
            main.toolPrusaSettings.PerformClick();
            Application.DoEvents();
            return main.prusaSettingsForm;
        }

        /// <summary>
        /// Disposes the settings form if it was opened, then the support form and the window; the
        /// config file is read only after this.
        /// </summary>
        static void Close(Main main)
        {
            main.prusaSettingsForm?.Dispose();
            main.manualSupportSettingForm.Dispose();
            main.Dispose();
        }

        [Fact]
        public void PrusaSettingsChangesAreKeptAcrossRestarts()
        {
            var main = TestSetup.StartMain();
            // A hand-written config with a comment line and one value is put in place before the
            // form reads it.
            var config = Path.Combine(Main.globalSettings.Workdir, "prusa_config.ini");
            File.WriteAllLines(config, new[] { "# by hand", "fill_density = 25" });
            // The tool is offered only for the printer that uses these settings.
            main.comboPrinter.SelectedItem = "Belraren One";
            Assert.False(main.toolPrusaSettings.Available);
            main.comboPrinter.SelectedItem = "Belraren P";
            Assert.True(main.toolPrusaSettings.Available);

            var form = OpenPrusaSettings(main);
            Assert.True(form.Visible);
            Assert.Equal(new[] { "Print", "Filament" }, form.Tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            // The stored 25 is shown with a percent sign, and layer height shows its default.
            Assert.Equal("25%", form.Rows["fill_density"].ValueControl.Text);
            Assert.Equal("0.2", form.Rows["layer_height"].ValueControl.Text);
            var layer = (TextBoxW)form.Rows["layer_height"].ValueControl;
            var seam = (ComboBox)form.Rows["seam_position"].ValueControl;
            var support = (CheckBox)form.Rows["support_material"].ValueControl;
            Assert.Equal("aligned", ((SettingOption)seam.SelectedItem).RealValue);
            Assert.False(support.Checked);

            // Each control is focused before it changes, as it would be in a user's edit.
            layer.Focus();
            layer.Text = "0.3";
            seam.Focus();
            seam.SelectedItem = seam.Items.Cast<SettingOption>().Single(o => o.RealValue == "rear");
            support.Checked = true;
            layer.Focus();
            layer.Text = "0.35"; // typed on into no number: leaving the box puts 0.3 back, also in the settings
            layer.Text = "abc";
            // Moving the focus to another row makes the layer box lose focus, and DoEvents lets
            // that handling run.
            form.Rows["perimeters"].ValueControl.Focus();
            Application.DoEvents();
            Assert.Equal("0.3", layer.Text);
            Close(main);

            // Settings are saved as key = value lines, with a checked box written as 1.
            var lines = File.ReadAllLines(config);
            Assert.Contains("layer_height = 0.3", lines);
            Assert.Contains("seam_position = rear", lines);
            Assert.Contains("support_material = 1", lines);
            main = TestSetup.StartMain();
            form = OpenPrusaSettings(main);
            Assert.Equal("0.3", form.Rows["layer_height"].ValueControl.Text);
            // The combo shows the option's display text, while the file holds its key.
            Assert.Equal("Rear", form.Rows["seam_position"].ValueControl.Text);
            Assert.True(((CheckBox)form.Rows["support_material"].ValueControl).Checked);
            Close(main);
        }

        /// <summary>
        /// Options default to an empty object, so rows without choices still have one.
        /// </summary>
        static UiRowSetting Row(string name, string type, JToken def, JObject options = null) =>
            new UiRowSetting { Name = name, Label = name, Type = type, Default = def, Options = options ?? new JObject() };

        [Fact]
        public void ComboSelectionGoesByKeyAndTranslationKeepsItWithoutReportingAChange()
        {
            var panel = new Panel();
            // The combo starts with nothing selected, even though grid is the default.
            var row = new SettingRowView(Row("pattern", "enum", "grid", new JObject { ["grid"] = "Grid", ["gyroid"] = "Gyroid" }), panel.Controls, 0);
            var changes = new List<object>();
            row.ValueChanged = (r, v) => changes.Add(v);
            var combo = (ComboBox)row.ValueControl;
            Assert.Null(combo.SelectedItem);
            Assert.Null(combo.GetItem<SettingOption>(null));
            Assert.Equal("Gyroid", combo.GetItem<SettingOption>(o => o.RealValue != "none").ShowText);

            bool guard = false;
            // Translating with nothing selected leaves nothing selected.
            combo.TranslateItemText(s => "x" + s, ref guard);
            Assert.Null(combo.SelectedItem);
            // Selecting by key reports one change carrying the key; an unknown key such as none
            // leaves the selection as it was and reports nothing.
            combo.SetSelectedItem("gyroid");
            Assert.Equal(new object[] { "gyroid" }, changes);
            combo.SetSelectedItem("none");
            Assert.Equal("gyroid", ((SettingOption)combo.SelectedItem).RealValue);

            // A language change keeps the selection and reports no change.
            row.OnLanguageChanged();
            Assert.Single(changes);
            Assert.Equal("gyroid", ((SettingOption)combo.SelectedItem).RealValue);
            // Translation changes only the shown text; the key stays the same.
            combo.TranslateItemText(s => "x" + s, ref guard);
            Assert.Equal(new[] { "xGrid", "xGyroid" }, combo.Items.Cast<SettingOption>().Select(o => o.ShowText));
            Assert.Equal("gyroid", ((SettingOption)combo.SelectedItem).RealValue);
        }

        [Fact]
        public void RowsStackInGroupsAndGroupsStackInPages()
        {
            // One group with a float, a bool and a text row, followed by an empty group.
            var group = new UiGroupSetting { Label = "g", RowSettings = { Row("a", "float", 1), Row("b", "bool", true), Row("c", "text", "t") } };
            var rows = new Dictionary<string, SettingRowView>();
            var page = new SettingPageView();
            page.AddGroups(new UiPageSetting { GroupSettings = { group, new UiGroupSetting() } }, null, rows);
            var views = page.Controls.Cast<SettingGroupView>().ToArray();

            // Rows are collected by name in order, and the bool row starts checked from its
            // default.
            Assert.Equal(new[] { "a", "b", "c" }, rows.Keys);
            Assert.True(((CheckBox)rows["b"].ValueControl).Checked);
            // Traced: the first value control sits at 15 and each next one a row height plus 5
            // lower. A group is the last row's height plus 10 high, an empty group is 20 high, and
            // groups stack from 0 with 10 between them.
            Assert.Equal(15, rows["a"].ValueControl.Top);
            Assert.Equal(rows["a"].Height + 5, rows["b"].ValueControl.Top);
            Assert.Equal(rows["b"].Height + 5, rows["c"].ValueControl.Top);
            Assert.Equal(rows["c"].Height + 10, views[0].Height);
            Assert.Equal(20, views[1].Height);
            Assert.Equal(0, views[0].Top);
            Assert.Equal(views[0].Height + 10, views[1].Top);

            // A second call appends below the existing groups with the same gap of 10.
            page.AddGroups(new UiPageSetting { GroupSettings = { new UiGroupSetting() } }, null, rows);
            Assert.Equal(views[1].Bottom + 10, page.Controls[2].Top);
        }
    }
}
