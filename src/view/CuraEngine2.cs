/*
 * Builds the slicing-settings dialog: one partial Windows Forms class with tabs for speed, infill,
 * support, adhesion, retraction, material, travel, dual extrusion, seam, line width and mixing.
 * The constructor builds the controls, translates their captions and creates a SettingJsonFile
 * from a UI template under the program folder and a JSON profile folder under the work directory.
 * Whenever any JSON setting changes, the advanced view and then the basic view are reloaded from
 * the file. Extruder-train changes are passed on through this form's own event. Translate can run
 * again at any time, because it is subscribed to the application's language-change event.
 */
namespace Belraren.view
{
	using MatterHackers.PolygonMesh;
	using MatterHackers.VectorMath;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using Belraren;
	using Belraren.model;
	using Belraren.Slicing;

	public partial class CuraEngine2 : Form
	{
		/// <summary>
		/// Starts at 200 and can be changed only from inside this class, while the second
		/// temperature below is a public field anyone can overwrite.
		/// </summary>
		public double FirstTemperature { get; private set; } = 200;

		/// <summary>
		/// Default nozzle diameters for both nozzles and an upper length limit, used until other
		/// values are assigned.
		/// </summary>
		double nozzle0Size = 0.4, nozzle1Size = 0.4, machineMaxLength = 500;

		/// <summary>
		/// Falls back to 250 when Main.main.slicerPanel is null; otherwise reads MaxExtruderT from
		/// the current printer. The null check covers only the slicer panel, not the printer
		/// returned by machine.
		/// </summary>
		double ExtruderMaxTemperature
		{
			get
			{
				return Main.main.slicerPanel == null ? 250 : machine.MaxExtruderT;
			}
		}

		/// <summary>
		/// Defaults to 200, matching FirstTemperature, but is a plain public field, so other
		/// classes can overwrite it directly.
		/// </summary>
		public double secondTemperature = 200;

		private string slicefile;

		/// <summary>
		/// A Process handle that other classes can read but only this class can replace.
		/// </summary>
		public Process procConvert
		{
			get;
			private set;
		}

		/// <summary>
		/// Setting values from the last slice, kept as strings; other classes can read them, but
		/// only this class writes them.
		/// </summary>
		public string LastSliceMaterial
		{
			get;
			private set;
		}

		public string LastInfillDensity
		{
			get;
			private set;
		}

		public string LastExtruder0Temp
		{
			get;
			private set;
		}

		public string LastExtruder1Temp
		{
			get;
			private set;
		}

		public string LastBedTemp
		{
			get;
			private set;
		}

		/// <summary>
		/// Starts empty rather than null, so callers can use it as a string without a null check.
		/// </summary>
		public string mixLine = "";

		/// <summary>
		/// Raised with this form as sender whenever jFile reports an extruder-train change; the
		/// integer from jFile is passed on unchanged.
		/// </summary>
		public event EventHandler<int> ExtruderTrainsChanged;

		/// <summary>
		/// Starts as null; it is the container the form's components are registered in for
		/// disposal.
		/// </summary>
		private IContainer components = null;

		private TabControl tabControl2;

		private TabPage tabOthers;

		private TextBox text_xy_offset_layer_0;

		private Label l_xy_offset_layer_0;

		private TabPage tabDual;

		private TabPage tabTravel;

		private CheckBox check_start_layers_at_same_position;

		private Label l_start_layers_at_same_position;

		private ComboBox combo_retraction_combing;

		private Label l_retraction_combing;

		private TabPage tabMaterial;

		private TextBox text_material_diameter;

		private TextBox text_material_flow;

		private Label l_material_diameter;

		private Label l_material_flow;

		private Label l_material_flow_dependent_temperature;

		private CheckBox check_material_flow_dependent_temperature;

		private TabPage tabPageRetraction;

		private GroupBox groupBoxExpertRraction;

		private CheckBox check_retract_at_layer_change;

		private Label l_retract_at_layer_change;

		private CheckBox check_retraction_enable;

		private Label l_retraction_enable;

		private TextBox text_retraction_amount;

		private Label l_retraction_amount;

		private TextBox text_retraction_speed;

		private Label l_retraction_speed;

		private TabPage tabPageRaft;

		private GroupBox groupBoxRaft;

		private Label labelAirgap;

		private TextBox text_raft_airgap;

		private Label l_layer_0_z_overlap;

		private TextBox text_layer_0_z_overlap;

		private Label l_raft_base_thickness;

		private TextBox text_raft_base_thickness;

		private Label l_raft_margin;

		private TextBox text_raft_margin;

		private TabPage tabPageSupport;

		private GroupBox groupBoxSupport;

		private Label l_support_top_distance;

		private TextBox text_support_top_distance;

		private Label labelDistanceXY;

		private TextBox textSupportDisXY;

		private Label l_support_infill_density;

		private TextBox textSupportFillDensity;

		private ComboBox combo_support_pattern;

		private Label l_support_pattern;

		private TextBox text_support_angle;

		private TabPage tabPageNormalInfill;

		private GroupBox groupBoxNormalInfill;

		private ComboBox combo_infill_pattern;

		private Label l_infill_pattern;

		private Label l_gradual_infill_steps;

		private TextBox text_gradual_infill_steps;

		private CheckBox check_infill_before_walls;

		private Label l_infill_before_walls;

		private TabPage tabSpeed;

		private TextBox textSpeed_travel;

		private TextBox textSpeed_layer_0;

		private TextBox textSpeed_support_interface;

		private TextBox textSpeed_support_infill;

		private TextBox textSpeed_infill;

		private TextBox textOuterShellSpeed;

		private TextBox textSpeed_topbottom;

		private TextBox textInnerShellSpeed;

		private Label l_speed_travel;

		private Label l_speed_layer_0;

		private Label l_speed_support_interface;

		private Label l_speed_support_infill;

		private Label l_speed_infill;

		private Label l_outer_shell_speed;

		private Label l_speed_topbottom;

		private Label l_inner_shell_speed;

		private Label l_support_bottom_distance;

		private TextBox text_support_bottom_distance;

		private ComboBox combo_support_interface_pattern;

		private Label l_support_interface_pattern;

		private Label l_support_interface_density;

		private TextBox text_support_interface_density;

		private Label l_support_bottom_height;

		private TextBox text_support_bottom_height;

		private Label l_support_roof_height;

		private TextBox text_support_roof_height;

		private CheckBox check_support_interface_enable;

		private Label l_support_interface_enable;

		private TextBox text_brim_line_count;

		private Label l_brim_line_count;

		private TextBox text_skirt_line_count;

		private Label l_skirt_line_count;

		private CheckBox check_skin_alternate_rotation;

		private Label l_skin_alternate_rotation;

		private TextBox text_skin_outline_count;

		private Label l_skin_outline_count;

		private TextBox text_layer_start_y;

		private Label l_layer_start_y;

		private TextBox text_layer_start_x;

		private Label l_layer_start_x;

		/// <summary>
		/// Public, like the extruder combo boxes below, so other classes can reach these
		/// dual-extrusion controls directly.
		/// </summary>
		public GroupBox groupDual;

		private Label l_support_extruder_nr;

		private Label l_adhesion_extruder_nr;

		public ComboBox combo_support_extruder_nr;

		public ComboBox combo_adhesion_extruder_nr;

		private Label l_material_standby_temperature;

		private Label l_support_interface_extruder_nr;

		private TextBox text_standby_temperature;

		public ComboBox combo_support_interface_extruder_nr;

		private Label l_prime_tower_size;

		private TextBox text_ooze_shield_dist;

		private TextBox text_prime_tower_size;

		private Label l_ooze_shield_dist;

		private CheckBox check_cool_fan_enabled;

		private Label l_cool_fan_enabled;

		private TextBox text_top_thickness;

		private Label l_skin_layers_thickness;

		private Label l_infill_extruder_nr;

		public ComboBox combo_infill_extruder_nr;

		private TabPage tabMachine;

		private Label l_machine_nozzle1_size;

		private Label l_machine_nozzle0_size;

		private TextBox t_machine_nozzle0_size;

		private TextBox t_wall_line_count;

		private Label l_wall_line_count;

		private CheckBox check_draft_shield_enabled;

		private Label l_draft_shield_enabled;

		public TextBox t_machine_nozzle1_size;

		private TextBox t_material_print_temperature_layer_0;

		private Label l_Initial_layer_data_t;

		private TabPage tabSeam;

		private ComboBox combo_z_seam_type;

		private Label l_z_seam_type;

		private CheckBox check_z_seam_relative;

		private Label l_z_seam_relative;

		private ComboBox combo_z_seam_corner;

		private Label l_z_seam_corner;

		private TextBox t_z_seam_y;

		private Label l_z_seam_y;

		private TextBox t_z_seam_x;

		private Label l_z_seam_x;

		private CheckBox check_outer_inset_first;

		private Label l_outer_inset_first;

		private TextBox t_retraction_hop;

		private Label l_retraction_hop;

		private TextBox t_retraction_min_travel;

		private Label l_retraction_min_travel;

		/// <summary>
		/// Shows error markers next to input controls.
		/// </summary>
		private ErrorProvider errorProvider;

		private TabPage tabPageLineWidth;

		private TextBox t_prime_tower_line_width;

		private Label l_prime_tower_line_width;

		private TextBox t_raft_base_line_width;

		private Label l_raft_base_line_width;

		private TextBox t_raft_interface_line_width;

		private Label l_raft_interface_line_width;

		private TextBox t_raft_surface_line_width;

		private Label l_raft_surface_line_width;

		private TextBox t_skirt_brim_line_width;

		private Label l_skirt_brim_line_width;

		private TextBox t_support_line_width;

		private Label l_support_line_width;

		private TextBox t_infill_line_width;

		private Label l_infill_line_width;

		private TextBox t_skin_line_width;

		private Label l_skin_line_width;

		private TextBox t_wall_line_width_0;

		private TextBox t_wall_line_width_x;

		private Label l_wall_line_width_0;

		private Label l_wall_line_width_x;

		private Label l_mix_initial_factor;

		private Label l_mix_mode;

		/// <summary>
		/// The mix-mode controls are public, unlike most inputs here, so code outside this class
		/// can read or set them.
		/// </summary>
		public TextBox t_mix_initial_factor;

		public CheckBox check_mix_mode;

		private CheckBox check_support_connect_zigzags;

		private Label l_support_connect_zigzags;

		private Label l_gradual_mix;

		public CheckBox check_gradual_mix;

		public TextBox t_mix_end_height;

		private Label l_mix_end_height;

		private TabPage tabMixMode;

		public TextBox t_mix_end_factor;

		private Label l_mix_end_factor;

		public TextBox t_mix_initial_height;

		private Label l_mix_initial_height;

		public TextBox t_gradual_mix_steps;

		private Label l_gradual_mix_steps;

		public TabPage tabPageBasic;

		private Panel panelCloseButtons;

		private Button buttonOK;

		public Button buttonApply;

		private Button buttonAbort;

		/// <summary>
		/// Internal rather than private, so other classes in the same assembly can switch tabs or
		/// reach these pages.
		/// </summary>
		internal TabControl tabControlExpert;

		internal TabControl tabControl1;

		internal TabPage tabPageAdvanced;

		public TextBox t_adaptive_infill_density;

		private Label l_adaptive_infill_density;

		public TextBox t_adaptive_infill_threshold;

		private Label l_adaptive_infill;

		private Label l_adaptive_infill_threshold;

		public CheckBox check_adaptive_infill;

		private Label l_prime_tower_position_y;

		private TextBox t_prime_tower_position_y;

		private Label l_prime_tower_position_x;

		private TextBox t_prime_tower_position_x;

		private CheckBox check_retraction_hop_enabled;

		private Label l_retraction_hop_enabled;

		private Label l_support_angle;

		private TextBox t_switch_extruder_retraction_amount;

		private Label l_switch_extruder_retraction_amount;

		private TextBox t_raft_base_speed;

		private Label l_raft_base_speed;

		private TextBox t_raft_surface_speed;

		private Label l_raft_surface_speed;

		private TextBox t_raft_interface_speed;

		private Label l_raft_interface_speed;

		private TextBox t_initial_layer_line_width_factor;

		private Label l_initial_layer_line_width_factor;

		private TextBox text_hole_xy_offset;

		private Label l_hole_xy_offset;

		private TextBox t_wall_0_inset;

		private Label l_wall_0_inset;

		private CheckBox check_limit_support_retractions;

		private Label l_limit_support_retractions;

		private TextBox t_support_material_flow;

		private Label l_support_material_flow;

		private TextBox t_infill_material_flow;

		private Label l_infill_material_flow;

		private CheckBox check_print_thin_walls;

		private Label label_print_thin_walls;

		private TextBox t_min_wall_line_width;

		private Label l_min_wall_line_width;

		private CheckBox checkBox_standby_temperature;

		private Label label_standby_temperature;


		/// <summary>
		/// Created once in the constructor. Its AnyJChanged event drives the reload of both views,
		/// so every later change to the JSON settings reaches the UI through it.
		/// </summary>
		public SettingJsonFile jFile
		{
			get;
			private set;
		}

		/// <summary>
		/// Both flags start false and are public fields, so other classes set them directly.
		/// </summary>
		public bool useDualInSetting = false;

		public bool hasMerge = false;

		/// <summary>
		/// Expression-bodied, so each access reads Main.wiiMachine.CurrentPrinter again and always
		/// follows the printer that is current at that moment, with no cached copy.
		/// </summary>
		private XmlMachine machine => Main.wiiMachine.CurrentPrinter;

		/// <summary>
		/// The order matters: InitializeComponent must create the controls before Translate writes
		/// their Text, or Translate would dereference null fields. The language-change subscription
		/// then reruns Translate on the live controls.
		/// </summary>
		public CuraEngine2()
		{
			this.InitializeComponent();
			this.Translate();
			Main.main.languageChanged += Translate;
			// The read-only UI template ships with the program, in
			// data/profile/JsonProfiles/ui_settings.json under the startup folder.
			string jsonUiTemplate = Path.Combine(Application.StartupPath, "data", "profile", "JsonProfiles", "ui_settings.json");
			// The editable JSON profiles live in a separate folder under the user's work
			// directory, so changes do not touch the template that ships with the program.
			var jsonDir = Path.Combine(Main.globalSettings.Workdir, "JsonProfiles");
			// The object initializer assigns IsSingleMaterialModels only after SettingJsonFile's
			// constructor has returned. Any code inside that constructor therefore sees the
			// property's default, not this form's value.
			this.jFile = new SettingJsonFile(jsonDir, jsonUiTemplate, false)
			{
				IsSingleMaterialModels = IsSingleMaterialModels
			};
			// Re-raises jFile's event with this form as sender. The null-conditional invoke makes
			// it a no-op when nobody has subscribed.
			jFile.ExtruderTrainsChanged += t => ExtruderTrainsChanged?.Invoke(this, t);
			// Any JSON change refreshes the advanced controls first and the basic tab second. Both
			// read from jFile, so the two views show the same values after every change.
			jFile.AnyJChanged += () =>
			{
				ReadJsonToAdvanceUI();
				ReadJsonToBasicUI();
			};
		}

		/// <summary>
		/// Sets label, tab and window captions from translation lookups. Because it is wired to
		/// languageChanged, it can run many times and only overwrites Text values. The combo-box
		/// entries are translated at the end.
		/// </summary>
		public void Translate()
		{
			// Units such as (mm/s) are part of the translation key for these labels, so each
			// translation has to carry its own unit text.
			this.l_speed_topbottom.Text = Trans.T("Top/Bottom Speed(mm/s)");
			this.l_outer_shell_speed.Text = Trans.T("Outer shell speed(mm/s)");
			this.l_inner_shell_speed.Text = Trans.T("Inner shell speed(mm/s)");
			this.l_speed_infill.Text = Trans.T("Infill Speed(mm/s)");
			this.l_speed_support_infill.Text = Trans.T("Support Infill Speed(mm/s)");
			this.l_speed_support_interface.Text = Trans.T("Support Interface Speed(mm/s)");
			this.l_speed_layer_0.Text = Trans.T("Initial Layer Speed(mm/s)");
			this.l_speed_travel.Text = Trans.T("Travel speed(mm/s)");
			this.l_infill_pattern.Text = Trans.T("Infill Pattern:");
			this.l_infill_before_walls.Text = Trans.T("Infill Before Walls:");
			this.l_gradual_infill_steps.Text = Trans.T("Gradual Infill Steps:");
			this.l_support_pattern.Text = Trans.T("Support Pattern:");
			// The degree sign is part of the key here, so translators must keep it in their
			// string.
			this.l_support_angle.Text = Trans.T("Overhang angle for support(°):");
			this.l_support_infill_density.Text = Trans.T("Support infill density(%):");
			this.l_support_bottom_distance.Text = Trans.T("Support Bottom Gap(mm):");
			this.l_support_top_distance.Text = Trans.T("Support Top Gap(mm):");
			this.labelDistanceXY.Text = Trans.T("Distance X/Y(mm):");
			this.l_support_interface_enable.Text = Trans.T("Enable Support Interface");
			this.l_support_roof_height.Text = Trans.T("Support Top Thickness(mm)");
			this.l_support_bottom_height.Text = Trans.T("Support Bottom Thickness(mm)");
			this.l_support_interface_density.Text = Trans.T("Support Interface Density(%)");
			this.l_support_interface_pattern.Text = Trans.T("Support Interface Infill Pattern");
			this.labelAirgap.Text = Trans.T("Raft Air Gap(mm)");
			this.l_raft_margin.Text = Trans.T("Raft Extra Margin(mm)");
			this.l_raft_base_thickness.Text = Trans.T("Raft Base thickness(mm)");
			this.l_layer_0_z_overlap.Text = Trans.T("Initial Layer Z Overlap");
			this.l_brim_line_count.Text = Trans.T("Brim line amount");
			this.l_skirt_line_count.Text = Trans.T("Skirt Line Count");
			this.l_retraction_enable.Text = Trans.T("Horizontal Travel Retraction");
			this.l_retract_at_layer_change.Text = Trans.T("Retract at Layer Change");
			this.l_retraction_speed.Text = Trans.T("Retraction speed(mm/s):");
			this.l_retraction_amount.Text = Trans.T("Retraction distance(mm):");
			this.l_material_flow.Text = Trans.T("Filament flow(%):");
			this.l_material_diameter.Text = Trans.T("Filament Diameter(mm):");
			this.l_material_flow_dependent_temperature.Text = Trans.T("Auto Change Temperature:");
			this.l_retraction_combing.Text = Trans.T("Combing Mode");
			this.l_start_layers_at_same_position.Text = Trans.T("Start Layers at Same Position");
			this.l_layer_start_x.Text = Trans.T("Layer Start PositionX(mm)");
			this.l_layer_start_y.Text = Trans.T("Layer Start PositionY(mm)");
			this.l_material_standby_temperature.Text = Trans.T("Standby Temperature(°C)");
			this.label_standby_temperature.Text = Trans.T("Enable Standby Temperature");
			this.l_prime_tower_size.Text = Trans.T("Prime Tower Size(mm)");
			this.l_ooze_shield_dist.Text = Trans.T("Ooze Shield Distance(mm)");
			this.l_support_extruder_nr.Text = Trans.T("Support Filament");
			this.l_support_interface_extruder_nr.Text = Trans.T("Support Interface Filament");
			this.l_adhesion_extruder_nr.Text = Trans.T("Build Plate Adhesion Filament");
			this.l_skin_outline_count.Text = Trans.T("Extra Skin Wall Count");
			// Here the unit suffix is appended after the lookup, so the key holds only the words
			// and "(mm)" stays the same in every language.
			this.l_xy_offset_layer_0.Text = Trans.T("Initial Layer Horizontal Expansion") + "(mm)";
			this.l_hole_xy_offset.Text = Trans.T("Hole Horizontal Expansion") + "(mm)";
			this.l_skin_alternate_rotation.Text = Trans.T("Skin Alternate Rotation");

			// Tab page captions; the tab controls lay these pages out by their Text.
			this.tabSpeed.Text = Trans.T("Speed");
			this.tabPageNormalInfill.Text = Trans.T("Infill");
			this.tabPageSupport.Text = Trans.T("Support");
			this.tabPageRaft.Text = Trans.T("Build Plate Adhesion");
			this.tabPageRetraction.Text = Trans.T("Retraction");
			this.tabMaterial.Text = Trans.T("Material");
			this.tabTravel.Text = Trans.T("Travel");
			this.tabDual.Text = Trans.T("Dual Extrusion");
			this.tabOthers.Text = Trans.T("Others");
			this.l_cool_fan_enabled.Text = Trans.T("Enable Print Cooling");
			this.l_skin_layers_thickness.Text = Trans.T("Skin Layers Thickness(mm)");
			this.l_infill_extruder_nr.Text = Trans.T("Infill Filament");
			this.l_draft_shield_enabled.Text = Trans.T("Enable Draft Shield");
			this.tabMachine.Text = Trans.T("Machine");
			// Nozzle 0 is labelled as the right nozzle and nozzle 1 as the left.
			this.l_machine_nozzle0_size.Text = Trans.T("Right Nozzle Diameter(mm)");
			this.l_machine_nozzle1_size.Text = Trans.T("Left Nozzle Diameter(mm)");
			this.l_wall_line_count.Text = Trans.T("Wall Line Count");
			this.tabSeam.Text = Trans.T("Seam");
			this.l_outer_inset_first.Text = Trans.T("Outer Before Inner Walls:");
			this.l_Initial_layer_data_t.Text = Trans.T("Initial layer Increment(°C)");
			this.l_z_seam_type.Text = Trans.T("Z Seam Type");
			this.l_z_seam_x.Text = Trans.T("Z Seam X(mm)");
			this.l_z_seam_y.Text = Trans.T("Z Seam Y(mm)");
			this.l_z_seam_relative.Text = Trans.T("Z Seam Relative");
			this.l_z_seam_corner.Text = Trans.T("Hiding Seam Preference");
			this.l_retraction_hop.Text = Trans.T("Z Hop Height(mm):");
			// Uses the string Translate extension instead of Trans.T; both forms appear in this
			// method, and either one yields the text for the current language.
			this.l_retraction_hop_enabled.Text = "Z Hop When Retracted".Translate();
			this.l_retraction_min_travel.Text = Trans.T("Retraction Minimum Travel(mm):");
			this.tabPageLineWidth.Text = Trans.T("Line Width");
			this.l_wall_line_width_0.Text = Trans.T("Outer Wall Line Width(mm)");
			this.l_wall_line_width_x.Text = Trans.T("Inner Wall(s) Line Width(mm)");
			this.l_skin_line_width.Text = Trans.T("Top/Bottom Line Width(mm)");
			this.l_infill_line_width.Text = Trans.T("Infill Line Width(mm)");
			this.l_support_line_width.Text = Trans.T("Support Line Width(mm)");
			this.l_skirt_brim_line_width.Text = Trans.T("Skirt/Brim Line Width(mm)");
			this.l_prime_tower_line_width.Text = Trans.T("Prime Tower Line Width(mm)");
			this.l_raft_surface_line_width.Text = Trans.T("Raft Top Line Width(mm)");
			this.l_raft_interface_line_width.Text = Trans.T("Raft Middle Line Width(mm)");
			this.l_raft_base_line_width.Text = Trans.T("Raft Base Line Width(mm)");
			// The raft speed labels combine a translated phrase with a fixed "(mm/s)" suffix,
			// unlike the speed labels near the top, which translate the unit along with the words.
			this.l_raft_surface_speed.Text = "Raft Top Print Speed".Translate() + "(mm/s)";
			this.l_raft_interface_speed.Text = "Raft Middle Print Speed".Translate() + "(mm/s)";
			this.l_raft_base_speed.Text = "Raft Base Print Speed".Translate() + "(mm/s)";
			this.l_support_connect_zigzags.Text = Trans.T("Connect Support");

			// Captions for the mix tab, whose controls are public fields that other classes read.
			this.l_mix_mode.Text = Trans.T("Mix Mode");
			this.l_mix_initial_factor.Text = Trans.T("Initial Mix Factor");
			this.l_mix_initial_height.Text = Trans.T("Initial Mix Height(mm)");
			this.l_mix_end_factor.Text = Trans.T("End Mix Factor");
			// The caption key reads "End End Height(mm)" and is passed to the lookup exactly as
			// written, so any translation entry has to use that same key.
			this.l_mix_end_height.Text = Trans.T("End End Height(mm)");
			this.l_gradual_mix.Text = Trans.T("Gradual Mix");
			this.l_gradual_mix_steps.Text = Trans.T("Gradual Mix Layer Steps");
			this.tabMixMode.Text = Trans.T("Mix");

			// Top-level tab captions and the window title, all through the Translate extension.
			this.tabPageBasic.Text = "Basic".Translate();
			this.tabPageAdvanced.Text = "Advanced".Translate();
			this.Text = "Slicing Settings".Translate();

			// The adaptive-infill labels use the extension method; the call is split across lines,
			// but each is one Translate call on one literal.
			l_adaptive_infill.Text = "Enable Adaptive Infill".Translate();
			l_adaptive_infill_threshold.Text = "Adaptive Infill Threshold(mm)".Translate
				();
			l_adaptive_infill_density.Text = "Adaptive Infill Density(%)"
			.Translate();

			// The prime-tower position labels add their millimetre suffix after the lookup.
			l_prime_tower_position_x.Text = "Prime Tower X Position".Translate() + "(mm)";
			l_prime_tower_position_y.Text = "Prime Tower Y Position".Translate() + "(mm)";
			l_switch_extruder_retraction_amount.Text =
			"Nozzle Switch Retraction Distance".Translate() + "(mm)";
			// This factor's label carries a percent suffix, so its input is a percentage, not
			// millimetres.
			l_initial_layer_line_width_factor.Text = "Initial Layer Line Width Factor".Translate() + "(%)";
			l_wall_0_inset.Text = "Outer Wall Inset".Translate() + "(mm)";
			l_limit_support_retractions.Text = "Limit Support Retractions".Translate();
			l_support_material_flow.Text = "Support Flow".Translate();
			l_infill_material_flow.Text = "Infill Flow".Translate();
			label_print_thin_walls.Text = "Print Thin Walls".Translate();
			l_min_wall_line_width.Text = "Minimum Wall Line Width".Translate() + "(mm)";

			// Runs last, after all captions are set, so the combo-box entries also follow the
			// current language each time Translate runs.
			ComboxSelectingTranslate();
		}
	}
}
