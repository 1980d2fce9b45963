/*
 * Works out from the plate and the settings whether a print uses one or both extruders, and picks
 * the machine's start G-code from that answer. IsSingleMaterialModels reads the scene's meshes,
 * GetUseDualInSetting compares the extruder settings against its result, and SetStartEndCode
 * combines both. The CheckedChanged and SelectedIndexChanged handlers enable or disable the
 * advanced tab's dependent controls. WriteAdvanceUIToJson copies every advanced control into jFile
 * through the index-to-string helpers of the setting mappings, then saves, so all values must be
 * set before SaveAllJsonFile runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Belraren.view.utils;
using MatterHackers.DataConverters3D;

namespace Belraren.view
{
    /// <summary>
    /// Which materials the plate uses, the start and end G-code, the basic panel's track speed, the
    /// advanced tab's dependent controls and the advanced tab written back into the profiles.
    /// </summary>
    public partial class CuraEngine2
    {
        /// <summary>
        /// Item1: every mesh on the plate uses one material (its own, or its parent's); Item2: that
        /// material (0 right, 1 left). A mesh without a material (-1) prints with the first. An
        /// empty plate or a single-extruder machine gives (true, 0).
        /// </summary>
        private Tuple<bool, int> IsSingleMaterialModels()
        {
            // Every link is null-checked, so a view that is not built yet counts as an empty
            // plate.
            var scene = Main.main.threeDControl?.meshViewHelper?.SceneContext?.Scene;
            if (scene == null || machine == null || machine.ExtruderCount < 2) return Tuple.Create(true, 0);
            // Math.Max folds -1 into 0, so a mesh without a material and a mesh with material 0
            // count as the same material. For example, materials {-1, 0, 0} become {0}, giving
            // (true, 0), while {1, 0} give (false, 1) because the first material seen is returned.
            var used = scene.Children.SelectMany(o => o.VisibleMeshes()).Select(o => Math.Max(0, o.WorldMaterialIndex())).Distinct().ToList();
            // With no meshes the list is empty: Count 0 passes the test and FirstOrDefault gives
            // 0.
            return Tuple.Create(used.Count <= 1, used.FirstOrDefault());
        }

        /// <summary>
        /// True when the settings send support, its interface, the adhesion or the infill to an
        /// extruder the plate's single material does not use, so both extruders print.
        /// </summary>
        private bool GetUseDualInSetting()
        {
            if (machine == null || machine.ExtruderCount < 2) return false;
            var single = IsSingleMaterialModels();
            // Each key is read with -1 as the fallback for ParseWii.stringToDouble. A negative
            // value (the first combo entry is written as -1) means no extruder is chosen, so it
            // never counts. Example: the plate uses material 0 and support_extruder_nr is 1, which
            // gives true.
            return new[] { "support_extruder_nr", "support_interface_extruder_nr", "adhesion_extruder_nr", "infill_extruder_nr" }
                .Select(key => (int)ParseWii.stringToDouble(jFile.GetUISettingStringValue(key), -1))
                .Any(extruder => extruder >= 0 && extruder != single.Item2);
        }

        /// <summary>
        /// The machine's start and end G-code from machine.xml; prints with both extruders (by the
        /// settings or by the plate's materials) use startCodeDual when the machine has one.
        /// </summary>
        private void SetStartEndCode(bool useDual)
        {
            // Both extruders print when the settings ask for it or the plate mixes materials.
            // machine must not be null here, because it is not checked.
            var dual = useDual || !IsSingleMaterialModels().Item1;
            // A machine without a dual start code falls back to its normal one.
            var start = dual && machine.StartCodeDual != null ? machine.StartCodeDual : machine.StartCode;
            // A missing code is written as an empty string, so the setting is always overwritten.
            jFile.SetSettingValue("machine_start_gcode", start ?? "");
            jFile.SetSettingValue("machine_end_gcode", machine.EndCode ?? "");
        }

        /// <summary>The basic panel shows this plus 40 as its speed: the advanced infill speed less 40.</summary>
        private double CalculateTrackSpeedValue()
        {
            // An infill speed of 80 gives 40, and the basic panel shows 80.0. Text that fails to
            // parse falls back to 60, giving 20.
            return ParseWii.stringToDouble(textSpeed_infill.Text, 60) - 40;
        }

        private void SpeedTextChanged(object sender, EventArgs e)
        {
            if (Main.main.slicerPanel != null)
            {
                // Adding 40 back makes the basic panel show the infill speed itself, with one
                // decimal.
                Main.main.slicerPanel.textSpeed.Text = (CalculateTrackSpeedValue() + 40).ToString("0.0");
            }
        }

        private void check_start_layers_at_same_position_CheckedChanged(object sender, EventArgs e)
        {
            // The start X and Y can only be typed while layers start at the same position.
            text_layer_start_x.Enabled = text_layer_start_y.Enabled = check_start_layers_at_same_position.Checked;
        }

        private void check_support_interface_enable_CheckedChanged(object sender, EventArgs e)
        {
            var on = check_support_interface_enable.Checked;
            // The roof height, bottom height, density and pattern follow the interface checkbox
            // together.
            text_support_roof_height.Enabled = text_support_bottom_height.Enabled = on;
            text_support_interface_density.Enabled = combo_support_interface_pattern.Enabled = on;
        }

        private void checkBoxGradualMix_CheckedChanged(object sender, EventArgs e)
        {
            t_gradual_mix_steps.Enabled = check_gradual_mix.Checked;
        }

        /// <summary>Connecting the support lines only applies to the zig zag pattern.</summary>
        private void combo_support_pattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is "zigzag" in selectInfillPattern.
            check_support_connect_zigzags.Enabled = combo_support_pattern.SelectedIndex == 3;
        }

        /// <summary>The seam position is typed only for a user specified seam.</summary>
        private void combo_z_seam_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 maps to "back" in selectSeamType.
            t_z_seam_x.Enabled = t_z_seam_y.Enabled = check_z_seam_relative.Enabled = combo_z_seam_type.SelectedIndex == 1;
        }

        /// <summary>
        /// Writes the advanced tab into the profiles (the reverse of ReadJsonToAdvanceUI) and saves
        /// them: the Save button, and closing the dialog.
        /// </summary>
        public void WriteAdvanceUIToJson()
        {
            // Each setting key is paired with the text box that holds its value.
            // ReadJsonToAdvanceUI must use the same pairs so that a read followed by a write
            // round-trips.
            var texts = new Dictionary<string, TextBox>
            {
                ["machine_nozzle_size"] = t_machine_nozzle0_size, ["machine_nozzle1_size"] = t_machine_nozzle1_size,
                ["speed_travel"] = textSpeed_travel, ["speed_infill"] = textSpeed_infill, ["speed_support_infill"] = textSpeed_support_infill,
                ["speed_support_interface"] = textSpeed_support_interface, ["speed_topbottom"] = textSpeed_topbottom,
                ["speed_print_layer_0"] = textSpeed_layer_0, ["speed_wall_0"] = textOuterShellSpeed, ["speed_wall_x"] = textInnerShellSpeed,
                ["top_bottom_thickness"] = text_top_thickness, ["material_flow"] = text_material_flow,
                ["support_material_flow"] = t_support_material_flow, ["infill_material_flow"] = t_infill_material_flow,
                ["support_top_distance"] = text_support_top_distance, ["support_bottom_distance"] = text_support_bottom_distance,
                ["raft_airgap"] = text_raft_airgap, ["gradual_infill_steps"] = text_gradual_infill_steps, ["support_angle"] = text_support_angle,
                ["support_infill_rate"] = textSupportFillDensity, ["support_xy_distance"] = textSupportDisXY,
                ["support_roof_height"] = text_support_roof_height, ["support_bottom_height"] = text_support_bottom_height,
                ["support_interface_density"] = text_support_interface_density, ["raft_margin"] = text_raft_margin,
                ["raft_base_thickness"] = text_raft_base_thickness, ["layer_0_z_overlap"] = text_layer_0_z_overlap,
                ["brim_line_count"] = text_brim_line_count, ["skirt_line_count"] = text_skirt_line_count,
                ["retraction_amount"] = text_retraction_amount, ["retraction_retract_speed"] = text_retraction_speed,
                ["switch_extruder_retraction_amount"] = t_switch_extruder_retraction_amount, ["material_diameter"] = text_material_diameter,
                ["material_standby_temperature"] = text_standby_temperature, ["layer_start_x"] = text_layer_start_x,
                ["layer_start_y"] = text_layer_start_y, ["prime_tower_size"] = text_prime_tower_size,
                ["prime_tower_position_x"] = t_prime_tower_position_x, ["prime_tower_position_y"] = t_prime_tower_position_y,
                ["ooze_shield_dist"] = text_ooze_shield_dist, ["skin_outline_count"] = text_skin_outline_count,
                ["xy_offset_layer_0"] = text_xy_offset_layer_0, ["hole_xy_offset"] = text_hole_xy_offset,
                ["min_wall_line_width"] = t_min_wall_line_width, ["wall_line_count"] = t_wall_line_count, ["z_seam_x"] = t_z_seam_x,
                ["z_seam_y"] = t_z_seam_y, ["retraction_hop"] = t_retraction_hop, ["retraction_min_travel"] = t_retraction_min_travel,
                ["raft_surface_speed"] = t_raft_surface_speed, ["raft_interface_speed"] = t_raft_interface_speed,
                ["raft_base_speed"] = t_raft_base_speed, ["wall_line_width_0"] = t_wall_line_width_0, ["wall_line_width_x"] = t_wall_line_width_x,
                ["skin_line_width"] = t_skin_line_width, ["infill_line_width"] = t_infill_line_width, ["support_line_width"] = t_support_line_width,
                ["skirt_brim_line_width"] = t_skirt_brim_line_width, ["prime_tower_line_width"] = t_prime_tower_line_width,
                ["raft_surface_line_width"] = t_raft_surface_line_width, ["raft_interface_line_width"] = t_raft_interface_line_width,
                ["raft_base_line_width"] = t_raft_base_line_width, ["initial_layer_line_width_factor"] = t_initial_layer_line_width_factor,
                ["wall_0_inset"] = t_wall_0_inset, ["material_print_temperature_layer_0"] = t_material_print_temperature_layer_0,
            };
            foreach (var pair in texts)
            {
                // The invariant culture makes "0.4" parse the same on every locale. Text that is
                // empty or not numeric is skipped, so the profile keeps its previous value for
                // that key.
                if (double.TryParse(pair.Value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                {
                    jFile.SetSettingValue(pair.Key, value);
                }
            }
            var checks = new Dictionary<string, CheckBox>
            {
                ["cool_fan_enabled"] = check_cool_fan_enabled, ["infill_before_walls"] = check_infill_before_walls,
                ["support_interface_enable"] = check_support_interface_enable, ["retraction_enable"] = check_retraction_enable,
                ["retract_at_layer_change"] = check_retract_at_layer_change, ["limit_support_retractions"] = check_limit_support_retractions,
                ["material_flow_dependent_temperature"] = check_material_flow_dependent_temperature,
                ["material_standby_enable"] = checkBox_standby_temperature, ["start_layers_at_same_position"] = check_start_layers_at_same_position,
                ["skin_alternate_rotation"] = check_skin_alternate_rotation, ["draft_shield_enabled"] = check_draft_shield_enabled,
                ["fill_outline_gaps"] = check_print_thin_walls, ["z_seam_relative"] = check_z_seam_relative,
                ["outer_inset_first"] = check_outer_inset_first, ["retraction_hop_enabled"] = check_retraction_hop_enabled,
                ["support_connect_zigzags"] = check_support_connect_zigzags,
            };
            // Unlike the text boxes, every checkbox is always written.
            foreach (var pair in checks)
            {
                jFile.SetSettingValue(pair.Key, pair.Value.Checked);
            }
            // The pattern, combing and seam combos go through the index-to-string helpers. An
            // index outside their cases writes the first value: "lines", "off", "shortest" or
            // "z_seam_corner_none".
            jFile.SetSettingValue("support_pattern", selectInfillPattern(combo_support_pattern.SelectedIndex));
            jFile.SetSettingValue("support_interface_pattern", selectInfillPattern(combo_support_interface_pattern.SelectedIndex));
            jFile.SetSettingValue("infill_pattern", selectInfillPattern(combo_infill_pattern.SelectedIndex));
            jFile.SetSettingValue("retraction_combing", selectCombingMode(combo_retraction_combing.SelectedIndex));
            jFile.SetSettingValue("z_seam_type", selectSeamType(combo_z_seam_type.SelectedIndex));
            jFile.SetSettingValue("z_seam_corner", selectSeamCorner(combo_z_seam_corner.SelectedIndex));
            // The combo's first entry (index 0) is written as -1, meaning no extruder chosen, and
            // index 1 becomes extruder 0.
            jFile.SetSettingValue("infill_extruder_nr", combo_infill_extruder_nr.SelectedIndex - 1);
            jFile.SetSettingValue("support_extruder_nr", combo_support_extruder_nr.SelectedIndex - 1);
            jFile.SetSettingValue("support_interface_extruder_nr", combo_support_interface_extruder_nr.SelectedIndex - 1);
            jFile.SetSettingValue("adhesion_extruder_nr", combo_adhesion_extruder_nr.SelectedIndex - 1);
            // The first-layer temperature is also kept on the slicer panel, falling back to 0. It
            // is written to the profile as well, through the text-box loop above.
            Main.main.slicerPanel.layer0TemperatureDelta = ParseWii.stringToDouble(t_material_print_temperature_layer_0.Text, 0);
            // Both nozzle sizes are kept in fields, with 0.4 when the text does not parse.
            nozzle0Size = ParseWii.stringToDouble(t_machine_nozzle0_size.Text, 0.4);
            nozzle1Size = ParseWii.stringToDouble(t_machine_nozzle1_size.Text, 0.4);
            // Saving comes last, so the files receive the whole tab in one write.
            jFile.SaveAllJsonFile();
        }
    }
}
