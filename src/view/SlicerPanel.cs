/*
 * Shows the common slicing choices for the current machine and passes them to the CuraEngine2
 * instance held by Main.slicer. LoadMachine fills the profile and material lists and restores the
 * last choices from the printer's registry key. The two combo handlers save a new choice there and
 * tell Cura about it. On Slice, the speed is turned into a scale factor for the profile speeds,
 * the other values go over as a string dictionary, and only then does slicing start. The filling
 * flag keeps the combo handlers quiet while the lists are being filled in code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view.utils;

namespace Belraren.view
{
    /// <summary>
    /// The basic slicing panel of the main window (Main.slicerPanel): speed profile and material,
    /// layer height, speed, infill, temperatures, support, adhesion and the dual extrusion helpers,
    /// with Slice, Kill and the button that opens the settings dialog (CuraEngine2).
    /// </summary>
    public class SlicerPanel : UserControl
    {
        /// <summary>The first layer's temperature increment over the print temperature.</summary>
        public double layer0TemperatureDelta = 5;

        /// <summary>
        /// The controls are public and are set up in the constructor, which places them and adds
        /// them to the panel.
        /// </summary>
        public ComboBox comboProfile = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox comboMaterial1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox textLayerHeight = new TextBox();
        public TextBox textSpeed = new TextBox();
        public TextBox textInfillDensity = new TextBox();
        public TextBox text_default_material_print_temperature = new TextBox();
        public TextBox textSecondExtruderTemperature = new TextBox();
        public TextBox textPlatformTemperature = new TextBox();
        public ComboBox combo_support_type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox comboAdhesion = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox check_prime_tower_enable = new CheckBox();
        public CheckBox check_ooze_shield_enabled = new CheckBox();
        public Button buttonSlice = new Button();
        public Button buttonKill = new Button { Enabled = false };
        public Button buttonSettings = new Button();

        /// <summary>The temperatures the panel last showed, by extruder.</summary>
        public readonly Dictionary<int, string> trackTemperatures = new Dictionary<int, string>();

        /// <summary>
        /// Kept in the same order as the items of comboAdhesion, so a combo index maps straight to
        /// the setting value.
        /// </summary>
        private static readonly string[] AdhesionTypes = { "none", "raft", "brim", "skirt" };
        /// <summary>
        /// True while LoadMachine fills the combos, so their SelectedIndexChanged handlers do
        /// nothing during that time.
        /// </summary>
        private bool filling;

        private CuraEngine2 Cura => Main.slicer.cura;

        public SlicerPanel()
        {
            Width = 250;
            AutoScroll = true;
            combo_support_type.Items.AddRange(new object[] { "None", "Everywhere", "Touching Buildplate" });
            comboAdhesion.Items.AddRange(new object[] { "None", "Raft", "Brim", "Skirt" });
            var rows = new (string, Control)[]
            {
                ("Profile", comboProfile), ("Material", comboMaterial1), ("Layer height(mm)", textLayerHeight),
                ("Speed(mm/s)", textSpeed), ("Infill(%)", textInfillDensity),
                ("Temperature(°C)", text_default_material_print_temperature),
                ("Left Temp.(°C)", textSecondExtruderTemperature), ("Bed Temp.(°C)", textPlatformTemperature),
                ("Support", combo_support_type), ("Build Plate Adhesion", comboAdhesion),
                ("Prime Tower", check_prime_tower_enable), ("Ooze Shield", check_ooze_shield_enabled),
            };
            // Each row is 28 px high, starting at y 8, so the twelve rows end at y 344. The three
            // buttons then sit at 344, 374 and 404.
            int y = 8;
            foreach (var (label, control) in rows)
            {
                Controls.Add(new Label { Text = label.Translate(), Location = new Point(6, y + 3), Width = 134, AutoEllipsis = true });
                control.Location = new Point(142, y);
                control.Width = 100;
                Controls.Add(control);
                y += 28;
            }
            foreach (var button in new[] { buttonSlice, buttonKill, buttonSettings })
            {
                button.Location = new Point(6, y);
                button.Width = 234;
                Controls.Add(button);
                y += 30;
            }
            buttonSlice.Text = "Slice".Translate();
            buttonKill.Text = "Kill".Translate();
            buttonSettings.Text = "Slicing Settings".Translate();
            buttonSlice.Click += buttonSlice_Click;
            buttonKill.Click += (s, e) => Main.slicer.Kill();
            buttonSettings.Click += buttonSettings_Click;
            comboProfile.SelectedIndexChanged += comboProfile_SelectedIndexChanged;
            comboMaterial1.SelectedIndexChanged += comboMaterial1_SelectedIndexChanged;
        }

        /// <summary>
        /// Lists the machine's profiles and materials and reads its settings with the ones chosen
        /// last for it (kept in the printer's registry key).
        /// </summary>
        public void LoadMachine(XmlMachine machine)
        {
            var jFile = Cura.jFile;
            var key = Main.printerSettings.currentPrinterKey;
            filling = true;
            comboProfile.Items.Clear();
            comboProfile.Items.AddRange(jFile.ProfileList.ToArray<object>());
            comboMaterial1.Items.Clear();
            comboMaterial1.Items.AddRange(jFile.MaterialList.ToArray<object>());
            // IndexOf gives -1 for a saved name that is no longer in the list, and Math.Max turns
            // that into the first entry. When there is no printer key the cast yields null and the
            // same fallback applies.
            var profile = Math.Max(0, jFile.ProfileList.IndexOf((string)key?.GetValue("profile", "s_normal")));
            var material = Math.Max(0, jFile.MaterialList.IndexOf((string)key?.GetValue("material", "m_pla")));
            // An empty list leaves index 0 out of range, so the combo is left with no selection
            // instead.
            comboProfile.SelectedIndex = profile < comboProfile.Items.Count ? profile : -1;
            comboMaterial1.SelectedIndex = material < comboMaterial1.Items.Count ? material : -1;
            // The second temperature, prime tower and ooze shield only apply with more than one
            // extruder, and the bed temperature only with a heated bed.
            textSecondExtruderTemperature.Enabled = check_prime_tower_enable.Enabled = check_ooze_shield_enabled.Enabled = machine.ExtruderCount > 1;
            textPlatformTemperature.Enabled = machine.HasHeatBed;
            // The flag is cleared before the read, so later user changes to the combos go through
            // their handlers again.
            filling = false;
            Cura.ReadAllSettingJsonFile(machine, profile, material, 0);
        }

        /// <summary>
        /// Index 0 holds the main print temperature text and index 1 the second extruder's.
        /// </summary>
        public void SyncTextTrackTempDict()
        {
            trackTemperatures[0] = text_default_material_print_temperature.Text;
            trackTemperatures[1] = textSecondExtruderTemperature.Text;
        }

        /// <summary>The panel's values as the settings form takes them.</summary>
        public Dictionary<string, string> BasicSettings()
        {
            // A combo with nothing selected (-1) is read as index 0, which gives adhesion "none"
            // and support "0". Support is sent as its index: 0 None, 1 Everywhere, 2 Touching
            // Buildplate.
            return new Dictionary<string, string>
            {
                ["infillDensity"] = textInfillDensity.Text,
                ["layerHeight"] = textLayerHeight.Text,
                ["temperature"] = text_default_material_print_temperature.Text,
                ["prime_tower_enable"] = check_prime_tower_enable.Checked ? "true" : "false",
                ["ooze_shield_enabled"] = check_ooze_shield_enabled.Checked ? "true" : "false",
                ["adhesion"] = AdhesionTypes[Math.Max(0, comboAdhesion.SelectedIndex)],
                ["support"] = Math.Max(0, combo_support_type.SelectedIndex).ToString(),
                ["platformHeat"] = Main.wiiMachine.CurrentPrinter.HasHeatBed ? "true" : "false",
                ["secondTemperature"] = textSecondExtruderTemperature.Text,
                ["material_bed_temperature"] = textPlatformTemperature.Text,
            };
        }

        /// <summary>
        /// A changed speed scales the profile's speeds by the same factor (the speed shown is the
        /// infill speed).
        /// </summary>
        private void WriteSpeed()
        {
            var jFile = Cura.jFile;
            // The profile's infill speed is the base for the factor, with 60 used when it cannot
            // be parsed. Text that cannot be parsed counts as no change.
            var old = ParseWii.stringToDouble(jFile.GetUISettingStringValue("speed_infill"), 60);
            var wanted = ParseWii.stringToDouble(textSpeed.Text, old);
            // Changes under 0.05 mm/s are ignored, and a base of zero or less would make the
            // factor divide by zero.
            if (Math.Abs(wanted - old) < 0.05 || old <= 0) return;
            // For example, with a base of 60 and 90 typed in, the factor is 1.5, so a wall speed
            // of 30 becomes "45". Results keep at most one decimal and always use a dot. A key
            // whose value cannot be parsed starts from the base, so it ends up at the typed speed.
            string Scaled(string key) => (ParseWii.stringToDouble(jFile.GetUISettingStringValue(key), old) * wanted / old).ToString("0.#", CultureInfo.InvariantCulture);
            // The outer wall and travel speeds are sent under the names outerSpeed and
            // travelSpeed, not under their profile keys.
            Cura.OnBasicUISpeedChanged(new Dictionary<string, string>
            {
                ["speed_topbottom"] = Scaled("speed_topbottom"),
                ["speed_infill"] = Scaled("speed_infill"),
                ["speed_support_infill"] = Scaled("speed_support_infill"),
                ["speed_support_interface"] = Scaled("speed_support_interface"),
                ["outerSpeed"] = Scaled("speed_wall_0"),
                ["travelSpeed"] = Scaled("speed_travel"),
            });
        }

        /// <summary>Takes the panel's values into the profiles, then slices the plate.</summary>
        public void buttonSlice_Click(object sender, EventArgs e)
        {
            // The speed is written first and the other values second, and Slice runs last, so the
            // slice uses what the panel shows.
            WriteSpeed();
            Cura.WriteBasicUIOtherSetting2Json(BasicSettings());
            Main.slicer.Slice();
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            Cura.Show();
            Cura.BringToFront();
        }

        private void comboProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is ignored, and so is any change made while LoadMachine is
            // filling the lists.
            if (filling || comboProfile.SelectedIndex < 0) return;
            // The choice is kept by name, not by index, so LoadMachine can find it again even if
            // the list order changes.
            Main.printerSettings.currentPrinterKey?.SetValue("profile", comboProfile.SelectedItem);
            Cura.OnProfileSelectionChanged(comboProfile.SelectedIndex);
            Main.main.Copydata();
        }

        private void comboMaterial1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || comboMaterial1.SelectedIndex < 0) return;
            Main.printerSettings.currentPrinterKey?.SetValue("material", comboMaterial1.SelectedItem);
            // The material change is applied together with the current profile, falling back to
            // the first profile when none is selected.
            Cura.OnMaterialSelectionChanged(comboMaterial1.SelectedIndex, Math.Max(0, comboProfile.SelectedIndex));
            Main.main.Copydata();
        }
    }
}
