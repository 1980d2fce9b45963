/*
 * Copies slicer settings between the JSON held in jFile and the WinForms controls, in both
 * directions. The two read methods fill the advanced controls on this form and the basic controls
 * on Main.main.slicerPanel. Both return early if the JSON they need is not loaded, and both
 * rethrow any read failure as one translated message. The selection handlers turn a list index
 * into a file name from jFile's lists and have jFile reload its speed or material JSON. The two
 * write methods parse a string dictionary from the basic panel into numbers and booleans, store
 * them through jFile.SetSettingValue, and keep FirstTemperature, secondTemperature and some speed
 * text boxes in step.
 */
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view.utils;

namespace Belraren.view
{
  public partial class CuraEngine2 : Form
  {

    /// <summary>
    /// Fills every advanced control from jFile. Text boxes get string values, checkboxes get
    /// boolean values, and combo boxes get an index mapped from the stored string by a parse
    /// helper. The start-layer handler at the end runs only when every assignment succeeds.
    /// </summary>
    public void ReadJsonToAdvanceUI()
    {
      // All three JSON parts must be loaded, because settings are drawn from base, speed and
      // material data. If jFile or any part is null, the method returns without changing any
      // control and without running the handler at the end.
      if (jFile?.BaseJson == null||jFile.SpeedJson==null||jFile.MaterialJson==null) return;
      try
      {
        this.t_machine_nozzle0_size.Text = jFile.GetUISettingStringValue("machine_nozzle_size");
        this.t_machine_nozzle1_size.Text = jFile.GetUISettingStringValue("machine_nozzle1_size");
        this.textSpeed_travel.Text = jFile.GetUISettingStringValue("speed_travel");
        this.textSpeed_infill.Text = jFile.GetUISettingStringValue("speed_infill");
        this.textSpeed_support_infill.Text = jFile.GetUISettingStringValue("speed_support_infill");
        this.textSpeed_support_interface.Text = jFile.GetUISettingStringValue("speed_support_interface");
        this.textSpeed_topbottom.Text = jFile.GetUISettingStringValue("speed_topbottom");
        this.textSpeed_layer_0.Text =  jFile.GetUISettingStringValue("speed_print_layer_0");
        this.textOuterShellSpeed.Text = jFile.GetUISettingStringValue("speed_wall_0");
        this.textInnerShellSpeed.Text = jFile.GetUISettingStringValue("speed_wall_x");
        this.text_top_thickness.Text = jFile.GetUISettingStringValue("top_bottom_thickness");
        this.text_material_flow.Text = jFile.GetUISettingStringValue("material_flow");
        this.t_support_material_flow.Text = jFile.GetUISettingStringValue("support_material_flow");
        this.t_infill_material_flow.Text = jFile.GetUISettingStringValue("infill_material_flow");
        this.check_cool_fan_enabled.Checked = jFile.GetUISettingBoolValue("cool_fan_enabled");
        this.text_support_top_distance.Text = jFile.GetUISettingStringValue("support_top_distance");
        this.text_support_bottom_distance.Text = jFile.GetUISettingStringValue("support_bottom_distance");
        this.text_raft_airgap.Text = jFile.GetUISettingStringValue("raft_airgap");
        this.check_infill_before_walls.Checked = jFile.GetUISettingBoolValue("infill_before_walls");
        this.text_gradual_infill_steps.Text = jFile.GetUISettingStringValue("gradual_infill_steps");
        this.text_support_angle.Text = jFile.GetUISettingStringValue("support_angle");
        this.textSupportFillDensity.Text = jFile.GetUISettingStringValue("support_infill_rate");
        this.textSupportDisXY.Text = jFile.GetUISettingStringValue("support_xy_distance");
        this.check_support_interface_enable.Checked = jFile.GetUISettingBoolValue("support_interface_enable");
        this.text_support_roof_height.Text = jFile.GetUISettingStringValue("support_roof_height");
        this.text_support_bottom_height.Text = jFile.GetUISettingStringValue("support_bottom_height");
        this.text_support_interface_density.Text = jFile.GetUISettingStringValue("support_interface_density");
        this.text_raft_margin.Text = jFile.GetUISettingStringValue("raft_margin");
        this.text_raft_base_thickness.Text = jFile.GetUISettingStringValue("raft_base_thickness");
        this.text_layer_0_z_overlap.Text = jFile.GetUISettingStringValue("layer_0_z_overlap");
        this.text_brim_line_count.Text = jFile.GetUISettingStringValue("brim_line_count");
        this.text_skirt_line_count.Text = jFile.GetUISettingStringValue("skirt_line_count");
        this.check_retraction_enable.Checked = jFile.GetUISettingBoolValue("retraction_enable");
        this.check_retract_at_layer_change.Checked = jFile.GetUISettingBoolValue("retract_at_layer_change");
        this.text_retraction_amount.Text = jFile.GetUISettingStringValue("retraction_amount");
        this.text_retraction_speed.Text = jFile.GetUISettingStringValue("retraction_retract_speed");
        this.t_switch_extruder_retraction_amount.Text = jFile.GetUISettingStringValue("switch_extruder_retraction_amount");
        this.check_limit_support_retractions.Checked = jFile.GetUISettingBoolValue("limit_support_retractions");
        this.text_material_diameter.Text = jFile.GetUISettingStringValue("material_diameter");
        this.check_material_flow_dependent_temperature.Checked = jFile.GetUISettingBoolValue("material_flow_dependent_temperature");
        this.text_standby_temperature.Text = jFile.GetUISettingStringValue("material_standby_temperature");
        this.checkBox_standby_temperature.Checked = jFile.GetUISettingBoolValue("material_standby_enable");
        this.check_start_layers_at_same_position.Checked = jFile.GetUISettingBoolValue("start_layers_at_same_position");
        this.text_layer_start_x.Text = jFile.GetUISettingStringValue("layer_start_x");
        this.text_layer_start_y.Text = jFile.GetUISettingStringValue("layer_start_y");
        this.text_prime_tower_size.Text = jFile.GetUISettingStringValue("prime_tower_size");
        this.t_prime_tower_position_x.Text = jFile.GetUISettingStringValue("prime_tower_position_x");
        this.t_prime_tower_position_y.Text = jFile.GetUISettingStringValue("prime_tower_position_y");
        this.text_ooze_shield_dist.Text = jFile.GetUISettingStringValue("ooze_shield_dist");
        this.text_skin_outline_count.Text = jFile.GetUISettingStringValue("skin_outline_count");
        this.text_xy_offset_layer_0.Text = jFile.GetUISettingStringValue("xy_offset_layer_0");
        this.text_hole_xy_offset.Text = jFile.GetUISettingStringValue("hole_xy_offset");
        this.check_skin_alternate_rotation.Checked = jFile.GetUISettingBoolValue("skin_alternate_rotation");
        this.check_draft_shield_enabled.Checked = jFile.GetUISettingBoolValue("draft_shield_enabled");      
        this.check_print_thin_walls.Checked = jFile.GetUISettingBoolValue("fill_outline_gaps");
        this.t_min_wall_line_width.Text = jFile.GetUISettingStringValue("min_wall_line_width");
        this.t_wall_line_count.Text = jFile.GetUISettingStringValue("wall_line_count");
        this.t_z_seam_x.Text = jFile.GetUISettingStringValue("z_seam_x");
        this.t_z_seam_y.Text = jFile.GetUISettingStringValue("z_seam_y");
        this.check_z_seam_relative.Checked = jFile.GetUISettingBoolValue("z_seam_relative");
        this.check_outer_inset_first.Checked = jFile.GetUISettingBoolValue("outer_inset_first");
        this.t_retraction_hop.Text = jFile.GetUISettingStringValue("retraction_hop");
        this.check_retraction_hop_enabled.Checked = jFile.GetUISettingBoolValue("retraction_hop_enabled");
        this.t_retraction_min_travel.Text = jFile.GetUISettingStringValue("retraction_min_travel");
        this.check_support_connect_zigzags.Checked = jFile.GetUISettingBoolValue("support_connect_zigzags");
        this.t_raft_surface_speed.Text = jFile.GetUISettingStringValue("raft_surface_speed");
        this.t_raft_interface_speed.Text = jFile.GetUISettingStringValue("raft_interface_speed");
        this.t_raft_base_speed.Text = jFile.GetUISettingStringValue("raft_base_speed");
        this.t_wall_line_width_0.Text = jFile.GetUISettingStringValue("wall_line_width_0");
        this.t_wall_line_width_x.Text = jFile.GetUISettingStringValue("wall_line_width_x");
        this.t_skin_line_width.Text = jFile.GetUISettingStringValue("skin_line_width");
        this.t_infill_line_width.Text = jFile.GetUISettingStringValue("infill_line_width");
        this.t_support_line_width.Text = jFile.GetUISettingStringValue("support_line_width");
        this.t_skirt_brim_line_width.Text = jFile.GetUISettingStringValue("skirt_brim_line_width");
        this.t_prime_tower_line_width.Text = jFile.GetUISettingStringValue("prime_tower_line_width");
        this.t_raft_surface_line_width.Text = jFile.GetUISettingStringValue("raft_surface_line_width");
        this.t_raft_interface_line_width.Text = jFile.GetUISettingStringValue("raft_interface_line_width");
        this.t_raft_base_line_width.Text = jFile.GetUISettingStringValue("raft_base_line_width");
        this.t_initial_layer_line_width_factor.Text = jFile.GetUISettingStringValue("initial_layer_line_width_factor");
        this.t_wall_0_inset.Text = jFile.GetUISettingStringValue("wall_0_inset");
        // The token is read once and used twice: as text for the box and as a number for the
        // slicer panel's layer-0 temperature delta.
        var valueToken = jFile.GetUISettingValue("material_print_temperature_layer_0");
        this.t_material_print_temperature_layer_0.Text = (string)valueToken;
        // The null-coalescing operator turns a null token into 0, so a null token gives a delta of
        // 0.0 instead of throwing. A token that is present but not numeric makes the cast throw,
        // which the catch below reports.
        Main.main.slicerPanel.layer0TemperatureDelta = (double)(valueToken ?? 0);

        // The same infill-pattern parser maps the support, support-interface and infill pattern
        // combos, so all three share one string-to-index ordering.
        this.combo_support_pattern.SelectedIndex = parseStoreInfillPattern(jFile.GetUISettingStringValue("support_pattern"));
        this.combo_support_interface_pattern.SelectedIndex = parseStoreInfillPattern(jFile.GetUISettingStringValue("support_interface_pattern"));
        this.combo_retraction_combing.SelectedIndex = parseCombingMode(jFile.GetUISettingStringValue("retraction_combing"));
        this.combo_infill_pattern.SelectedIndex = parseStoreInfillPattern(jFile.GetUISettingStringValue("infill_pattern"));
        this.combo_z_seam_type.SelectedIndex = parseSeamType(jFile.GetUISettingStringValue("z_seam_type"));
        this.combo_z_seam_corner.SelectedIndex = parseSeamCorner(jFile.GetUISettingStringValue("z_seam_corner"));
        // The four extruder combos convert the stored extruder string to an index through jFile,
        // not through a local parser.
        this.combo_infill_extruder_nr.SelectedIndex = jFile.ParseExtruderUIStr2Index(jFile.GetUISettingStringValue("infill_extruder_nr"));
        this.combo_support_extruder_nr.SelectedIndex = jFile.ParseExtruderUIStr2Index(jFile.GetUISettingStringValue("support_extruder_nr"));
        this.combo_support_interface_extruder_nr.SelectedIndex = jFile.ParseExtruderUIStr2Index(jFile.GetUISettingStringValue("support_interface_extruder_nr"));
        this.combo_adhesion_extruder_nr.SelectedIndex = jFile.ParseExtruderUIStr2Index(jFile.GetUISettingStringValue("adhesion_extruder_nr"));
      }
      catch (Exception ex)
      {
        // Only the message is logged. The caller receives a new exception carrying just the
        // translated text, so the detail survives only in the log.
        WLog.Error("ReadJsonToAdvanceUI Error:" + ex.Message);
        throw new Exception(Trans.T("Read JsonObject fail!"));
      }

      // Runs the checkbox's change handler directly, with null sender and arguments, so that
      // controls tied to that box reflect the value just loaded.
      check_start_layers_at_same_position_CheckedChanged(null,null);
    }

    // 从组合中的Json中读取基本UI的值
    private void ReadJsonToBasicUI() 
    {
      // Needs the slicer panel, because every control set below lives there. Unlike the advanced
      // read, only BaseJson is checked here.
      if (Main.main.slicerPanel == null) return;

      if (jFile == null || jFile.BaseJson == null) return;         
      SlicerPanel uip = Main.main.slicerPanel;     
      try
      {
        uip.textLayerHeight.Text = jFile.GetUISettingStringValue("layer_height");
        
        // The displayed speed is derived, not read. For example, if CalculateTrackSpeedValue
        // returns 20, the box shows "60.0", because 40 is added and the result is formatted to one
        // decimal.
        uip.textSpeed.Text = (CalculateTrackSpeedValue()+40).ToString("0.0");
        uip.textInfillDensity.Text = jFile.GetUISettingStringValue("infill_sparse_density");
        uip.text_default_material_print_temperature.Text = jFile.GetUISettingStringValue("default_material_print_temperature");
        // The support-type and adhesion combo indices come from jFile helpers, not from a single
        // stored key.
        uip.combo_support_type.SelectedIndex = jFile.GetComboSupportIndex();
        uip.textPlatformTemperature.Text = jFile.GetUISettingStringValue("material_bed_temperature");
        uip.textSecondExtruderTemperature.Text = jFile.GetUISettingStringValue("default_material_print_temperature_1");
        uip.check_prime_tower_enable.Checked = jFile.GetUISettingBoolValue("prime_tower_enable");
        uip.check_ooze_shield_enabled.Checked = jFile.GetUISettingBoolValue("ooze_shield_enabled");
        uip.comboAdhesion.SelectedIndex = jFile.GetComboAdhesionIndex();
        // Runs after all fields are set, so the panel's track-temperature dictionary is synced
        // from the values just loaded.
        uip.SyncTextTrackTempDict();
      }
      catch (Exception) 
      {
        // The original exception is discarded without logging. The caller sees only the translated
        // message.
        throw new Exception(Trans.T("Read JsonObject fail!"));
      }      
    }    

    /// <summary>
    /// Negative indices are ignored; -1, for example, would otherwise fail the list lookup.
    /// Otherwise the index selects a file from jFile.ProfileList, and jFile reloads its speed JSON
    /// from that file.
    /// </summary>
    public void OnProfileSelectionChanged(int profileIndex)
    {
      if (profileIndex < 0) return;

      string profileFile = jFile.ProfileList[profileIndex];

      jFile.UpdateSpeedJson(profileFile);
    }

    public void OnMaterialSelectionChanged(int materialIndex,int profileIndex) 
    {
      // Only materialIndex is guarded. profileIndex is used as given, because the material reload
      // needs both the material file and the profile file.
      if (materialIndex < 0) return;

      string materialFile = jFile.MaterialList[materialIndex];
      string profileFile = jFile.ProfileList[profileIndex];
      jFile.UpdateMaterialJson(materialFile,profileFile);
    }

    /// <summary>
    /// Writes six speed settings from the basic panel into jFile, then mirrors them in the advanced
    /// text boxes. Settings are written one at a time, so if a key is missing, the settings before
    /// it are already stored. The exception is then logged and swallowed, and none of the text
    /// boxes are updated.
    /// </summary>
    public void OnBasicUISpeedChanged(Dictionary<string, string> SlicingSetting)
    {
      try
      {
        double speed_topbottom = ParseWii.stringToDouble(SlicingSetting["speed_topbottom"], 40);
        this.jFile.SetSettingValue("speed_topbottom", speed_topbottom);

        double speed_infill = ParseWii.stringToDouble(SlicingSetting["speed_infill"], 60);
        this.jFile.SetSettingValue("speed_infill", speed_infill);

        double speed_support_infill = ParseWii.stringToDouble(SlicingSetting["speed_support_infill"], 60);
        this.jFile.SetSettingValue("speed_support_infill", speed_support_infill);

        double speed_support_interface = ParseWii.stringToDouble(SlicingSetting["speed_support_interface"], 40);
        this.jFile.SetSettingValue("speed_support_interface", speed_support_interface);

        // The first-layer speed is derived from the outer speed plus 5. For example, an outerSpeed
        // of "25" stores 30.
        double speed_print_layer_0 = ParseWii.stringToDouble(SlicingSetting["outerSpeed"], 30) +5;
        this.jFile.SetSettingValue("speed_print_layer_0", speed_print_layer_0);

        double speed_travel = ParseWii.stringToDouble(SlicingSetting["travelSpeed"], 90);
        this.jFile.SetSettingValue("speed_travel", speed_travel);

        // These boxes receive the raw dictionary strings, while jFile received the parsed doubles.
        // If a string did not parse as expected, the box text and the stored value can differ.
        this.textSpeed_infill.Text = SlicingSetting["speed_infill"];
        this.textSpeed_support_infill.Text = SlicingSetting["speed_support_infill"];
        this.textSpeed_support_interface.Text = SlicingSetting["speed_support_interface"];
        this.textSpeed_topbottom.Text = SlicingSetting["speed_topbottom"];
        // This box alone shows the computed double, because its value is not a dictionary entry.
        this.textSpeed_layer_0.Text = speed_print_layer_0.ToString();
        this.textSpeed_travel.Text = SlicingSetting["travelSpeed"];
      }
      catch (Exception e)
      {
        WLog.Error(e.Message);
      }
    }

    /// <summary>
    /// Writes the non-speed basic settings into jFile: density, layer height, temperatures,
    /// toggles, adhesion and support. Unlike the speed method, it logs and rethrows, so a missing
    /// key or failed write reaches the caller. Settings written before the failure stay written.
    /// </summary>
    public void WriteBasicUIOtherSetting2Json(Dictionary<string, string> SlicingSetting) 
    {
    
      try
      {
      
        // The second argument differs per setting (15, 0.15, 200). The calls below for the second
        // temperature and bed temperature pass none.
        double infillDen = ParseWii.stringToDouble(SlicingSetting["infillDensity"], 15);
        this.jFile.SetSettingValue("infill_sparse_density", infillDen);

        double layerHeight = ParseWii.stringToDouble(SlicingSetting["layerHeight"], 0.15);
        this.jFile.SetSettingValue("layer_height", layerHeight);
       
        double temperature = ParseWii.stringToDouble(SlicingSetting["temperature"], 200);
        this.jFile.SetSettingValue("default_material_print_temperature", temperature);
        // The parsed value is kept in FirstTemperature as well as in jFile, so both hold the same
        // number.
        this.FirstTemperature =temperature;

        // The flags compare exactly with "true", so "True" or any other text stores false.
        this.jFile.SetSettingValue("prime_tower_enable", (SlicingSetting["prime_tower_enable"]=="true") ? true : false);
        this.jFile.SetSettingValue("ooze_shield_enabled", (SlicingSetting["ooze_shield_enabled"] == "true") ? true : false);
        // The adhesion string is stored as is, with no mapping.
        this.jFile.SetSettingValue("adhesion_type", SlicingSetting["adhesion"]);

        // The support choice goes through jFile.SetComboSupport rather than a single
        // SetSettingValue call.
        this.jFile.SetComboSupport(SlicingSetting["support"]);

        this.jFile.SetSettingValue("machine_heated_bed", (SlicingSetting["platformHeat"]=="true") ? true : false);
        // secondTemperature is set before its jFile write, so the field is updated even if that
        // write throws.
        this.secondTemperature = ParseWii.stringToDouble(SlicingSetting["secondTemperature"]);
        this.jFile.SetSettingValue("default_material_print_temperature_1", this.secondTemperature);
        this.jFile.SetSettingValue("material_bed_temperature", ParseWii.stringToDouble(SlicingSetting["material_bed_temperature"]));
      }
      catch (Exception e)
      {
        // Logs and rethrows the same exception object, so the caller sees the original exception
        // type and message.
        WLog.Error(e.Message); throw e;

      }
      
    }
  }
}
