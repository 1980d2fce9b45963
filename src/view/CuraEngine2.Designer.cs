namespace Belraren.view
{
    partial class CuraEngine2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuraEngine2));
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabSeam = new System.Windows.Forms.TabPage();
            this.check_z_seam_relative = new System.Windows.Forms.CheckBox();
            this.l_z_seam_relative = new System.Windows.Forms.Label();
            this.combo_z_seam_corner = new System.Windows.Forms.ComboBox();
            this.l_z_seam_corner = new System.Windows.Forms.Label();
            this.t_z_seam_y = new System.Windows.Forms.TextBox();
            this.l_z_seam_y = new System.Windows.Forms.Label();
            this.t_z_seam_x = new System.Windows.Forms.TextBox();
            this.l_z_seam_x = new System.Windows.Forms.Label();
            this.combo_z_seam_type = new System.Windows.Forms.ComboBox();
            this.l_z_seam_type = new System.Windows.Forms.Label();
            this.tabOthers = new System.Windows.Forms.TabPage();
            this.t_min_wall_line_width = new System.Windows.Forms.TextBox();
            this.l_min_wall_line_width = new System.Windows.Forms.Label();
            this.check_print_thin_walls = new System.Windows.Forms.CheckBox();
            this.label_print_thin_walls = new System.Windows.Forms.Label();
            this.t_wall_0_inset = new System.Windows.Forms.TextBox();
            this.l_wall_0_inset = new System.Windows.Forms.Label();
            this.text_hole_xy_offset = new System.Windows.Forms.TextBox();
            this.l_hole_xy_offset = new System.Windows.Forms.Label();
            this.check_draft_shield_enabled = new System.Windows.Forms.CheckBox();
            this.l_draft_shield_enabled = new System.Windows.Forms.Label();
            this.t_wall_line_count = new System.Windows.Forms.TextBox();
            this.l_wall_line_count = new System.Windows.Forms.Label();
            this.text_skin_outline_count = new System.Windows.Forms.TextBox();
            this.text_top_thickness = new System.Windows.Forms.TextBox();
            this.l_skin_layers_thickness = new System.Windows.Forms.Label();
            this.l_skin_outline_count = new System.Windows.Forms.Label();
            this.check_cool_fan_enabled = new System.Windows.Forms.CheckBox();
            this.l_cool_fan_enabled = new System.Windows.Forms.Label();
            this.check_skin_alternate_rotation = new System.Windows.Forms.CheckBox();
            this.l_skin_alternate_rotation = new System.Windows.Forms.Label();
            this.text_xy_offset_layer_0 = new System.Windows.Forms.TextBox();
            this.l_xy_offset_layer_0 = new System.Windows.Forms.Label();
            this.tabDual = new System.Windows.Forms.TabPage();
            this.groupDual = new System.Windows.Forms.GroupBox();
            this.l_prime_tower_position_y = new System.Windows.Forms.Label();
            this.t_prime_tower_position_y = new System.Windows.Forms.TextBox();
            this.l_prime_tower_position_x = new System.Windows.Forms.Label();
            this.t_prime_tower_position_x = new System.Windows.Forms.TextBox();
            this.l_infill_extruder_nr = new System.Windows.Forms.Label();
            this.combo_infill_extruder_nr = new System.Windows.Forms.ComboBox();
            this.l_support_extruder_nr = new System.Windows.Forms.Label();
            this.l_adhesion_extruder_nr = new System.Windows.Forms.Label();
            this.combo_support_extruder_nr = new System.Windows.Forms.ComboBox();
            this.combo_adhesion_extruder_nr = new System.Windows.Forms.ComboBox();
            this.l_material_standby_temperature = new System.Windows.Forms.Label();
            this.l_support_interface_extruder_nr = new System.Windows.Forms.Label();
            this.text_standby_temperature = new System.Windows.Forms.TextBox();
            this.combo_support_interface_extruder_nr = new System.Windows.Forms.ComboBox();
            this.l_prime_tower_size = new System.Windows.Forms.Label();
            this.text_ooze_shield_dist = new System.Windows.Forms.TextBox();
            this.text_prime_tower_size = new System.Windows.Forms.TextBox();
            this.l_ooze_shield_dist = new System.Windows.Forms.Label();
            this.tabMixMode = new System.Windows.Forms.TabPage();
            this.t_gradual_mix_steps = new System.Windows.Forms.TextBox();
            this.l_gradual_mix_steps = new System.Windows.Forms.Label();
            this.t_mix_end_factor = new System.Windows.Forms.TextBox();
            this.l_mix_end_factor = new System.Windows.Forms.Label();
            this.t_mix_initial_height = new System.Windows.Forms.TextBox();
            this.l_mix_initial_height = new System.Windows.Forms.Label();
            this.t_mix_end_height = new System.Windows.Forms.TextBox();
            this.l_mix_end_height = new System.Windows.Forms.Label();
            this.l_gradual_mix = new System.Windows.Forms.Label();
            this.check_gradual_mix = new System.Windows.Forms.CheckBox();
            this.t_mix_initial_factor = new System.Windows.Forms.TextBox();
            this.l_mix_mode = new System.Windows.Forms.Label();
            this.l_mix_initial_factor = new System.Windows.Forms.Label();
            this.check_mix_mode = new System.Windows.Forms.CheckBox();
            this.t_material_print_temperature_layer_0 = new System.Windows.Forms.TextBox();
            this.l_Initial_layer_data_t = new System.Windows.Forms.Label();
            this.tabTravel = new System.Windows.Forms.TabPage();
            this.text_layer_start_y = new System.Windows.Forms.TextBox();
            this.l_layer_start_y = new System.Windows.Forms.Label();
            this.text_layer_start_x = new System.Windows.Forms.TextBox();
            this.l_layer_start_x = new System.Windows.Forms.Label();
            this.check_start_layers_at_same_position = new System.Windows.Forms.CheckBox();
            this.l_start_layers_at_same_position = new System.Windows.Forms.Label();
            this.combo_retraction_combing = new System.Windows.Forms.ComboBox();
            this.l_retraction_combing = new System.Windows.Forms.Label();
            this.tabMaterial = new System.Windows.Forms.TabPage();
            this.t_infill_material_flow = new System.Windows.Forms.TextBox();
            this.l_infill_material_flow = new System.Windows.Forms.Label();
            this.t_support_material_flow = new System.Windows.Forms.TextBox();
            this.l_support_material_flow = new System.Windows.Forms.Label();
            this.text_material_diameter = new System.Windows.Forms.TextBox();
            this.text_material_flow = new System.Windows.Forms.TextBox();
            this.l_material_diameter = new System.Windows.Forms.Label();
            this.l_material_flow = new System.Windows.Forms.Label();
            this.l_material_flow_dependent_temperature = new System.Windows.Forms.Label();
            this.check_material_flow_dependent_temperature = new System.Windows.Forms.CheckBox();
            this.tabPageRetraction = new System.Windows.Forms.TabPage();
            this.groupBoxExpertRraction = new System.Windows.Forms.GroupBox();
            this.check_limit_support_retractions = new System.Windows.Forms.CheckBox();
            this.l_limit_support_retractions = new System.Windows.Forms.Label();
            this.t_switch_extruder_retraction_amount = new System.Windows.Forms.TextBox();
            this.l_switch_extruder_retraction_amount = new System.Windows.Forms.Label();
            this.check_retraction_hop_enabled = new System.Windows.Forms.CheckBox();
            this.l_retraction_hop_enabled = new System.Windows.Forms.Label();
            this.t_retraction_min_travel = new System.Windows.Forms.TextBox();
            this.l_retraction_min_travel = new System.Windows.Forms.Label();
            this.t_retraction_hop = new System.Windows.Forms.TextBox();
            this.l_retraction_hop = new System.Windows.Forms.Label();
            this.check_retract_at_layer_change = new System.Windows.Forms.CheckBox();
            this.l_retract_at_layer_change = new System.Windows.Forms.Label();
            this.check_retraction_enable = new System.Windows.Forms.CheckBox();
            this.l_retraction_enable = new System.Windows.Forms.Label();
            this.text_retraction_amount = new System.Windows.Forms.TextBox();
            this.l_retraction_amount = new System.Windows.Forms.Label();
            this.text_retraction_speed = new System.Windows.Forms.TextBox();
            this.l_retraction_speed = new System.Windows.Forms.Label();
            this.tabPageRaft = new System.Windows.Forms.TabPage();
            this.groupBoxRaft = new System.Windows.Forms.GroupBox();
            this.text_skirt_line_count = new System.Windows.Forms.TextBox();
            this.l_skirt_line_count = new System.Windows.Forms.Label();
            this.text_brim_line_count = new System.Windows.Forms.TextBox();
            this.l_brim_line_count = new System.Windows.Forms.Label();
            this.labelAirgap = new System.Windows.Forms.Label();
            this.text_raft_airgap = new System.Windows.Forms.TextBox();
            this.l_layer_0_z_overlap = new System.Windows.Forms.Label();
            this.text_layer_0_z_overlap = new System.Windows.Forms.TextBox();
            this.l_raft_base_thickness = new System.Windows.Forms.Label();
            this.text_raft_base_thickness = new System.Windows.Forms.TextBox();
            this.l_raft_margin = new System.Windows.Forms.Label();
            this.text_raft_margin = new System.Windows.Forms.TextBox();
            this.tabPageSupport = new System.Windows.Forms.TabPage();
            this.groupBoxSupport = new System.Windows.Forms.GroupBox();
            this.l_support_angle = new System.Windows.Forms.Label();
            this.check_support_connect_zigzags = new System.Windows.Forms.CheckBox();
            this.l_support_connect_zigzags = new System.Windows.Forms.Label();
            this.combo_support_interface_pattern = new System.Windows.Forms.ComboBox();
            this.l_support_interface_pattern = new System.Windows.Forms.Label();
            this.l_support_interface_density = new System.Windows.Forms.Label();
            this.text_support_interface_density = new System.Windows.Forms.TextBox();
            this.l_support_bottom_height = new System.Windows.Forms.Label();
            this.text_support_bottom_height = new System.Windows.Forms.TextBox();
            this.l_support_roof_height = new System.Windows.Forms.Label();
            this.text_support_roof_height = new System.Windows.Forms.TextBox();
            this.check_support_interface_enable = new System.Windows.Forms.CheckBox();
            this.l_support_interface_enable = new System.Windows.Forms.Label();
            this.l_support_bottom_distance = new System.Windows.Forms.Label();
            this.text_support_bottom_distance = new System.Windows.Forms.TextBox();
            this.l_support_top_distance = new System.Windows.Forms.Label();
            this.text_support_top_distance = new System.Windows.Forms.TextBox();
            this.labelDistanceXY = new System.Windows.Forms.Label();
            this.textSupportDisXY = new System.Windows.Forms.TextBox();
            this.l_support_infill_density = new System.Windows.Forms.Label();
            this.textSupportFillDensity = new System.Windows.Forms.TextBox();
            this.combo_support_pattern = new System.Windows.Forms.ComboBox();
            this.l_support_pattern = new System.Windows.Forms.Label();
            this.text_support_angle = new System.Windows.Forms.TextBox();
            this.tabPageNormalInfill = new System.Windows.Forms.TabPage();
            this.groupBoxNormalInfill = new System.Windows.Forms.GroupBox();
            this.t_adaptive_infill_density = new System.Windows.Forms.TextBox();
            this.l_adaptive_infill_density = new System.Windows.Forms.Label();
            this.t_adaptive_infill_threshold = new System.Windows.Forms.TextBox();
            this.l_adaptive_infill = new System.Windows.Forms.Label();
            this.l_adaptive_infill_threshold = new System.Windows.Forms.Label();
            this.check_adaptive_infill = new System.Windows.Forms.CheckBox();
            this.check_outer_inset_first = new System.Windows.Forms.CheckBox();
            this.l_outer_inset_first = new System.Windows.Forms.Label();
            this.combo_infill_pattern = new System.Windows.Forms.ComboBox();
            this.l_infill_pattern = new System.Windows.Forms.Label();
            this.l_gradual_infill_steps = new System.Windows.Forms.Label();
            this.text_gradual_infill_steps = new System.Windows.Forms.TextBox();
            this.check_infill_before_walls = new System.Windows.Forms.CheckBox();
            this.l_infill_before_walls = new System.Windows.Forms.Label();
            this.tabControlExpert = new System.Windows.Forms.TabControl();
            this.tabSpeed = new System.Windows.Forms.TabPage();
            this.t_raft_base_speed = new System.Windows.Forms.TextBox();
            this.l_raft_base_speed = new System.Windows.Forms.Label();
            this.t_raft_surface_speed = new System.Windows.Forms.TextBox();
            this.l_raft_surface_speed = new System.Windows.Forms.Label();
            this.t_raft_interface_speed = new System.Windows.Forms.TextBox();
            this.l_raft_interface_speed = new System.Windows.Forms.Label();
            this.textSpeed_travel = new System.Windows.Forms.TextBox();
            this.textSpeed_layer_0 = new System.Windows.Forms.TextBox();
            this.textSpeed_support_interface = new System.Windows.Forms.TextBox();
            this.textSpeed_support_infill = new System.Windows.Forms.TextBox();
            this.textSpeed_infill = new System.Windows.Forms.TextBox();
            this.textOuterShellSpeed = new System.Windows.Forms.TextBox();
            this.textSpeed_topbottom = new System.Windows.Forms.TextBox();
            this.textInnerShellSpeed = new System.Windows.Forms.TextBox();
            this.l_speed_travel = new System.Windows.Forms.Label();
            this.l_speed_layer_0 = new System.Windows.Forms.Label();
            this.l_speed_support_interface = new System.Windows.Forms.Label();
            this.l_speed_support_infill = new System.Windows.Forms.Label();
            this.l_speed_infill = new System.Windows.Forms.Label();
            this.l_outer_shell_speed = new System.Windows.Forms.Label();
            this.l_speed_topbottom = new System.Windows.Forms.Label();
            this.l_inner_shell_speed = new System.Windows.Forms.Label();
            this.tabMachine = new System.Windows.Forms.TabPage();
            this.l_machine_nozzle1_size = new System.Windows.Forms.Label();
            this.t_machine_nozzle1_size = new System.Windows.Forms.TextBox();
            this.l_machine_nozzle0_size = new System.Windows.Forms.Label();
            this.t_machine_nozzle0_size = new System.Windows.Forms.TextBox();
            this.tabPageLineWidth = new System.Windows.Forms.TabPage();
            this.t_initial_layer_line_width_factor = new System.Windows.Forms.TextBox();
            this.l_initial_layer_line_width_factor = new System.Windows.Forms.Label();
            this.t_prime_tower_line_width = new System.Windows.Forms.TextBox();
            this.l_prime_tower_line_width = new System.Windows.Forms.Label();
            this.t_raft_base_line_width = new System.Windows.Forms.TextBox();
            this.l_raft_base_line_width = new System.Windows.Forms.Label();
            this.t_raft_interface_line_width = new System.Windows.Forms.TextBox();
            this.l_raft_interface_line_width = new System.Windows.Forms.Label();
            this.t_raft_surface_line_width = new System.Windows.Forms.TextBox();
            this.l_raft_surface_line_width = new System.Windows.Forms.Label();
            this.t_skirt_brim_line_width = new System.Windows.Forms.TextBox();
            this.l_skirt_brim_line_width = new System.Windows.Forms.Label();
            this.t_support_line_width = new System.Windows.Forms.TextBox();
            this.l_support_line_width = new System.Windows.Forms.Label();
            this.t_infill_line_width = new System.Windows.Forms.TextBox();
            this.l_infill_line_width = new System.Windows.Forms.Label();
            this.t_skin_line_width = new System.Windows.Forms.TextBox();
            this.l_skin_line_width = new System.Windows.Forms.Label();
            this.t_wall_line_width_0 = new System.Windows.Forms.TextBox();
            this.t_wall_line_width_x = new System.Windows.Forms.TextBox();
            this.l_wall_line_width_0 = new System.Windows.Forms.Label();
            this.l_wall_line_width_x = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.panelCloseButtons = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.checkBox_standby_temperature = new System.Windows.Forms.CheckBox();
            this.label_standby_temperature = new System.Windows.Forms.Label();
            this.tabControl2.SuspendLayout();
            this.tabSeam.SuspendLayout();
            this.tabOthers.SuspendLayout();
            this.tabDual.SuspendLayout();
            this.groupDual.SuspendLayout();
            this.tabMixMode.SuspendLayout();
            this.tabTravel.SuspendLayout();
            this.tabMaterial.SuspendLayout();
            this.tabPageRetraction.SuspendLayout();
            this.groupBoxExpertRraction.SuspendLayout();
            this.tabPageRaft.SuspendLayout();
            this.groupBoxRaft.SuspendLayout();
            this.tabPageSupport.SuspendLayout();
            this.groupBoxSupport.SuspendLayout();
            this.tabPageNormalInfill.SuspendLayout();
            this.groupBoxNormalInfill.SuspendLayout();
            this.tabControlExpert.SuspendLayout();
            this.tabSpeed.SuspendLayout();
            this.tabMachine.SuspendLayout();
            this.tabPageLineWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.panelCloseButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabSeam);
            this.tabControl2.Controls.Add(this.tabOthers);
            this.tabControl2.Controls.Add(this.tabDual);
            this.tabControl2.Controls.Add(this.tabMixMode);
            this.tabControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl2.Location = new System.Drawing.Point(1, 290);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(729, 255);
            this.tabControl2.TabIndex = 46;
            // 
            // tabSeam
            // 
            this.tabSeam.Controls.Add(this.check_z_seam_relative);
            this.tabSeam.Controls.Add(this.l_z_seam_relative);
            this.tabSeam.Controls.Add(this.combo_z_seam_corner);
            this.tabSeam.Controls.Add(this.l_z_seam_corner);
            this.tabSeam.Controls.Add(this.t_z_seam_y);
            this.tabSeam.Controls.Add(this.l_z_seam_y);
            this.tabSeam.Controls.Add(this.t_z_seam_x);
            this.tabSeam.Controls.Add(this.l_z_seam_x);
            this.tabSeam.Controls.Add(this.combo_z_seam_type);
            this.tabSeam.Controls.Add(this.l_z_seam_type);
            this.tabSeam.Location = new System.Drawing.Point(4, 26);
            this.tabSeam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSeam.Name = "tabSeam";
            this.tabSeam.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSeam.Size = new System.Drawing.Size(721, 225);
            this.tabSeam.TabIndex = 11;
            this.tabSeam.Text = "Seam";
            this.tabSeam.UseVisualStyleBackColor = true;
            // 
            // check_z_seam_relative
            // 
            this.check_z_seam_relative.AutoSize = true;
            this.check_z_seam_relative.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_z_seam_relative.Location = new System.Drawing.Point(8, 195);
            this.check_z_seam_relative.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_z_seam_relative.Name = "check_z_seam_relative";
            this.check_z_seam_relative.Size = new System.Drawing.Size(15, 14);
            this.check_z_seam_relative.TabIndex = 53;
            this.check_z_seam_relative.UseVisualStyleBackColor = true;
            // 
            // l_z_seam_relative
            // 
            this.l_z_seam_relative.AutoSize = true;
            this.l_z_seam_relative.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_z_seam_relative.Location = new System.Drawing.Point(5, 178);
            this.l_z_seam_relative.Name = "l_z_seam_relative";
            this.l_z_seam_relative.Size = new System.Drawing.Size(100, 17);
            this.l_z_seam_relative.TabIndex = 52;
            this.l_z_seam_relative.Text = "Z Seam Relative";
            this.l_z_seam_relative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_z_seam_corner
            // 
            this.combo_z_seam_corner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_z_seam_corner.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_z_seam_corner.FormattingEnabled = true;
            this.combo_z_seam_corner.Items.AddRange(new object[] {
            "None",
            "Hide Seam",
            "Expose Seam",
            "Hide or Expose Seam"});
            this.combo_z_seam_corner.Location = new System.Drawing.Point(8, 149);
            this.combo_z_seam_corner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_z_seam_corner.Name = "combo_z_seam_corner";
            this.combo_z_seam_corner.Size = new System.Drawing.Size(140, 25);
            this.combo_z_seam_corner.TabIndex = 51;
            // 
            // l_z_seam_corner
            // 
            this.l_z_seam_corner.AutoSize = true;
            this.l_z_seam_corner.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_z_seam_corner.Location = new System.Drawing.Point(5, 132);
            this.l_z_seam_corner.Name = "l_z_seam_corner";
            this.l_z_seam_corner.Size = new System.Drawing.Size(148, 17);
            this.l_z_seam_corner.TabIndex = 50;
            this.l_z_seam_corner.Text = "Hiding Seam Preference";
            this.l_z_seam_corner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_z_seam_y
            // 
            this.t_z_seam_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_z_seam_y.Location = new System.Drawing.Point(8, 109);
            this.t_z_seam_y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_z_seam_y.Name = "t_z_seam_y";
            this.t_z_seam_y.Size = new System.Drawing.Size(143, 23);
            this.t_z_seam_y.TabIndex = 49;
            this.t_z_seam_y.Text = "0";
            // 
            // l_z_seam_y
            // 
            this.l_z_seam_y.AutoSize = true;
            this.l_z_seam_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_z_seam_y.Location = new System.Drawing.Point(5, 92);
            this.l_z_seam_y.Name = "l_z_seam_y";
            this.l_z_seam_y.Size = new System.Drawing.Size(92, 17);
            this.l_z_seam_y.TabIndex = 47;
            this.l_z_seam_y.Text = "Z Seam Y(mm)";
            this.l_z_seam_y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_z_seam_x
            // 
            this.t_z_seam_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_z_seam_x.Location = new System.Drawing.Point(8, 69);
            this.t_z_seam_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_z_seam_x.Name = "t_z_seam_x";
            this.t_z_seam_x.Size = new System.Drawing.Size(143, 23);
            this.t_z_seam_x.TabIndex = 48;
            this.t_z_seam_x.Text = "0";
            // 
            // l_z_seam_x
            // 
            this.l_z_seam_x.AutoSize = true;
            this.l_z_seam_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_z_seam_x.Location = new System.Drawing.Point(5, 52);
            this.l_z_seam_x.Name = "l_z_seam_x";
            this.l_z_seam_x.Size = new System.Drawing.Size(93, 17);
            this.l_z_seam_x.TabIndex = 46;
            this.l_z_seam_x.Text = "Z Seam X(mm)";
            this.l_z_seam_x.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_z_seam_type
            // 
            this.combo_z_seam_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_z_seam_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_z_seam_type.FormattingEnabled = true;
            this.combo_z_seam_type.Items.AddRange(new object[] {
            "Shortest",
            "User Specified",
            "Random",
            "Sharpest Corner"});
            this.combo_z_seam_type.Location = new System.Drawing.Point(8, 23);
            this.combo_z_seam_type.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_z_seam_type.Name = "combo_z_seam_type";
            this.combo_z_seam_type.Size = new System.Drawing.Size(140, 25);
            this.combo_z_seam_type.TabIndex = 44;
            this.combo_z_seam_type.SelectedIndexChanged += new System.EventHandler(this.combo_z_seam_type_SelectedIndexChanged);
            // 
            // l_z_seam_type
            // 
            this.l_z_seam_type.AutoSize = true;
            this.l_z_seam_type.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_z_seam_type.Location = new System.Drawing.Point(5, 6);
            this.l_z_seam_type.Name = "l_z_seam_type";
            this.l_z_seam_type.Size = new System.Drawing.Size(83, 17);
            this.l_z_seam_type.TabIndex = 43;
            this.l_z_seam_type.Text = "Z Seam Type";
            this.l_z_seam_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabOthers
            // 
            this.tabOthers.Controls.Add(this.t_min_wall_line_width);
            this.tabOthers.Controls.Add(this.l_min_wall_line_width);
            this.tabOthers.Controls.Add(this.check_print_thin_walls);
            this.tabOthers.Controls.Add(this.label_print_thin_walls);
            this.tabOthers.Controls.Add(this.t_wall_0_inset);
            this.tabOthers.Controls.Add(this.l_wall_0_inset);
            this.tabOthers.Controls.Add(this.text_hole_xy_offset);
            this.tabOthers.Controls.Add(this.l_hole_xy_offset);
            this.tabOthers.Controls.Add(this.check_draft_shield_enabled);
            this.tabOthers.Controls.Add(this.l_draft_shield_enabled);
            this.tabOthers.Controls.Add(this.t_wall_line_count);
            this.tabOthers.Controls.Add(this.l_wall_line_count);
            this.tabOthers.Controls.Add(this.text_skin_outline_count);
            this.tabOthers.Controls.Add(this.text_top_thickness);
            this.tabOthers.Controls.Add(this.l_skin_layers_thickness);
            this.tabOthers.Controls.Add(this.l_skin_outline_count);
            this.tabOthers.Controls.Add(this.check_cool_fan_enabled);
            this.tabOthers.Controls.Add(this.l_cool_fan_enabled);
            this.tabOthers.Controls.Add(this.check_skin_alternate_rotation);
            this.tabOthers.Controls.Add(this.l_skin_alternate_rotation);
            this.tabOthers.Controls.Add(this.text_xy_offset_layer_0);
            this.tabOthers.Controls.Add(this.l_xy_offset_layer_0);
            this.tabOthers.Location = new System.Drawing.Point(4, 26);
            this.tabOthers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabOthers.Name = "tabOthers";
            this.tabOthers.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabOthers.Size = new System.Drawing.Size(721, 225);
            this.tabOthers.TabIndex = 8;
            this.tabOthers.Text = "Others";
            this.tabOthers.UseVisualStyleBackColor = true;
            // 
            // t_min_wall_line_width
            // 
            this.t_min_wall_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_min_wall_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_min_wall_line_width.Location = new System.Drawing.Point(371, 198);
            this.t_min_wall_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_min_wall_line_width.Name = "t_min_wall_line_width";
            this.t_min_wall_line_width.Size = new System.Drawing.Size(143, 23);
            this.t_min_wall_line_width.TabIndex = 62;
            this.t_min_wall_line_width.Text = "0";
            // 
            // l_min_wall_line_width
            // 
            this.l_min_wall_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_min_wall_line_width.AutoSize = true;
            this.l_min_wall_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_min_wall_line_width.Location = new System.Drawing.Point(368, 182);
            this.l_min_wall_line_width.Name = "l_min_wall_line_width";
            this.l_min_wall_line_width.Size = new System.Drawing.Size(156, 17);
            this.l_min_wall_line_width.TabIndex = 61;
            this.l_min_wall_line_width.Text = "Minimum Wall Line Width";
            this.l_min_wall_line_width.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_print_thin_walls
            // 
            this.check_print_thin_walls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_print_thin_walls.AutoSize = true;
            this.check_print_thin_walls.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_print_thin_walls.Location = new System.Drawing.Point(371, 164);
            this.check_print_thin_walls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_print_thin_walls.Name = "check_print_thin_walls";
            this.check_print_thin_walls.Size = new System.Drawing.Size(15, 14);
            this.check_print_thin_walls.TabIndex = 60;
            this.check_print_thin_walls.UseVisualStyleBackColor = true;
            // 
            // label_print_thin_walls
            // 
            this.label_print_thin_walls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_print_thin_walls.AutoSize = true;
            this.label_print_thin_walls.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_print_thin_walls.Location = new System.Drawing.Point(368, 138);
            this.label_print_thin_walls.Name = "label_print_thin_walls";
            this.label_print_thin_walls.Size = new System.Drawing.Size(97, 17);
            this.label_print_thin_walls.TabIndex = 59;
            this.label_print_thin_walls.Text = "Print Thin Walls";
            this.label_print_thin_walls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_wall_0_inset
            // 
            this.t_wall_0_inset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_wall_0_inset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_wall_0_inset.Location = new System.Drawing.Point(371, 111);
            this.t_wall_0_inset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_wall_0_inset.Name = "t_wall_0_inset";
            this.t_wall_0_inset.Size = new System.Drawing.Size(143, 23);
            this.t_wall_0_inset.TabIndex = 58;
            this.t_wall_0_inset.Text = "0";
            // 
            // l_wall_0_inset
            // 
            this.l_wall_0_inset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_wall_0_inset.AutoSize = true;
            this.l_wall_0_inset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_wall_0_inset.Location = new System.Drawing.Point(368, 94);
            this.l_wall_0_inset.Name = "l_wall_0_inset";
            this.l_wall_0_inset.Size = new System.Drawing.Size(102, 17);
            this.l_wall_0_inset.TabIndex = 57;
            this.l_wall_0_inset.Text = "Outer Wall Inset";
            this.l_wall_0_inset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_hole_xy_offset
            // 
            this.text_hole_xy_offset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_hole_xy_offset.Location = new System.Drawing.Point(9, 107);
            this.text_hole_xy_offset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_hole_xy_offset.Name = "text_hole_xy_offset";
            this.text_hole_xy_offset.Size = new System.Drawing.Size(143, 23);
            this.text_hole_xy_offset.TabIndex = 56;
            this.text_hole_xy_offset.Text = "0";
            // 
            // l_hole_xy_offset
            // 
            this.l_hole_xy_offset.AutoSize = true;
            this.l_hole_xy_offset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_hole_xy_offset.Location = new System.Drawing.Point(6, 90);
            this.l_hole_xy_offset.Name = "l_hole_xy_offset";
            this.l_hole_xy_offset.Size = new System.Drawing.Size(192, 17);
            this.l_hole_xy_offset.TabIndex = 55;
            this.l_hole_xy_offset.Text = "Hole Horizontal Expansion(mm)";
            this.l_hole_xy_offset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_draft_shield_enabled
            // 
            this.check_draft_shield_enabled.AutoSize = true;
            this.check_draft_shield_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_draft_shield_enabled.Location = new System.Drawing.Point(9, 189);
            this.check_draft_shield_enabled.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_draft_shield_enabled.Name = "check_draft_shield_enabled";
            this.check_draft_shield_enabled.Size = new System.Drawing.Size(15, 14);
            this.check_draft_shield_enabled.TabIndex = 54;
            this.check_draft_shield_enabled.UseVisualStyleBackColor = true;
            // 
            // l_draft_shield_enabled
            // 
            this.l_draft_shield_enabled.AutoSize = true;
            this.l_draft_shield_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_draft_shield_enabled.Location = new System.Drawing.Point(6, 172);
            this.l_draft_shield_enabled.Name = "l_draft_shield_enabled";
            this.l_draft_shield_enabled.Size = new System.Drawing.Size(119, 17);
            this.l_draft_shield_enabled.TabIndex = 53;
            this.l_draft_shield_enabled.Text = "Enable Draft Shield";
            this.l_draft_shield_enabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_wall_line_count
            // 
            this.t_wall_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_wall_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_wall_line_count.Location = new System.Drawing.Point(371, 23);
            this.t_wall_line_count.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_wall_line_count.Name = "t_wall_line_count";
            this.t_wall_line_count.Size = new System.Drawing.Size(143, 23);
            this.t_wall_line_count.TabIndex = 52;
            this.t_wall_line_count.Text = "1";
            // 
            // l_wall_line_count
            // 
            this.l_wall_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_wall_line_count.AutoSize = true;
            this.l_wall_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_wall_line_count.Location = new System.Drawing.Point(368, 6);
            this.l_wall_line_count.Name = "l_wall_line_count";
            this.l_wall_line_count.Size = new System.Drawing.Size(98, 17);
            this.l_wall_line_count.TabIndex = 51;
            this.l_wall_line_count.Text = "Wall Line Count";
            this.l_wall_line_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_skin_outline_count
            // 
            this.text_skin_outline_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_skin_outline_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_skin_outline_count.Location = new System.Drawing.Point(371, 67);
            this.text_skin_outline_count.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_skin_outline_count.Name = "text_skin_outline_count";
            this.text_skin_outline_count.Size = new System.Drawing.Size(143, 23);
            this.text_skin_outline_count.TabIndex = 46;
            this.text_skin_outline_count.Text = "0";
            // 
            // text_top_thickness
            // 
            this.text_top_thickness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_top_thickness.Location = new System.Drawing.Point(8, 23);
            this.text_top_thickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_top_thickness.Name = "text_top_thickness";
            this.text_top_thickness.Size = new System.Drawing.Size(143, 23);
            this.text_top_thickness.TabIndex = 47;
            this.text_top_thickness.Text = "0.8";
            // 
            // l_skin_layers_thickness
            // 
            this.l_skin_layers_thickness.AutoSize = true;
            this.l_skin_layers_thickness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_skin_layers_thickness.Location = new System.Drawing.Point(5, 6);
            this.l_skin_layers_thickness.Name = "l_skin_layers_thickness";
            this.l_skin_layers_thickness.Size = new System.Drawing.Size(163, 17);
            this.l_skin_layers_thickness.TabIndex = 36;
            this.l_skin_layers_thickness.Text = "Skin Layers Thickness(mm)";
            this.l_skin_layers_thickness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_skin_outline_count
            // 
            this.l_skin_outline_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_skin_outline_count.AutoSize = true;
            this.l_skin_outline_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_skin_outline_count.Location = new System.Drawing.Point(368, 50);
            this.l_skin_outline_count.Name = "l_skin_outline_count";
            this.l_skin_outline_count.Size = new System.Drawing.Size(132, 17);
            this.l_skin_outline_count.TabIndex = 30;
            this.l_skin_outline_count.Text = "Extra Skin Wall Count";
            this.l_skin_outline_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_cool_fan_enabled
            // 
            this.check_cool_fan_enabled.AutoSize = true;
            this.check_cool_fan_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_cool_fan_enabled.Location = new System.Drawing.Point(9, 149);
            this.check_cool_fan_enabled.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_cool_fan_enabled.Name = "check_cool_fan_enabled";
            this.check_cool_fan_enabled.Size = new System.Drawing.Size(15, 14);
            this.check_cool_fan_enabled.TabIndex = 50;
            this.check_cool_fan_enabled.UseVisualStyleBackColor = true;
            // 
            // l_cool_fan_enabled
            // 
            this.l_cool_fan_enabled.AutoSize = true;
            this.l_cool_fan_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_cool_fan_enabled.Location = new System.Drawing.Point(6, 132);
            this.l_cool_fan_enabled.Name = "l_cool_fan_enabled";
            this.l_cool_fan_enabled.Size = new System.Drawing.Size(126, 17);
            this.l_cool_fan_enabled.TabIndex = 34;
            this.l_cool_fan_enabled.Text = "Enable Print Cooling";
            this.l_cool_fan_enabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_skin_alternate_rotation
            // 
            this.check_skin_alternate_rotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_skin_alternate_rotation.AutoSize = true;
            this.check_skin_alternate_rotation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_skin_alternate_rotation.Location = new System.Drawing.Point(577, 175);
            this.check_skin_alternate_rotation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_skin_alternate_rotation.Name = "check_skin_alternate_rotation";
            this.check_skin_alternate_rotation.Size = new System.Drawing.Size(15, 14);
            this.check_skin_alternate_rotation.TabIndex = 49;
            this.check_skin_alternate_rotation.UseVisualStyleBackColor = true;
            this.check_skin_alternate_rotation.Visible = false;
            // 
            // l_skin_alternate_rotation
            // 
            this.l_skin_alternate_rotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_skin_alternate_rotation.AutoSize = true;
            this.l_skin_alternate_rotation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_skin_alternate_rotation.Location = new System.Drawing.Point(574, 149);
            this.l_skin_alternate_rotation.Name = "l_skin_alternate_rotation";
            this.l_skin_alternate_rotation.Size = new System.Drawing.Size(141, 17);
            this.l_skin_alternate_rotation.TabIndex = 32;
            this.l_skin_alternate_rotation.Text = "Skin Alternate Rotation";
            this.l_skin_alternate_rotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_skin_alternate_rotation.Visible = false;
            // 
            // text_xy_offset_layer_0
            // 
            this.text_xy_offset_layer_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_xy_offset_layer_0.Location = new System.Drawing.Point(8, 63);
            this.text_xy_offset_layer_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_xy_offset_layer_0.Name = "text_xy_offset_layer_0";
            this.text_xy_offset_layer_0.Size = new System.Drawing.Size(143, 23);
            this.text_xy_offset_layer_0.TabIndex = 48;
            this.text_xy_offset_layer_0.Text = "0";
            // 
            // l_xy_offset_layer_0
            // 
            this.l_xy_offset_layer_0.AutoSize = true;
            this.l_xy_offset_layer_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_xy_offset_layer_0.Location = new System.Drawing.Point(5, 46);
            this.l_xy_offset_layer_0.Name = "l_xy_offset_layer_0";
            this.l_xy_offset_layer_0.Size = new System.Drawing.Size(231, 17);
            this.l_xy_offset_layer_0.TabIndex = 29;
            this.l_xy_offset_layer_0.Text = "Initial Layer Horizontal Expansion(mm)";
            this.l_xy_offset_layer_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabDual
            // 
            this.tabDual.Controls.Add(this.groupDual);
            this.tabDual.Location = new System.Drawing.Point(4, 26);
            this.tabDual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDual.Name = "tabDual";
            this.tabDual.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDual.Size = new System.Drawing.Size(721, 225);
            this.tabDual.TabIndex = 9;
            this.tabDual.Text = "Dual Extrusion";
            this.tabDual.UseVisualStyleBackColor = true;
            // 
            // groupDual
            // 
            this.groupDual.Controls.Add(this.checkBox_standby_temperature);
            this.groupDual.Controls.Add(this.label_standby_temperature);
            this.groupDual.Controls.Add(this.l_prime_tower_position_y);
            this.groupDual.Controls.Add(this.t_prime_tower_position_y);
            this.groupDual.Controls.Add(this.l_prime_tower_position_x);
            this.groupDual.Controls.Add(this.t_prime_tower_position_x);
            this.groupDual.Controls.Add(this.l_infill_extruder_nr);
            this.groupDual.Controls.Add(this.combo_infill_extruder_nr);
            this.groupDual.Controls.Add(this.l_support_extruder_nr);
            this.groupDual.Controls.Add(this.l_adhesion_extruder_nr);
            this.groupDual.Controls.Add(this.combo_support_extruder_nr);
            this.groupDual.Controls.Add(this.combo_adhesion_extruder_nr);
            this.groupDual.Controls.Add(this.l_material_standby_temperature);
            this.groupDual.Controls.Add(this.l_support_interface_extruder_nr);
            this.groupDual.Controls.Add(this.text_standby_temperature);
            this.groupDual.Controls.Add(this.combo_support_interface_extruder_nr);
            this.groupDual.Controls.Add(this.l_prime_tower_size);
            this.groupDual.Controls.Add(this.text_ooze_shield_dist);
            this.groupDual.Controls.Add(this.text_prime_tower_size);
            this.groupDual.Controls.Add(this.l_ooze_shield_dist);
            this.groupDual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDual.Location = new System.Drawing.Point(3, 4);
            this.groupDual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupDual.Name = "groupDual";
            this.groupDual.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupDual.Size = new System.Drawing.Size(715, 217);
            this.groupDual.TabIndex = 0;
            this.groupDual.TabStop = false;
            // 
            // l_prime_tower_position_y
            // 
            this.l_prime_tower_position_y.AutoSize = true;
            this.l_prime_tower_position_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_prime_tower_position_y.Location = new System.Drawing.Point(6, 168);
            this.l_prime_tower_position_y.Name = "l_prime_tower_position_y";
            this.l_prime_tower_position_y.Size = new System.Drawing.Size(172, 17);
            this.l_prime_tower_position_y.TabIndex = 48;
            this.l_prime_tower_position_y.Text = "Prime Tower Y Position(mm)";
            this.l_prime_tower_position_y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_prime_tower_position_y
            // 
            this.t_prime_tower_position_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_prime_tower_position_y.Location = new System.Drawing.Point(9, 185);
            this.t_prime_tower_position_y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_prime_tower_position_y.Name = "t_prime_tower_position_y";
            this.t_prime_tower_position_y.Size = new System.Drawing.Size(144, 23);
            this.t_prime_tower_position_y.TabIndex = 47;
            this.t_prime_tower_position_y.Text = "80";
            // 
            // l_prime_tower_position_x
            // 
            this.l_prime_tower_position_x.AutoSize = true;
            this.l_prime_tower_position_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_prime_tower_position_x.Location = new System.Drawing.Point(6, 128);
            this.l_prime_tower_position_x.Name = "l_prime_tower_position_x";
            this.l_prime_tower_position_x.Size = new System.Drawing.Size(173, 17);
            this.l_prime_tower_position_x.TabIndex = 46;
            this.l_prime_tower_position_x.Text = "Prime Tower X Position(mm)";
            this.l_prime_tower_position_x.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_prime_tower_position_x
            // 
            this.t_prime_tower_position_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_prime_tower_position_x.Location = new System.Drawing.Point(9, 145);
            this.t_prime_tower_position_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_prime_tower_position_x.Name = "t_prime_tower_position_x";
            this.t_prime_tower_position_x.Size = new System.Drawing.Size(144, 23);
            this.t_prime_tower_position_x.TabIndex = 45;
            this.t_prime_tower_position_x.Text = "-95";
            // 
            // l_infill_extruder_nr
            // 
            this.l_infill_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_infill_extruder_nr.AutoSize = true;
            this.l_infill_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_infill_extruder_nr.Location = new System.Drawing.Point(365, 174);
            this.l_infill_extruder_nr.Name = "l_infill_extruder_nr";
            this.l_infill_extruder_nr.Size = new System.Drawing.Size(85, 17);
            this.l_infill_extruder_nr.TabIndex = 44;
            this.l_infill_extruder_nr.Text = "Infill Extruder";
            this.l_infill_extruder_nr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_infill_extruder_nr
            // 
            this.combo_infill_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_infill_extruder_nr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_infill_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_infill_extruder_nr.FormattingEnabled = true;
            this.combo_infill_extruder_nr.Items.AddRange(new object[] {
            "Default",
            "Right Extruder",
            "Left Extruder"});
            this.combo_infill_extruder_nr.Location = new System.Drawing.Point(368, 191);
            this.combo_infill_extruder_nr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_infill_extruder_nr.Name = "combo_infill_extruder_nr";
            this.combo_infill_extruder_nr.Size = new System.Drawing.Size(142, 25);
            this.combo_infill_extruder_nr.TabIndex = 43;
            // 
            // l_support_extruder_nr
            // 
            this.l_support_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_extruder_nr.AutoSize = true;
            this.l_support_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_extruder_nr.Location = new System.Drawing.Point(365, 48);
            this.l_support_extruder_nr.Name = "l_support_extruder_nr";
            this.l_support_extruder_nr.Size = new System.Drawing.Size(108, 17);
            this.l_support_extruder_nr.TabIndex = 38;
            this.l_support_extruder_nr.Text = "Support Extruder";
            this.l_support_extruder_nr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_adhesion_extruder_nr
            // 
            this.l_adhesion_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_adhesion_extruder_nr.AutoSize = true;
            this.l_adhesion_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_adhesion_extruder_nr.Location = new System.Drawing.Point(365, 132);
            this.l_adhesion_extruder_nr.Name = "l_adhesion_extruder_nr";
            this.l_adhesion_extruder_nr.Size = new System.Drawing.Size(180, 17);
            this.l_adhesion_extruder_nr.TabIndex = 42;
            this.l_adhesion_extruder_nr.Text = "Build Plate Adhesion Extruder";
            this.l_adhesion_extruder_nr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_support_extruder_nr
            // 
            this.combo_support_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_support_extruder_nr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_support_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_support_extruder_nr.FormattingEnabled = true;
            this.combo_support_extruder_nr.Items.AddRange(new object[] {
            "Default",
            "Right Extruder",
            "Left Extruder"});
            this.combo_support_extruder_nr.Location = new System.Drawing.Point(368, 65);
            this.combo_support_extruder_nr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_support_extruder_nr.Name = "combo_support_extruder_nr";
            this.combo_support_extruder_nr.Size = new System.Drawing.Size(142, 25);
            this.combo_support_extruder_nr.TabIndex = 12;
            // 
            // combo_adhesion_extruder_nr
            // 
            this.combo_adhesion_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_adhesion_extruder_nr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_adhesion_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_adhesion_extruder_nr.FormattingEnabled = true;
            this.combo_adhesion_extruder_nr.Items.AddRange(new object[] {
            "Default",
            "Right Extruder",
            "Left Extruder"});
            this.combo_adhesion_extruder_nr.Location = new System.Drawing.Point(368, 149);
            this.combo_adhesion_extruder_nr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_adhesion_extruder_nr.Name = "combo_adhesion_extruder_nr";
            this.combo_adhesion_extruder_nr.Size = new System.Drawing.Size(142, 25);
            this.combo_adhesion_extruder_nr.TabIndex = 14;
            // 
            // l_material_standby_temperature
            // 
            this.l_material_standby_temperature.AutoSize = true;
            this.l_material_standby_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_material_standby_temperature.Location = new System.Drawing.Point(6, 48);
            this.l_material_standby_temperature.Name = "l_material_standby_temperature";
            this.l_material_standby_temperature.Size = new System.Drawing.Size(155, 17);
            this.l_material_standby_temperature.TabIndex = 12;
            this.l_material_standby_temperature.Text = "Standby Temperature(°C)";
            this.l_material_standby_temperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_support_interface_extruder_nr
            // 
            this.l_support_interface_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_interface_extruder_nr.AutoSize = true;
            this.l_support_interface_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_interface_extruder_nr.Location = new System.Drawing.Point(365, 90);
            this.l_support_interface_extruder_nr.Name = "l_support_interface_extruder_nr";
            this.l_support_interface_extruder_nr.Size = new System.Drawing.Size(163, 17);
            this.l_support_interface_extruder_nr.TabIndex = 40;
            this.l_support_interface_extruder_nr.Text = "Support Interface Extruder";
            this.l_support_interface_extruder_nr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_standby_temperature
            // 
            this.text_standby_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_standby_temperature.Location = new System.Drawing.Point(9, 65);
            this.text_standby_temperature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_standby_temperature.Name = "text_standby_temperature";
            this.text_standby_temperature.Size = new System.Drawing.Size(144, 23);
            this.text_standby_temperature.TabIndex = 9;
            this.text_standby_temperature.Text = "150";
            // 
            // combo_support_interface_extruder_nr
            // 
            this.combo_support_interface_extruder_nr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_support_interface_extruder_nr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_support_interface_extruder_nr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_support_interface_extruder_nr.FormattingEnabled = true;
            this.combo_support_interface_extruder_nr.Items.AddRange(new object[] {
            "Default",
            "Right Extruder",
            "Left Extruder"});
            this.combo_support_interface_extruder_nr.Location = new System.Drawing.Point(368, 107);
            this.combo_support_interface_extruder_nr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_support_interface_extruder_nr.Name = "combo_support_interface_extruder_nr";
            this.combo_support_interface_extruder_nr.Size = new System.Drawing.Size(142, 25);
            this.combo_support_interface_extruder_nr.TabIndex = 13;
            // 
            // l_prime_tower_size
            // 
            this.l_prime_tower_size.AutoSize = true;
            this.l_prime_tower_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_prime_tower_size.Location = new System.Drawing.Point(6, 88);
            this.l_prime_tower_size.Name = "l_prime_tower_size";
            this.l_prime_tower_size.Size = new System.Drawing.Size(138, 17);
            this.l_prime_tower_size.TabIndex = 14;
            this.l_prime_tower_size.Text = "Prime Tower Size(mm)";
            this.l_prime_tower_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_ooze_shield_dist
            // 
            this.text_ooze_shield_dist.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_ooze_shield_dist.Location = new System.Drawing.Point(366, 25);
            this.text_ooze_shield_dist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_ooze_shield_dist.Name = "text_ooze_shield_dist";
            this.text_ooze_shield_dist.Size = new System.Drawing.Size(144, 23);
            this.text_ooze_shield_dist.TabIndex = 11;
            this.text_ooze_shield_dist.Text = "2";
            // 
            // text_prime_tower_size
            // 
            this.text_prime_tower_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_prime_tower_size.Location = new System.Drawing.Point(9, 105);
            this.text_prime_tower_size.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_prime_tower_size.Name = "text_prime_tower_size";
            this.text_prime_tower_size.Size = new System.Drawing.Size(144, 23);
            this.text_prime_tower_size.TabIndex = 10;
            this.text_prime_tower_size.Text = "15";
            // 
            // l_ooze_shield_dist
            // 
            this.l_ooze_shield_dist.AutoSize = true;
            this.l_ooze_shield_dist.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_ooze_shield_dist.Location = new System.Drawing.Point(363, 8);
            this.l_ooze_shield_dist.Name = "l_ooze_shield_dist";
            this.l_ooze_shield_dist.Size = new System.Drawing.Size(161, 17);
            this.l_ooze_shield_dist.TabIndex = 16;
            this.l_ooze_shield_dist.Text = "Ooze Shield Distance(mm)";
            this.l_ooze_shield_dist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMixMode
            // 
            this.tabMixMode.Controls.Add(this.t_gradual_mix_steps);
            this.tabMixMode.Controls.Add(this.l_gradual_mix_steps);
            this.tabMixMode.Controls.Add(this.t_mix_end_factor);
            this.tabMixMode.Controls.Add(this.l_mix_end_factor);
            this.tabMixMode.Controls.Add(this.t_mix_initial_height);
            this.tabMixMode.Controls.Add(this.l_mix_initial_height);
            this.tabMixMode.Controls.Add(this.t_mix_end_height);
            this.tabMixMode.Controls.Add(this.l_mix_end_height);
            this.tabMixMode.Controls.Add(this.l_gradual_mix);
            this.tabMixMode.Controls.Add(this.check_gradual_mix);
            this.tabMixMode.Controls.Add(this.t_mix_initial_factor);
            this.tabMixMode.Controls.Add(this.l_mix_mode);
            this.tabMixMode.Controls.Add(this.l_mix_initial_factor);
            this.tabMixMode.Controls.Add(this.check_mix_mode);
            this.tabMixMode.Location = new System.Drawing.Point(4, 26);
            this.tabMixMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMixMode.Name = "tabMixMode";
            this.tabMixMode.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMixMode.Size = new System.Drawing.Size(721, 225);
            this.tabMixMode.TabIndex = 12;
            this.tabMixMode.Text = "Mix";
            this.tabMixMode.UseVisualStyleBackColor = true;
            // 
            // t_gradual_mix_steps
            // 
            this.t_gradual_mix_steps.Enabled = false;
            this.t_gradual_mix_steps.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_gradual_mix_steps.Location = new System.Drawing.Point(8, 103);
            this.t_gradual_mix_steps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_gradual_mix_steps.Name = "t_gradual_mix_steps";
            this.t_gradual_mix_steps.Size = new System.Drawing.Size(103, 23);
            this.t_gradual_mix_steps.TabIndex = 58;
            this.t_gradual_mix_steps.Text = "2";
            // 
            // l_gradual_mix_steps
            // 
            this.l_gradual_mix_steps.AutoSize = true;
            this.l_gradual_mix_steps.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_gradual_mix_steps.Location = new System.Drawing.Point(5, 86);
            this.l_gradual_mix_steps.Name = "l_gradual_mix_steps";
            this.l_gradual_mix_steps.Size = new System.Drawing.Size(115, 17);
            this.l_gradual_mix_steps.TabIndex = 57;
            this.l_gradual_mix_steps.Text = "Gradual Mix Steps";
            // 
            // t_mix_end_factor
            // 
            this.t_mix_end_factor.Enabled = false;
            this.t_mix_end_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_mix_end_factor.Location = new System.Drawing.Point(371, 103);
            this.t_mix_end_factor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_mix_end_factor.Name = "t_mix_end_factor";
            this.t_mix_end_factor.Size = new System.Drawing.Size(143, 23);
            this.t_mix_end_factor.TabIndex = 56;
            this.t_mix_end_factor.Text = "0";
            // 
            // l_mix_end_factor
            // 
            this.l_mix_end_factor.AutoSize = true;
            this.l_mix_end_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_mix_end_factor.Location = new System.Drawing.Point(368, 86);
            this.l_mix_end_factor.Name = "l_mix_end_factor";
            this.l_mix_end_factor.Size = new System.Drawing.Size(95, 17);
            this.l_mix_end_factor.TabIndex = 55;
            this.l_mix_end_factor.Text = "End Mix Factor";
            this.l_mix_end_factor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_mix_initial_height
            // 
            this.t_mix_initial_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_mix_initial_height.Location = new System.Drawing.Point(371, 63);
            this.t_mix_initial_height.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_mix_initial_height.Name = "t_mix_initial_height";
            this.t_mix_initial_height.Size = new System.Drawing.Size(143, 23);
            this.t_mix_initial_height.TabIndex = 54;
            this.t_mix_initial_height.Text = "0";
            // 
            // l_mix_initial_height
            // 
            this.l_mix_initial_height.AutoSize = true;
            this.l_mix_initial_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_mix_initial_height.Location = new System.Drawing.Point(368, 46);
            this.l_mix_initial_height.Name = "l_mix_initial_height";
            this.l_mix_initial_height.Size = new System.Drawing.Size(136, 17);
            this.l_mix_initial_height.TabIndex = 53;
            this.l_mix_initial_height.Text = "Initial Mix Height(mm)";
            this.l_mix_initial_height.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_mix_end_height
            // 
            this.t_mix_end_height.Enabled = false;
            this.t_mix_end_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_mix_end_height.Location = new System.Drawing.Point(371, 143);
            this.t_mix_end_height.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_mix_end_height.Name = "t_mix_end_height";
            this.t_mix_end_height.Size = new System.Drawing.Size(143, 23);
            this.t_mix_end_height.TabIndex = 52;
            this.t_mix_end_height.Text = "0";
            // 
            // l_mix_end_height
            // 
            this.l_mix_end_height.AutoSize = true;
            this.l_mix_end_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_mix_end_height.Location = new System.Drawing.Point(368, 126);
            this.l_mix_end_height.Name = "l_mix_end_height";
            this.l_mix_end_height.Size = new System.Drawing.Size(128, 17);
            this.l_mix_end_height.TabIndex = 51;
            this.l_mix_end_height.Text = "End End Height(mm)";
            this.l_mix_end_height.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_gradual_mix
            // 
            this.l_gradual_mix.AutoSize = true;
            this.l_gradual_mix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_gradual_mix.Location = new System.Drawing.Point(5, 46);
            this.l_gradual_mix.Name = "l_gradual_mix";
            this.l_gradual_mix.Size = new System.Drawing.Size(79, 17);
            this.l_gradual_mix.TabIndex = 49;
            this.l_gradual_mix.Text = "Gradual Mix";
            this.l_gradual_mix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_gradual_mix
            // 
            this.check_gradual_mix.AutoSize = true;
            this.check_gradual_mix.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_gradual_mix.Location = new System.Drawing.Point(8, 63);
            this.check_gradual_mix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_gradual_mix.Name = "check_gradual_mix";
            this.check_gradual_mix.Size = new System.Drawing.Size(15, 14);
            this.check_gradual_mix.TabIndex = 50;
            this.check_gradual_mix.UseVisualStyleBackColor = true;
            this.check_gradual_mix.CheckedChanged += new System.EventHandler(this.checkBoxGradualMix_CheckedChanged);
            // 
            // t_mix_initial_factor
            // 
            this.t_mix_initial_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_mix_initial_factor.Location = new System.Drawing.Point(371, 23);
            this.t_mix_initial_factor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_mix_initial_factor.Name = "t_mix_initial_factor";
            this.t_mix_initial_factor.Size = new System.Drawing.Size(143, 23);
            this.t_mix_initial_factor.TabIndex = 48;
            this.t_mix_initial_factor.Text = "1";
            // 
            // l_mix_mode
            // 
            this.l_mix_mode.AutoSize = true;
            this.l_mix_mode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_mix_mode.Location = new System.Drawing.Point(5, 6);
            this.l_mix_mode.Name = "l_mix_mode";
            this.l_mix_mode.Size = new System.Drawing.Size(68, 17);
            this.l_mix_mode.TabIndex = 45;
            this.l_mix_mode.Text = "Mix Mode";
            this.l_mix_mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_mix_initial_factor
            // 
            this.l_mix_initial_factor.AutoSize = true;
            this.l_mix_initial_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_mix_initial_factor.Location = new System.Drawing.Point(368, 6);
            this.l_mix_initial_factor.Name = "l_mix_initial_factor";
            this.l_mix_initial_factor.Size = new System.Drawing.Size(104, 17);
            this.l_mix_initial_factor.TabIndex = 46;
            this.l_mix_initial_factor.Text = "Initial Mix Factor";
            this.l_mix_initial_factor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_mix_mode
            // 
            this.check_mix_mode.AutoSize = true;
            this.check_mix_mode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_mix_mode.Location = new System.Drawing.Point(8, 23);
            this.check_mix_mode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_mix_mode.Name = "check_mix_mode";
            this.check_mix_mode.Size = new System.Drawing.Size(15, 14);
            this.check_mix_mode.TabIndex = 47;
            this.check_mix_mode.UseVisualStyleBackColor = true;
            // 
            // t_material_print_temperature_layer_0
            // 
            this.t_material_print_temperature_layer_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_material_print_temperature_layer_0.Location = new System.Drawing.Point(9, 107);
            this.t_material_print_temperature_layer_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_material_print_temperature_layer_0.Name = "t_material_print_temperature_layer_0";
            this.t_material_print_temperature_layer_0.Size = new System.Drawing.Size(143, 23);
            this.t_material_print_temperature_layer_0.TabIndex = 58;
            this.t_material_print_temperature_layer_0.Text = "10";
            // 
            // l_Initial_layer_data_t
            // 
            this.l_Initial_layer_data_t.AutoSize = true;
            this.l_Initial_layer_data_t.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_Initial_layer_data_t.Location = new System.Drawing.Point(6, 90);
            this.l_Initial_layer_data_t.Name = "l_Initial_layer_data_t";
            this.l_Initial_layer_data_t.Size = new System.Drawing.Size(154, 17);
            this.l_Initial_layer_data_t.TabIndex = 57;
            this.l_Initial_layer_data_t.Text = "Initial layer Increment(°C)";
            this.l_Initial_layer_data_t.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabTravel
            // 
            this.tabTravel.Controls.Add(this.text_layer_start_y);
            this.tabTravel.Controls.Add(this.l_layer_start_y);
            this.tabTravel.Controls.Add(this.text_layer_start_x);
            this.tabTravel.Controls.Add(this.l_layer_start_x);
            this.tabTravel.Controls.Add(this.check_start_layers_at_same_position);
            this.tabTravel.Controls.Add(this.l_start_layers_at_same_position);
            this.tabTravel.Controls.Add(this.combo_retraction_combing);
            this.tabTravel.Controls.Add(this.l_retraction_combing);
            this.tabTravel.Location = new System.Drawing.Point(4, 26);
            this.tabTravel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabTravel.Name = "tabTravel";
            this.tabTravel.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabTravel.Size = new System.Drawing.Size(725, 260);
            this.tabTravel.TabIndex = 10;
            this.tabTravel.Text = "Travel";
            this.tabTravel.UseVisualStyleBackColor = true;
            // 
            // text_layer_start_y
            // 
            this.text_layer_start_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_layer_start_y.Location = new System.Drawing.Point(8, 145);
            this.text_layer_start_y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_layer_start_y.Name = "text_layer_start_y";
            this.text_layer_start_y.Size = new System.Drawing.Size(143, 23);
            this.text_layer_start_y.TabIndex = 45;
            this.text_layer_start_y.Text = "0";
            this.text_layer_start_y.Visible = false;
            // 
            // l_layer_start_y
            // 
            this.l_layer_start_y.AutoSize = true;
            this.l_layer_start_y.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_layer_start_y.Location = new System.Drawing.Point(5, 128);
            this.l_layer_start_y.Name = "l_layer_start_y";
            this.l_layer_start_y.Size = new System.Drawing.Size(157, 17);
            this.l_layer_start_y.TabIndex = 37;
            this.l_layer_start_y.Text = "Layer Start PositionY(mm)";
            this.l_layer_start_y.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_layer_start_y.Visible = false;
            // 
            // text_layer_start_x
            // 
            this.text_layer_start_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_layer_start_x.Location = new System.Drawing.Point(8, 105);
            this.text_layer_start_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_layer_start_x.Name = "text_layer_start_x";
            this.text_layer_start_x.Size = new System.Drawing.Size(143, 23);
            this.text_layer_start_x.TabIndex = 44;
            this.text_layer_start_x.Text = "0";
            this.text_layer_start_x.Visible = false;
            // 
            // l_layer_start_x
            // 
            this.l_layer_start_x.AutoSize = true;
            this.l_layer_start_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_layer_start_x.Location = new System.Drawing.Point(5, 88);
            this.l_layer_start_x.Name = "l_layer_start_x";
            this.l_layer_start_x.Size = new System.Drawing.Size(158, 17);
            this.l_layer_start_x.TabIndex = 36;
            this.l_layer_start_x.Text = "Layer Start PositionX(mm)";
            this.l_layer_start_x.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_layer_start_x.Visible = false;
            // 
            // check_start_layers_at_same_position
            // 
            this.check_start_layers_at_same_position.AutoSize = true;
            this.check_start_layers_at_same_position.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_start_layers_at_same_position.Location = new System.Drawing.Point(8, 70);
            this.check_start_layers_at_same_position.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_start_layers_at_same_position.Name = "check_start_layers_at_same_position";
            this.check_start_layers_at_same_position.Size = new System.Drawing.Size(15, 14);
            this.check_start_layers_at_same_position.TabIndex = 43;
            this.check_start_layers_at_same_position.UseVisualStyleBackColor = true;
            this.check_start_layers_at_same_position.Visible = false;
            this.check_start_layers_at_same_position.CheckedChanged += new System.EventHandler(this.check_start_layers_at_same_position_CheckedChanged);
            // 
            // l_start_layers_at_same_position
            // 
            this.l_start_layers_at_same_position.AutoSize = true;
            this.l_start_layers_at_same_position.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_start_layers_at_same_position.Location = new System.Drawing.Point(5, 50);
            this.l_start_layers_at_same_position.Name = "l_start_layers_at_same_position";
            this.l_start_layers_at_same_position.Size = new System.Drawing.Size(177, 17);
            this.l_start_layers_at_same_position.TabIndex = 33;
            this.l_start_layers_at_same_position.Text = "Start Layers at Same Position";
            this.l_start_layers_at_same_position.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_start_layers_at_same_position.Visible = false;
            // 
            // combo_retraction_combing
            // 
            this.combo_retraction_combing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_retraction_combing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_retraction_combing.FormattingEnabled = true;
            this.combo_retraction_combing.Items.AddRange(new object[] {
            "Off",
            "All",
            "No Skin"});
            this.combo_retraction_combing.Location = new System.Drawing.Point(8, 23);
            this.combo_retraction_combing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_retraction_combing.Name = "combo_retraction_combing";
            this.combo_retraction_combing.Size = new System.Drawing.Size(140, 25);
            this.combo_retraction_combing.TabIndex = 42;
            // 
            // l_retraction_combing
            // 
            this.l_retraction_combing.AutoSize = true;
            this.l_retraction_combing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_combing.Location = new System.Drawing.Point(5, 6);
            this.l_retraction_combing.Name = "l_retraction_combing";
            this.l_retraction_combing.Size = new System.Drawing.Size(100, 17);
            this.l_retraction_combing.TabIndex = 31;
            this.l_retraction_combing.Text = "Combing Mode";
            this.l_retraction_combing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMaterial
            // 
            this.tabMaterial.Controls.Add(this.t_infill_material_flow);
            this.tabMaterial.Controls.Add(this.l_infill_material_flow);
            this.tabMaterial.Controls.Add(this.t_support_material_flow);
            this.tabMaterial.Controls.Add(this.l_support_material_flow);
            this.tabMaterial.Controls.Add(this.t_material_print_temperature_layer_0);
            this.tabMaterial.Controls.Add(this.text_material_diameter);
            this.tabMaterial.Controls.Add(this.l_Initial_layer_data_t);
            this.tabMaterial.Controls.Add(this.text_material_flow);
            this.tabMaterial.Controls.Add(this.l_material_diameter);
            this.tabMaterial.Controls.Add(this.l_material_flow);
            this.tabMaterial.Controls.Add(this.l_material_flow_dependent_temperature);
            this.tabMaterial.Controls.Add(this.check_material_flow_dependent_temperature);
            this.tabMaterial.Location = new System.Drawing.Point(4, 26);
            this.tabMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMaterial.Name = "tabMaterial";
            this.tabMaterial.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMaterial.Size = new System.Drawing.Size(725, 260);
            this.tabMaterial.TabIndex = 8;
            this.tabMaterial.Text = "Material";
            this.tabMaterial.UseVisualStyleBackColor = true;
            // 
            // t_infill_material_flow
            // 
            this.t_infill_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_infill_material_flow.Location = new System.Drawing.Point(354, 23);
            this.t_infill_material_flow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_infill_material_flow.Name = "t_infill_material_flow";
            this.t_infill_material_flow.Size = new System.Drawing.Size(143, 23);
            this.t_infill_material_flow.TabIndex = 62;
            this.t_infill_material_flow.Text = "100";
            // 
            // l_infill_material_flow
            // 
            this.l_infill_material_flow.AutoSize = true;
            this.l_infill_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_infill_material_flow.Location = new System.Drawing.Point(351, 6);
            this.l_infill_material_flow.Name = "l_infill_material_flow";
            this.l_infill_material_flow.Size = new System.Drawing.Size(154, 17);
            this.l_infill_material_flow.TabIndex = 61;
            this.l_infill_material_flow.Text = "Support Filament flow(%)";
            this.l_infill_material_flow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_support_material_flow
            // 
            this.t_support_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_support_material_flow.Location = new System.Drawing.Point(354, 63);
            this.t_support_material_flow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_support_material_flow.Name = "t_support_material_flow";
            this.t_support_material_flow.Size = new System.Drawing.Size(143, 23);
            this.t_support_material_flow.TabIndex = 60;
            this.t_support_material_flow.Text = "100";
            // 
            // l_support_material_flow
            // 
            this.l_support_material_flow.AutoSize = true;
            this.l_support_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_material_flow.Location = new System.Drawing.Point(351, 46);
            this.l_support_material_flow.Name = "l_support_material_flow";
            this.l_support_material_flow.Size = new System.Drawing.Size(154, 17);
            this.l_support_material_flow.TabIndex = 59;
            this.l_support_material_flow.Text = "Support Filament flow(%)";
            this.l_support_material_flow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_material_diameter
            // 
            this.text_material_diameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_material_diameter.Location = new System.Drawing.Point(8, 63);
            this.text_material_diameter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_material_diameter.Name = "text_material_diameter";
            this.text_material_diameter.Size = new System.Drawing.Size(143, 23);
            this.text_material_diameter.TabIndex = 40;
            this.text_material_diameter.Text = "1.75";
            // 
            // text_material_flow
            // 
            this.text_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_material_flow.Location = new System.Drawing.Point(8, 23);
            this.text_material_flow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_material_flow.Name = "text_material_flow";
            this.text_material_flow.Size = new System.Drawing.Size(143, 23);
            this.text_material_flow.TabIndex = 39;
            this.text_material_flow.Text = "100";
            // 
            // l_material_diameter
            // 
            this.l_material_diameter.AutoSize = true;
            this.l_material_diameter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_material_diameter.Location = new System.Drawing.Point(5, 46);
            this.l_material_diameter.Name = "l_material_diameter";
            this.l_material_diameter.Size = new System.Drawing.Size(146, 17);
            this.l_material_diameter.TabIndex = 35;
            this.l_material_diameter.Text = "Filament Diameter(mm):";
            this.l_material_diameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_material_flow
            // 
            this.l_material_flow.AutoSize = true;
            this.l_material_flow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_material_flow.Location = new System.Drawing.Point(5, 6);
            this.l_material_flow.Name = "l_material_flow";
            this.l_material_flow.Size = new System.Drawing.Size(103, 17);
            this.l_material_flow.TabIndex = 32;
            this.l_material_flow.Text = "Filament flow(%)";
            this.l_material_flow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_material_flow_dependent_temperature
            // 
            this.l_material_flow_dependent_temperature.AutoSize = true;
            this.l_material_flow_dependent_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_material_flow_dependent_temperature.Location = new System.Drawing.Point(6, 165);
            this.l_material_flow_dependent_temperature.Name = "l_material_flow_dependent_temperature";
            this.l_material_flow_dependent_temperature.Size = new System.Drawing.Size(165, 17);
            this.l_material_flow_dependent_temperature.TabIndex = 30;
            this.l_material_flow_dependent_temperature.Text = "Auto Change Temperature:";
            this.l_material_flow_dependent_temperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_material_flow_dependent_temperature.Visible = false;
            // 
            // check_material_flow_dependent_temperature
            // 
            this.check_material_flow_dependent_temperature.AutoSize = true;
            this.check_material_flow_dependent_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_material_flow_dependent_temperature.Location = new System.Drawing.Point(9, 182);
            this.check_material_flow_dependent_temperature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_material_flow_dependent_temperature.Name = "check_material_flow_dependent_temperature";
            this.check_material_flow_dependent_temperature.Size = new System.Drawing.Size(15, 14);
            this.check_material_flow_dependent_temperature.TabIndex = 41;
            this.check_material_flow_dependent_temperature.UseVisualStyleBackColor = true;
            this.check_material_flow_dependent_temperature.Visible = false;
            // 
            // tabPageRetraction
            // 
            this.tabPageRetraction.Controls.Add(this.groupBoxExpertRraction);
            this.tabPageRetraction.Location = new System.Drawing.Point(4, 26);
            this.tabPageRetraction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRetraction.Name = "tabPageRetraction";
            this.tabPageRetraction.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRetraction.Size = new System.Drawing.Size(725, 260);
            this.tabPageRetraction.TabIndex = 0;
            this.tabPageRetraction.Text = "Retraction";
            this.tabPageRetraction.UseVisualStyleBackColor = true;
            // 
            // groupBoxExpertRraction
            // 
            this.groupBoxExpertRraction.Controls.Add(this.check_limit_support_retractions);
            this.groupBoxExpertRraction.Controls.Add(this.l_limit_support_retractions);
            this.groupBoxExpertRraction.Controls.Add(this.t_switch_extruder_retraction_amount);
            this.groupBoxExpertRraction.Controls.Add(this.l_switch_extruder_retraction_amount);
            this.groupBoxExpertRraction.Controls.Add(this.check_retraction_hop_enabled);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_hop_enabled);
            this.groupBoxExpertRraction.Controls.Add(this.t_retraction_min_travel);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_min_travel);
            this.groupBoxExpertRraction.Controls.Add(this.t_retraction_hop);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_hop);
            this.groupBoxExpertRraction.Controls.Add(this.check_retract_at_layer_change);
            this.groupBoxExpertRraction.Controls.Add(this.l_retract_at_layer_change);
            this.groupBoxExpertRraction.Controls.Add(this.check_retraction_enable);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_enable);
            this.groupBoxExpertRraction.Controls.Add(this.text_retraction_amount);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_amount);
            this.groupBoxExpertRraction.Controls.Add(this.text_retraction_speed);
            this.groupBoxExpertRraction.Controls.Add(this.l_retraction_speed);
            this.groupBoxExpertRraction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExpertRraction.Location = new System.Drawing.Point(3, 4);
            this.groupBoxExpertRraction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxExpertRraction.Name = "groupBoxExpertRraction";
            this.groupBoxExpertRraction.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxExpertRraction.Size = new System.Drawing.Size(719, 252);
            this.groupBoxExpertRraction.TabIndex = 22;
            this.groupBoxExpertRraction.TabStop = false;
            // 
            // check_limit_support_retractions
            // 
            this.check_limit_support_retractions.AutoSize = true;
            this.check_limit_support_retractions.Checked = true;
            this.check_limit_support_retractions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_limit_support_retractions.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_limit_support_retractions.Location = new System.Drawing.Point(371, 108);
            this.check_limit_support_retractions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_limit_support_retractions.Name = "check_limit_support_retractions";
            this.check_limit_support_retractions.Size = new System.Drawing.Size(15, 14);
            this.check_limit_support_retractions.TabIndex = 48;
            this.check_limit_support_retractions.UseVisualStyleBackColor = true;
            // 
            // l_limit_support_retractions
            // 
            this.l_limit_support_retractions.AutoSize = true;
            this.l_limit_support_retractions.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_limit_support_retractions.Location = new System.Drawing.Point(368, 90);
            this.l_limit_support_retractions.Name = "l_limit_support_retractions";
            this.l_limit_support_retractions.Size = new System.Drawing.Size(149, 17);
            this.l_limit_support_retractions.TabIndex = 47;
            this.l_limit_support_retractions.Text = "Limit Support Retraction";
            this.l_limit_support_retractions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_switch_extruder_retraction_amount
            // 
            this.t_switch_extruder_retraction_amount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_switch_extruder_retraction_amount.Location = new System.Drawing.Point(9, 227);
            this.t_switch_extruder_retraction_amount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_switch_extruder_retraction_amount.Name = "t_switch_extruder_retraction_amount";
            this.t_switch_extruder_retraction_amount.Size = new System.Drawing.Size(143, 23);
            this.t_switch_extruder_retraction_amount.TabIndex = 46;
            this.t_switch_extruder_retraction_amount.Text = "0";
            // 
            // l_switch_extruder_retraction_amount
            // 
            this.l_switch_extruder_retraction_amount.AutoSize = true;
            this.l_switch_extruder_retraction_amount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_switch_extruder_retraction_amount.Location = new System.Drawing.Point(6, 210);
            this.l_switch_extruder_retraction_amount.Name = "l_switch_extruder_retraction_amount";
            this.l_switch_extruder_retraction_amount.Size = new System.Drawing.Size(237, 17);
            this.l_switch_extruder_retraction_amount.TabIndex = 45;
            this.l_switch_extruder_retraction_amount.Text = "Nozzle Switch Retraction Distance(mm):";
            this.l_switch_extruder_retraction_amount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_retraction_hop_enabled
            // 
            this.check_retraction_hop_enabled.AutoSize = true;
            this.check_retraction_hop_enabled.Checked = true;
            this.check_retraction_hop_enabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_retraction_hop_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_retraction_hop_enabled.Location = new System.Drawing.Point(371, 23);
            this.check_retraction_hop_enabled.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_retraction_hop_enabled.Name = "check_retraction_hop_enabled";
            this.check_retraction_hop_enabled.Size = new System.Drawing.Size(15, 14);
            this.check_retraction_hop_enabled.TabIndex = 44;
            this.check_retraction_hop_enabled.UseVisualStyleBackColor = true;
            // 
            // l_retraction_hop_enabled
            // 
            this.l_retraction_hop_enabled.AutoSize = true;
            this.l_retraction_hop_enabled.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_hop_enabled.Location = new System.Drawing.Point(368, 6);
            this.l_retraction_hop_enabled.Name = "l_retraction_hop_enabled";
            this.l_retraction_hop_enabled.Size = new System.Drawing.Size(141, 17);
            this.l_retraction_hop_enabled.TabIndex = 43;
            this.l_retraction_hop_enabled.Text = "Z Hop When Retracted";
            this.l_retraction_hop_enabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_retraction_min_travel
            // 
            this.t_retraction_min_travel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_retraction_min_travel.Location = new System.Drawing.Point(8, 183);
            this.t_retraction_min_travel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_retraction_min_travel.Name = "t_retraction_min_travel";
            this.t_retraction_min_travel.Size = new System.Drawing.Size(143, 23);
            this.t_retraction_min_travel.TabIndex = 42;
            this.t_retraction_min_travel.Text = "0";
            // 
            // l_retraction_min_travel
            // 
            this.l_retraction_min_travel.AutoSize = true;
            this.l_retraction_min_travel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_min_travel.Location = new System.Drawing.Point(5, 166);
            this.l_retraction_min_travel.Name = "l_retraction_min_travel";
            this.l_retraction_min_travel.Size = new System.Drawing.Size(197, 17);
            this.l_retraction_min_travel.TabIndex = 41;
            this.l_retraction_min_travel.Text = "Retraction Minimum Travel(mm):";
            this.l_retraction_min_travel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_retraction_hop
            // 
            this.t_retraction_hop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_retraction_hop.Location = new System.Drawing.Point(371, 63);
            this.t_retraction_hop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_retraction_hop.Name = "t_retraction_hop";
            this.t_retraction_hop.Size = new System.Drawing.Size(143, 23);
            this.t_retraction_hop.TabIndex = 40;
            this.t_retraction_hop.Text = "0";
            // 
            // l_retraction_hop
            // 
            this.l_retraction_hop.AutoSize = true;
            this.l_retraction_hop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_hop.Location = new System.Drawing.Point(368, 46);
            this.l_retraction_hop.Name = "l_retraction_hop";
            this.l_retraction_hop.Size = new System.Drawing.Size(119, 17);
            this.l_retraction_hop.TabIndex = 39;
            this.l_retraction_hop.Text = "Z Hop Height(mm):";
            this.l_retraction_hop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_retract_at_layer_change
            // 
            this.check_retract_at_layer_change.AutoSize = true;
            this.check_retract_at_layer_change.Checked = true;
            this.check_retract_at_layer_change.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_retract_at_layer_change.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_retract_at_layer_change.Location = new System.Drawing.Point(8, 63);
            this.check_retract_at_layer_change.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_retract_at_layer_change.Name = "check_retract_at_layer_change";
            this.check_retract_at_layer_change.Size = new System.Drawing.Size(15, 14);
            this.check_retract_at_layer_change.TabIndex = 36;
            this.check_retract_at_layer_change.UseVisualStyleBackColor = true;
            // 
            // l_retract_at_layer_change
            // 
            this.l_retract_at_layer_change.AutoSize = true;
            this.l_retract_at_layer_change.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retract_at_layer_change.Location = new System.Drawing.Point(5, 46);
            this.l_retract_at_layer_change.Name = "l_retract_at_layer_change";
            this.l_retract_at_layer_change.Size = new System.Drawing.Size(147, 17);
            this.l_retract_at_layer_change.TabIndex = 28;
            this.l_retract_at_layer_change.Text = "Retract at Layer Change";
            this.l_retract_at_layer_change.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_retraction_enable
            // 
            this.check_retraction_enable.AutoSize = true;
            this.check_retraction_enable.Checked = true;
            this.check_retraction_enable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_retraction_enable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_retraction_enable.Location = new System.Drawing.Point(8, 23);
            this.check_retraction_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_retraction_enable.Name = "check_retraction_enable";
            this.check_retraction_enable.Size = new System.Drawing.Size(15, 14);
            this.check_retraction_enable.TabIndex = 35;
            this.check_retraction_enable.UseVisualStyleBackColor = true;
            // 
            // l_retraction_enable
            // 
            this.l_retraction_enable.AutoSize = true;
            this.l_retraction_enable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_enable.Location = new System.Drawing.Point(5, 6);
            this.l_retraction_enable.Name = "l_retraction_enable";
            this.l_retraction_enable.Size = new System.Drawing.Size(170, 17);
            this.l_retraction_enable.TabIndex = 26;
            this.l_retraction_enable.Text = "Horizontal Travel Retraction";
            this.l_retraction_enable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_retraction_amount
            // 
            this.text_retraction_amount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_retraction_amount.Location = new System.Drawing.Point(8, 143);
            this.text_retraction_amount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_retraction_amount.Name = "text_retraction_amount";
            this.text_retraction_amount.Size = new System.Drawing.Size(143, 23);
            this.text_retraction_amount.TabIndex = 38;
            this.text_retraction_amount.Text = "1";
            // 
            // l_retraction_amount
            // 
            this.l_retraction_amount.AutoSize = true;
            this.l_retraction_amount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_amount.Location = new System.Drawing.Point(5, 126);
            this.l_retraction_amount.Name = "l_retraction_amount";
            this.l_retraction_amount.Size = new System.Drawing.Size(152, 17);
            this.l_retraction_amount.TabIndex = 25;
            this.l_retraction_amount.Text = "Retraction distance(mm):";
            this.l_retraction_amount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_retraction_speed
            // 
            this.text_retraction_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_retraction_speed.Location = new System.Drawing.Point(8, 103);
            this.text_retraction_speed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_retraction_speed.Name = "text_retraction_speed";
            this.text_retraction_speed.Size = new System.Drawing.Size(143, 23);
            this.text_retraction_speed.TabIndex = 37;
            this.text_retraction_speed.Text = "20";
            // 
            // l_retraction_speed
            // 
            this.l_retraction_speed.AutoSize = true;
            this.l_retraction_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_retraction_speed.Location = new System.Drawing.Point(5, 86);
            this.l_retraction_speed.Name = "l_retraction_speed";
            this.l_retraction_speed.Size = new System.Drawing.Size(151, 17);
            this.l_retraction_speed.TabIndex = 23;
            this.l_retraction_speed.Text = "Retraction speed(mm/s):";
            this.l_retraction_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageRaft
            // 
            this.tabPageRaft.Controls.Add(this.groupBoxRaft);
            this.tabPageRaft.Location = new System.Drawing.Point(4, 26);
            this.tabPageRaft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRaft.Name = "tabPageRaft";
            this.tabPageRaft.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRaft.Size = new System.Drawing.Size(725, 260);
            this.tabPageRaft.TabIndex = 5;
            this.tabPageRaft.Text = "Build Plate Adhesion";
            this.tabPageRaft.UseVisualStyleBackColor = true;
            // 
            // groupBoxRaft
            // 
            this.groupBoxRaft.Controls.Add(this.text_skirt_line_count);
            this.groupBoxRaft.Controls.Add(this.l_skirt_line_count);
            this.groupBoxRaft.Controls.Add(this.text_brim_line_count);
            this.groupBoxRaft.Controls.Add(this.l_brim_line_count);
            this.groupBoxRaft.Controls.Add(this.labelAirgap);
            this.groupBoxRaft.Controls.Add(this.text_raft_airgap);
            this.groupBoxRaft.Controls.Add(this.l_layer_0_z_overlap);
            this.groupBoxRaft.Controls.Add(this.text_layer_0_z_overlap);
            this.groupBoxRaft.Controls.Add(this.l_raft_base_thickness);
            this.groupBoxRaft.Controls.Add(this.text_raft_base_thickness);
            this.groupBoxRaft.Controls.Add(this.l_raft_margin);
            this.groupBoxRaft.Controls.Add(this.text_raft_margin);
            this.groupBoxRaft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRaft.Location = new System.Drawing.Point(3, 4);
            this.groupBoxRaft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxRaft.Name = "groupBoxRaft";
            this.groupBoxRaft.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxRaft.Size = new System.Drawing.Size(719, 252);
            this.groupBoxRaft.TabIndex = 21;
            this.groupBoxRaft.TabStop = false;
            // 
            // text_skirt_line_count
            // 
            this.text_skirt_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_skirt_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_skirt_line_count.Location = new System.Drawing.Point(371, 65);
            this.text_skirt_line_count.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_skirt_line_count.Name = "text_skirt_line_count";
            this.text_skirt_line_count.Size = new System.Drawing.Size(144, 23);
            this.text_skirt_line_count.TabIndex = 34;
            this.text_skirt_line_count.Text = "1";
            // 
            // l_skirt_line_count
            // 
            this.l_skirt_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_skirt_line_count.AutoSize = true;
            this.l_skirt_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_skirt_line_count.Location = new System.Drawing.Point(368, 48);
            this.l_skirt_line_count.Name = "l_skirt_line_count";
            this.l_skirt_line_count.Size = new System.Drawing.Size(99, 17);
            this.l_skirt_line_count.TabIndex = 23;
            this.l_skirt_line_count.Text = "Skirt Line Count";
            this.l_skirt_line_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_brim_line_count
            // 
            this.text_brim_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_brim_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_brim_line_count.Location = new System.Drawing.Point(371, 25);
            this.text_brim_line_count.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_brim_line_count.Name = "text_brim_line_count";
            this.text_brim_line_count.Size = new System.Drawing.Size(144, 23);
            this.text_brim_line_count.TabIndex = 33;
            this.text_brim_line_count.Text = "20";
            // 
            // l_brim_line_count
            // 
            this.l_brim_line_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_brim_line_count.AutoSize = true;
            this.l_brim_line_count.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_brim_line_count.Location = new System.Drawing.Point(368, 8);
            this.l_brim_line_count.Name = "l_brim_line_count";
            this.l_brim_line_count.Size = new System.Drawing.Size(107, 17);
            this.l_brim_line_count.TabIndex = 4;
            this.l_brim_line_count.Text = "Brim line amount";
            this.l_brim_line_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAirgap
            // 
            this.labelAirgap.AutoSize = true;
            this.labelAirgap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAirgap.Location = new System.Drawing.Point(5, 8);
            this.labelAirgap.Name = "labelAirgap";
            this.labelAirgap.Size = new System.Drawing.Size(109, 17);
            this.labelAirgap.TabIndex = 18;
            this.labelAirgap.Text = "Raft Air Gap(mm)";
            this.labelAirgap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_raft_airgap
            // 
            this.text_raft_airgap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_raft_airgap.Location = new System.Drawing.Point(8, 25);
            this.text_raft_airgap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_raft_airgap.Name = "text_raft_airgap";
            this.text_raft_airgap.Size = new System.Drawing.Size(144, 23);
            this.text_raft_airgap.TabIndex = 29;
            this.text_raft_airgap.Text = "0.25";
            // 
            // l_layer_0_z_overlap
            // 
            this.l_layer_0_z_overlap.AutoSize = true;
            this.l_layer_0_z_overlap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_layer_0_z_overlap.Location = new System.Drawing.Point(5, 128);
            this.l_layer_0_z_overlap.Name = "l_layer_0_z_overlap";
            this.l_layer_0_z_overlap.Size = new System.Drawing.Size(165, 17);
            this.l_layer_0_z_overlap.TabIndex = 12;
            this.l_layer_0_z_overlap.Text = "Initial Layer Z Overlap(mm)";
            this.l_layer_0_z_overlap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_layer_0_z_overlap
            // 
            this.text_layer_0_z_overlap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_layer_0_z_overlap.Location = new System.Drawing.Point(8, 145);
            this.text_layer_0_z_overlap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_layer_0_z_overlap.Name = "text_layer_0_z_overlap";
            this.text_layer_0_z_overlap.Size = new System.Drawing.Size(144, 23);
            this.text_layer_0_z_overlap.TabIndex = 32;
            this.text_layer_0_z_overlap.Text = "0.12";
            // 
            // l_raft_base_thickness
            // 
            this.l_raft_base_thickness.AutoSize = true;
            this.l_raft_base_thickness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_raft_base_thickness.Location = new System.Drawing.Point(5, 88);
            this.l_raft_base_thickness.Name = "l_raft_base_thickness";
            this.l_raft_base_thickness.Size = new System.Drawing.Size(150, 17);
            this.l_raft_base_thickness.TabIndex = 10;
            this.l_raft_base_thickness.Text = "Raft Base thickness(mm)";
            this.l_raft_base_thickness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_raft_base_thickness
            // 
            this.text_raft_base_thickness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_raft_base_thickness.Location = new System.Drawing.Point(8, 105);
            this.text_raft_base_thickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_raft_base_thickness.Name = "text_raft_base_thickness";
            this.text_raft_base_thickness.Size = new System.Drawing.Size(144, 23);
            this.text_raft_base_thickness.TabIndex = 31;
            this.text_raft_base_thickness.Text = "0.3";
            // 
            // l_raft_margin
            // 
            this.l_raft_margin.AutoSize = true;
            this.l_raft_margin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_raft_margin.Location = new System.Drawing.Point(5, 48);
            this.l_raft_margin.Name = "l_raft_margin";
            this.l_raft_margin.Size = new System.Drawing.Size(140, 17);
            this.l_raft_margin.TabIndex = 6;
            this.l_raft_margin.Text = "Raft Extra Margin(mm)";
            this.l_raft_margin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_raft_margin
            // 
            this.text_raft_margin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_raft_margin.Location = new System.Drawing.Point(8, 65);
            this.text_raft_margin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_raft_margin.Name = "text_raft_margin";
            this.text_raft_margin.Size = new System.Drawing.Size(144, 23);
            this.text_raft_margin.TabIndex = 30;
            this.text_raft_margin.Text = "8";
            // 
            // tabPageSupport
            // 
            this.tabPageSupport.Controls.Add(this.groupBoxSupport);
            this.tabPageSupport.Location = new System.Drawing.Point(4, 26);
            this.tabPageSupport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSupport.Name = "tabPageSupport";
            this.tabPageSupport.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSupport.Size = new System.Drawing.Size(725, 260);
            this.tabPageSupport.TabIndex = 4;
            this.tabPageSupport.Text = "Support";
            this.tabPageSupport.UseVisualStyleBackColor = true;
            // 
            // groupBoxSupport
            // 
            this.groupBoxSupport.Controls.Add(this.l_support_angle);
            this.groupBoxSupport.Controls.Add(this.check_support_connect_zigzags);
            this.groupBoxSupport.Controls.Add(this.l_support_connect_zigzags);
            this.groupBoxSupport.Controls.Add(this.combo_support_interface_pattern);
            this.groupBoxSupport.Controls.Add(this.l_support_interface_pattern);
            this.groupBoxSupport.Controls.Add(this.l_support_interface_density);
            this.groupBoxSupport.Controls.Add(this.text_support_interface_density);
            this.groupBoxSupport.Controls.Add(this.l_support_bottom_height);
            this.groupBoxSupport.Controls.Add(this.text_support_bottom_height);
            this.groupBoxSupport.Controls.Add(this.l_support_roof_height);
            this.groupBoxSupport.Controls.Add(this.text_support_roof_height);
            this.groupBoxSupport.Controls.Add(this.check_support_interface_enable);
            this.groupBoxSupport.Controls.Add(this.l_support_interface_enable);
            this.groupBoxSupport.Controls.Add(this.l_support_bottom_distance);
            this.groupBoxSupport.Controls.Add(this.text_support_bottom_distance);
            this.groupBoxSupport.Controls.Add(this.l_support_top_distance);
            this.groupBoxSupport.Controls.Add(this.text_support_top_distance);
            this.groupBoxSupport.Controls.Add(this.labelDistanceXY);
            this.groupBoxSupport.Controls.Add(this.textSupportDisXY);
            this.groupBoxSupport.Controls.Add(this.l_support_infill_density);
            this.groupBoxSupport.Controls.Add(this.textSupportFillDensity);
            this.groupBoxSupport.Controls.Add(this.combo_support_pattern);
            this.groupBoxSupport.Controls.Add(this.l_support_pattern);
            this.groupBoxSupport.Controls.Add(this.text_support_angle);
            this.groupBoxSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSupport.Location = new System.Drawing.Point(3, 4);
            this.groupBoxSupport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSupport.Name = "groupBoxSupport";
            this.groupBoxSupport.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSupport.Size = new System.Drawing.Size(719, 252);
            this.groupBoxSupport.TabIndex = 15;
            this.groupBoxSupport.TabStop = false;
            // 
            // l_support_angle
            // 
            this.l_support_angle.AutoSize = true;
            this.l_support_angle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_angle.Location = new System.Drawing.Point(5, 49);
            this.l_support_angle.Name = "l_support_angle";
            this.l_support_angle.Size = new System.Drawing.Size(185, 17);
            this.l_support_angle.TabIndex = 53;
            this.l_support_angle.Text = "Overhang angle for support(°)";
            // 
            // check_support_connect_zigzags
            // 
            this.check_support_connect_zigzags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_support_connect_zigzags.AutoSize = true;
            this.check_support_connect_zigzags.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_support_connect_zigzags.Location = new System.Drawing.Point(371, 233);
            this.check_support_connect_zigzags.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_support_connect_zigzags.Name = "check_support_connect_zigzags";
            this.check_support_connect_zigzags.Size = new System.Drawing.Size(15, 14);
            this.check_support_connect_zigzags.TabIndex = 51;
            this.check_support_connect_zigzags.UseVisualStyleBackColor = true;
            // 
            // l_support_connect_zigzags
            // 
            this.l_support_connect_zigzags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_connect_zigzags.AutoSize = true;
            this.l_support_connect_zigzags.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_connect_zigzags.Location = new System.Drawing.Point(368, 213);
            this.l_support_connect_zigzags.Name = "l_support_connect_zigzags";
            this.l_support_connect_zigzags.Size = new System.Drawing.Size(106, 17);
            this.l_support_connect_zigzags.TabIndex = 52;
            this.l_support_connect_zigzags.Text = "Connect Support";
            this.l_support_connect_zigzags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_support_interface_pattern
            // 
            this.combo_support_interface_pattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_support_interface_pattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_support_interface_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_support_interface_pattern.FormattingEnabled = true;
            this.combo_support_interface_pattern.Items.AddRange(new object[] {
            "Lines",
            "Grid",
            "Triangles",
            "Zig Zag",
            "Concentric"});
            this.combo_support_interface_pattern.Location = new System.Drawing.Point(371, 186);
            this.combo_support_interface_pattern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_support_interface_pattern.Name = "combo_support_interface_pattern";
            this.combo_support_interface_pattern.Size = new System.Drawing.Size(140, 25);
            this.combo_support_interface_pattern.TabIndex = 28;
            // 
            // l_support_interface_pattern
            // 
            this.l_support_interface_pattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_interface_pattern.AutoSize = true;
            this.l_support_interface_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_interface_pattern.Location = new System.Drawing.Point(368, 169);
            this.l_support_interface_pattern.Name = "l_support_interface_pattern";
            this.l_support_interface_pattern.Size = new System.Drawing.Size(183, 17);
            this.l_support_interface_pattern.TabIndex = 50;
            this.l_support_interface_pattern.Text = "Support Interface Infill Pattern";
            this.l_support_interface_pattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_support_interface_density
            // 
            this.l_support_interface_density.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_interface_density.AutoSize = true;
            this.l_support_interface_density.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_interface_density.Location = new System.Drawing.Point(368, 129);
            this.l_support_interface_density.Name = "l_support_interface_density";
            this.l_support_interface_density.Size = new System.Drawing.Size(175, 17);
            this.l_support_interface_density.TabIndex = 49;
            this.l_support_interface_density.Text = "Support Interface Density(%)";
            this.l_support_interface_density.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_support_interface_density
            // 
            this.text_support_interface_density.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_support_interface_density.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_interface_density.Location = new System.Drawing.Point(371, 146);
            this.text_support_interface_density.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_interface_density.Name = "text_support_interface_density";
            this.text_support_interface_density.Size = new System.Drawing.Size(144, 23);
            this.text_support_interface_density.TabIndex = 27;
            this.text_support_interface_density.Text = "100";
            // 
            // l_support_bottom_height
            // 
            this.l_support_bottom_height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_bottom_height.AutoSize = true;
            this.l_support_bottom_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_bottom_height.Location = new System.Drawing.Point(368, 89);
            this.l_support_bottom_height.Name = "l_support_bottom_height";
            this.l_support_bottom_height.Size = new System.Drawing.Size(192, 17);
            this.l_support_bottom_height.TabIndex = 47;
            this.l_support_bottom_height.Text = "Support Bottom Thickness(mm)";
            this.l_support_bottom_height.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_support_bottom_height
            // 
            this.text_support_bottom_height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_support_bottom_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_bottom_height.Location = new System.Drawing.Point(371, 106);
            this.text_support_bottom_height.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_bottom_height.Name = "text_support_bottom_height";
            this.text_support_bottom_height.Size = new System.Drawing.Size(144, 23);
            this.text_support_bottom_height.TabIndex = 26;
            this.text_support_bottom_height.Text = "0.1";
            // 
            // l_support_roof_height
            // 
            this.l_support_roof_height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_roof_height.AutoSize = true;
            this.l_support_roof_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_roof_height.Location = new System.Drawing.Point(368, 49);
            this.l_support_roof_height.Name = "l_support_roof_height";
            this.l_support_roof_height.Size = new System.Drawing.Size(172, 17);
            this.l_support_roof_height.TabIndex = 45;
            this.l_support_roof_height.Text = "Support Top Thickness(mm)";
            this.l_support_roof_height.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_support_roof_height
            // 
            this.text_support_roof_height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_support_roof_height.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_roof_height.Location = new System.Drawing.Point(371, 66);
            this.text_support_roof_height.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_roof_height.Name = "text_support_roof_height";
            this.text_support_roof_height.Size = new System.Drawing.Size(144, 23);
            this.text_support_roof_height.TabIndex = 25;
            this.text_support_roof_height.Text = "0.15";
            // 
            // check_support_interface_enable
            // 
            this.check_support_interface_enable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_support_interface_enable.AutoSize = true;
            this.check_support_interface_enable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_support_interface_enable.Location = new System.Drawing.Point(371, 26);
            this.check_support_interface_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_support_interface_enable.Name = "check_support_interface_enable";
            this.check_support_interface_enable.Size = new System.Drawing.Size(15, 14);
            this.check_support_interface_enable.TabIndex = 24;
            this.check_support_interface_enable.UseVisualStyleBackColor = true;
            this.check_support_interface_enable.CheckedChanged += new System.EventHandler(this.check_support_interface_enable_CheckedChanged);
            // 
            // l_support_interface_enable
            // 
            this.l_support_interface_enable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_support_interface_enable.AutoSize = true;
            this.l_support_interface_enable.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_interface_enable.Location = new System.Drawing.Point(368, 9);
            this.l_support_interface_enable.Name = "l_support_interface_enable";
            this.l_support_interface_enable.Size = new System.Drawing.Size(153, 17);
            this.l_support_interface_enable.TabIndex = 42;
            this.l_support_interface_enable.Text = "Enable Support Interface";
            this.l_support_interface_enable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_support_bottom_distance
            // 
            this.l_support_bottom_distance.AutoSize = true;
            this.l_support_bottom_distance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_bottom_distance.Location = new System.Drawing.Point(5, 169);
            this.l_support_bottom_distance.Name = "l_support_bottom_distance";
            this.l_support_bottom_distance.Size = new System.Drawing.Size(163, 17);
            this.l_support_bottom_distance.TabIndex = 41;
            this.l_support_bottom_distance.Text = "Support Bottom Gap(mm):";
            this.l_support_bottom_distance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_support_bottom_distance
            // 
            this.text_support_bottom_distance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_bottom_distance.Location = new System.Drawing.Point(8, 186);
            this.text_support_bottom_distance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_bottom_distance.Name = "text_support_bottom_distance";
            this.text_support_bottom_distance.Size = new System.Drawing.Size(144, 23);
            this.text_support_bottom_distance.TabIndex = 22;
            this.text_support_bottom_distance.Text = "0.1";
            // 
            // l_support_top_distance
            // 
            this.l_support_top_distance.AutoSize = true;
            this.l_support_top_distance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_top_distance.Location = new System.Drawing.Point(5, 129);
            this.l_support_top_distance.Name = "l_support_top_distance";
            this.l_support_top_distance.Size = new System.Drawing.Size(143, 17);
            this.l_support_top_distance.TabIndex = 14;
            this.l_support_top_distance.Text = "Support Top Gap(mm):";
            this.l_support_top_distance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_support_top_distance
            // 
            this.text_support_top_distance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_top_distance.Location = new System.Drawing.Point(8, 146);
            this.text_support_top_distance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_top_distance.Name = "text_support_top_distance";
            this.text_support_top_distance.Size = new System.Drawing.Size(144, 23);
            this.text_support_top_distance.TabIndex = 21;
            this.text_support_top_distance.Text = "0.15";
            // 
            // labelDistanceXY
            // 
            this.labelDistanceXY.AutoSize = true;
            this.labelDistanceXY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDistanceXY.Location = new System.Drawing.Point(5, 209);
            this.labelDistanceXY.Name = "labelDistanceXY";
            this.labelDistanceXY.Size = new System.Drawing.Size(114, 17);
            this.labelDistanceXY.TabIndex = 12;
            this.labelDistanceXY.Text = "Distance X/Y(mm):";
            this.labelDistanceXY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSupportDisXY
            // 
            this.textSupportDisXY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSupportDisXY.Location = new System.Drawing.Point(8, 226);
            this.textSupportDisXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSupportDisXY.Name = "textSupportDisXY";
            this.textSupportDisXY.Size = new System.Drawing.Size(144, 23);
            this.textSupportDisXY.TabIndex = 23;
            this.textSupportDisXY.Text = "0.7";
            // 
            // l_support_infill_density
            // 
            this.l_support_infill_density.AutoSize = true;
            this.l_support_infill_density.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_infill_density.Location = new System.Drawing.Point(5, 89);
            this.l_support_infill_density.Name = "l_support_infill_density";
            this.l_support_infill_density.Size = new System.Drawing.Size(149, 17);
            this.l_support_infill_density.TabIndex = 10;
            this.l_support_infill_density.Text = "Support infill density(%):";
            this.l_support_infill_density.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSupportFillDensity
            // 
            this.textSupportFillDensity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textSupportFillDensity.Location = new System.Drawing.Point(8, 106);
            this.textSupportFillDensity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSupportFillDensity.Name = "textSupportFillDensity";
            this.textSupportFillDensity.Size = new System.Drawing.Size(144, 23);
            this.textSupportFillDensity.TabIndex = 20;
            this.textSupportFillDensity.Text = "20";
            // 
            // combo_support_pattern
            // 
            this.combo_support_pattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_support_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_support_pattern.FormattingEnabled = true;
            this.combo_support_pattern.Items.AddRange(new object[] {
            "Lines",
            "Grid",
            "Triangles",
            "Zig Zag",
            "Concentric"});
            this.combo_support_pattern.Location = new System.Drawing.Point(8, 25);
            this.combo_support_pattern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_support_pattern.Name = "combo_support_pattern";
            this.combo_support_pattern.Size = new System.Drawing.Size(140, 25);
            this.combo_support_pattern.TabIndex = 18;
            this.combo_support_pattern.SelectedIndexChanged += new System.EventHandler(this.combo_support_pattern_SelectedIndexChanged);
            // 
            // l_support_pattern
            // 
            this.l_support_pattern.AutoSize = true;
            this.l_support_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_support_pattern.Location = new System.Drawing.Point(5, 7);
            this.l_support_pattern.Name = "l_support_pattern";
            this.l_support_pattern.Size = new System.Drawing.Size(103, 17);
            this.l_support_pattern.TabIndex = 6;
            this.l_support_pattern.Text = "Support Pattern:";
            // 
            // text_support_angle
            // 
            this.text_support_angle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_support_angle.Location = new System.Drawing.Point(8, 66);
            this.text_support_angle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_support_angle.Name = "text_support_angle";
            this.text_support_angle.Size = new System.Drawing.Size(144, 23);
            this.text_support_angle.TabIndex = 19;
            this.text_support_angle.Text = "50";
            // 
            // tabPageNormalInfill
            // 
            this.tabPageNormalInfill.Controls.Add(this.groupBoxNormalInfill);
            this.tabPageNormalInfill.Location = new System.Drawing.Point(4, 26);
            this.tabPageNormalInfill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageNormalInfill.Name = "tabPageNormalInfill";
            this.tabPageNormalInfill.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageNormalInfill.Size = new System.Drawing.Size(725, 260);
            this.tabPageNormalInfill.TabIndex = 3;
            this.tabPageNormalInfill.Text = "Infill";
            this.tabPageNormalInfill.UseVisualStyleBackColor = true;
            // 
            // groupBoxNormalInfill
            // 
            this.groupBoxNormalInfill.Controls.Add(this.t_adaptive_infill_density);
            this.groupBoxNormalInfill.Controls.Add(this.l_adaptive_infill_density);
            this.groupBoxNormalInfill.Controls.Add(this.t_adaptive_infill_threshold);
            this.groupBoxNormalInfill.Controls.Add(this.l_adaptive_infill);
            this.groupBoxNormalInfill.Controls.Add(this.l_adaptive_infill_threshold);
            this.groupBoxNormalInfill.Controls.Add(this.check_adaptive_infill);
            this.groupBoxNormalInfill.Controls.Add(this.check_outer_inset_first);
            this.groupBoxNormalInfill.Controls.Add(this.l_outer_inset_first);
            this.groupBoxNormalInfill.Controls.Add(this.combo_infill_pattern);
            this.groupBoxNormalInfill.Controls.Add(this.l_infill_pattern);
            this.groupBoxNormalInfill.Controls.Add(this.l_gradual_infill_steps);
            this.groupBoxNormalInfill.Controls.Add(this.text_gradual_infill_steps);
            this.groupBoxNormalInfill.Controls.Add(this.check_infill_before_walls);
            this.groupBoxNormalInfill.Controls.Add(this.l_infill_before_walls);
            this.groupBoxNormalInfill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNormalInfill.Location = new System.Drawing.Point(3, 4);
            this.groupBoxNormalInfill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxNormalInfill.Name = "groupBoxNormalInfill";
            this.groupBoxNormalInfill.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxNormalInfill.Size = new System.Drawing.Size(719, 252);
            this.groupBoxNormalInfill.TabIndex = 15;
            this.groupBoxNormalInfill.TabStop = false;
            // 
            // t_adaptive_infill_density
            // 
            this.t_adaptive_infill_density.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_adaptive_infill_density.Location = new System.Drawing.Point(371, 105);
            this.t_adaptive_infill_density.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_adaptive_infill_density.Name = "t_adaptive_infill_density";
            this.t_adaptive_infill_density.Size = new System.Drawing.Size(143, 23);
            this.t_adaptive_infill_density.TabIndex = 60;
            this.t_adaptive_infill_density.Text = "75";
            this.t_adaptive_infill_density.Visible = false;
            // 
            // l_adaptive_infill_density
            // 
            this.l_adaptive_infill_density.AutoSize = true;
            this.l_adaptive_infill_density.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_adaptive_infill_density.Location = new System.Drawing.Point(368, 88);
            this.l_adaptive_infill_density.Name = "l_adaptive_infill_density";
            this.l_adaptive_infill_density.Size = new System.Drawing.Size(152, 17);
            this.l_adaptive_infill_density.TabIndex = 59;
            this.l_adaptive_infill_density.Text = "Adaptive Infill Density(%)";
            this.l_adaptive_infill_density.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_adaptive_infill_density.Visible = false;
            // 
            // t_adaptive_infill_threshold
            // 
            this.t_adaptive_infill_threshold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_adaptive_infill_threshold.Location = new System.Drawing.Point(371, 65);
            this.t_adaptive_infill_threshold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_adaptive_infill_threshold.Name = "t_adaptive_infill_threshold";
            this.t_adaptive_infill_threshold.Size = new System.Drawing.Size(143, 23);
            this.t_adaptive_infill_threshold.TabIndex = 58;
            this.t_adaptive_infill_threshold.Text = "6";
            this.t_adaptive_infill_threshold.Visible = false;
            // 
            // l_adaptive_infill
            // 
            this.l_adaptive_infill.AutoSize = true;
            this.l_adaptive_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_adaptive_infill.Location = new System.Drawing.Point(368, 8);
            this.l_adaptive_infill.Name = "l_adaptive_infill";
            this.l_adaptive_infill.Size = new System.Drawing.Size(130, 17);
            this.l_adaptive_infill.TabIndex = 55;
            this.l_adaptive_infill.Text = "Enable Adaptive Infill";
            this.l_adaptive_infill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_adaptive_infill.Visible = false;
            // 
            // l_adaptive_infill_threshold
            // 
            this.l_adaptive_infill_threshold.AutoSize = true;
            this.l_adaptive_infill_threshold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_adaptive_infill_threshold.Location = new System.Drawing.Point(368, 48);
            this.l_adaptive_infill_threshold.Name = "l_adaptive_infill_threshold";
            this.l_adaptive_infill_threshold.Size = new System.Drawing.Size(179, 17);
            this.l_adaptive_infill_threshold.TabIndex = 56;
            this.l_adaptive_infill_threshold.Text = "Adaptive Infill Threshold(mm)";
            this.l_adaptive_infill_threshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_adaptive_infill_threshold.Visible = false;
            // 
            // check_adaptive_infill
            // 
            this.check_adaptive_infill.AutoSize = true;
            this.check_adaptive_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_adaptive_infill.Location = new System.Drawing.Point(371, 25);
            this.check_adaptive_infill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_adaptive_infill.Name = "check_adaptive_infill";
            this.check_adaptive_infill.Size = new System.Drawing.Size(15, 14);
            this.check_adaptive_infill.TabIndex = 57;
            this.check_adaptive_infill.UseVisualStyleBackColor = true;
            this.check_adaptive_infill.Visible = false;
            // 
            // check_outer_inset_first
            // 
            this.check_outer_inset_first.AutoSize = true;
            this.check_outer_inset_first.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_outer_inset_first.Location = new System.Drawing.Point(8, 105);
            this.check_outer_inset_first.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_outer_inset_first.Name = "check_outer_inset_first";
            this.check_outer_inset_first.Size = new System.Drawing.Size(15, 14);
            this.check_outer_inset_first.TabIndex = 40;
            this.check_outer_inset_first.UseVisualStyleBackColor = true;
            // 
            // l_outer_inset_first
            // 
            this.l_outer_inset_first.AutoSize = true;
            this.l_outer_inset_first.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_outer_inset_first.Location = new System.Drawing.Point(5, 88);
            this.l_outer_inset_first.Name = "l_outer_inset_first";
            this.l_outer_inset_first.Size = new System.Drawing.Size(156, 17);
            this.l_outer_inset_first.TabIndex = 39;
            this.l_outer_inset_first.Text = "Outer Before Inner Walls:";
            this.l_outer_inset_first.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo_infill_pattern
            // 
            this.combo_infill_pattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_infill_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_infill_pattern.FormattingEnabled = true;
            this.combo_infill_pattern.Items.AddRange(new object[] {
            "Lines",
            "Grid",
            "Triangles",
            "Zig Zag",
            "Concentric",
            "Cross",
            "Octet",
            "Lightning"});
            this.combo_infill_pattern.Location = new System.Drawing.Point(8, 25);
            this.combo_infill_pattern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combo_infill_pattern.Name = "combo_infill_pattern";
            this.combo_infill_pattern.Size = new System.Drawing.Size(142, 25);
            this.combo_infill_pattern.TabIndex = 15;
            // 
            // l_infill_pattern
            // 
            this.l_infill_pattern.AutoSize = true;
            this.l_infill_pattern.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_infill_pattern.Location = new System.Drawing.Point(5, 8);
            this.l_infill_pattern.Name = "l_infill_pattern";
            this.l_infill_pattern.Size = new System.Drawing.Size(80, 17);
            this.l_infill_pattern.TabIndex = 38;
            this.l_infill_pattern.Text = "Infill Pattern:";
            // 
            // l_gradual_infill_steps
            // 
            this.l_gradual_infill_steps.AutoSize = true;
            this.l_gradual_infill_steps.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_gradual_infill_steps.Location = new System.Drawing.Point(5, 128);
            this.l_gradual_infill_steps.Name = "l_gradual_infill_steps";
            this.l_gradual_infill_steps.Size = new System.Drawing.Size(121, 17);
            this.l_gradual_infill_steps.TabIndex = 14;
            this.l_gradual_infill_steps.Text = "Gradual Infill Steps:";
            this.l_gradual_infill_steps.Visible = false;
            // 
            // text_gradual_infill_steps
            // 
            this.text_gradual_infill_steps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_gradual_infill_steps.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_gradual_infill_steps.Location = new System.Drawing.Point(8, 145);
            this.text_gradual_infill_steps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_gradual_infill_steps.Name = "text_gradual_infill_steps";
            this.text_gradual_infill_steps.Size = new System.Drawing.Size(144, 23);
            this.text_gradual_infill_steps.TabIndex = 17;
            this.text_gradual_infill_steps.Text = "0";
            this.text_gradual_infill_steps.Visible = false;
            // 
            // check_infill_before_walls
            // 
            this.check_infill_before_walls.AutoSize = true;
            this.check_infill_before_walls.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.check_infill_before_walls.Location = new System.Drawing.Point(8, 67);
            this.check_infill_before_walls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_infill_before_walls.Name = "check_infill_before_walls";
            this.check_infill_before_walls.Size = new System.Drawing.Size(15, 14);
            this.check_infill_before_walls.TabIndex = 16;
            this.check_infill_before_walls.UseVisualStyleBackColor = true;
            // 
            // l_infill_before_walls
            // 
            this.l_infill_before_walls.AutoSize = true;
            this.l_infill_before_walls.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_infill_before_walls.Location = new System.Drawing.Point(5, 50);
            this.l_infill_before_walls.Name = "l_infill_before_walls";
            this.l_infill_before_walls.Size = new System.Drawing.Size(113, 17);
            this.l_infill_before_walls.TabIndex = 8;
            this.l_infill_before_walls.Text = "Infill Before Walls:";
            this.l_infill_before_walls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlExpert
            // 
            this.tabControlExpert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlExpert.Controls.Add(this.tabSpeed);
            this.tabControlExpert.Controls.Add(this.tabPageNormalInfill);
            this.tabControlExpert.Controls.Add(this.tabPageSupport);
            this.tabControlExpert.Controls.Add(this.tabPageRaft);
            this.tabControlExpert.Controls.Add(this.tabPageRetraction);
            this.tabControlExpert.Controls.Add(this.tabMaterial);
            this.tabControlExpert.Controls.Add(this.tabTravel);
            this.tabControlExpert.Controls.Add(this.tabMachine);
            this.tabControlExpert.Controls.Add(this.tabPageLineWidth);
            this.tabControlExpert.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControlExpert.Location = new System.Drawing.Point(1, 0);
            this.tabControlExpert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlExpert.Name = "tabControlExpert";
            this.tabControlExpert.SelectedIndex = 0;
            this.tabControlExpert.Size = new System.Drawing.Size(733, 290);
            this.tabControlExpert.TabIndex = 45;
            // 
            // tabSpeed
            // 
            this.tabSpeed.Controls.Add(this.t_raft_base_speed);
            this.tabSpeed.Controls.Add(this.l_raft_base_speed);
            this.tabSpeed.Controls.Add(this.t_raft_surface_speed);
            this.tabSpeed.Controls.Add(this.l_raft_surface_speed);
            this.tabSpeed.Controls.Add(this.t_raft_interface_speed);
            this.tabSpeed.Controls.Add(this.l_raft_interface_speed);
            this.tabSpeed.Controls.Add(this.textSpeed_travel);
            this.tabSpeed.Controls.Add(this.textSpeed_layer_0);
            this.tabSpeed.Controls.Add(this.textSpeed_support_interface);
            this.tabSpeed.Controls.Add(this.textSpeed_support_infill);
            this.tabSpeed.Controls.Add(this.textSpeed_infill);
            this.tabSpeed.Controls.Add(this.textOuterShellSpeed);
            this.tabSpeed.Controls.Add(this.textSpeed_topbottom);
            this.tabSpeed.Controls.Add(this.textInnerShellSpeed);
            this.tabSpeed.Controls.Add(this.l_speed_travel);
            this.tabSpeed.Controls.Add(this.l_speed_layer_0);
            this.tabSpeed.Controls.Add(this.l_speed_support_interface);
            this.tabSpeed.Controls.Add(this.l_speed_support_infill);
            this.tabSpeed.Controls.Add(this.l_speed_infill);
            this.tabSpeed.Controls.Add(this.l_outer_shell_speed);
            this.tabSpeed.Controls.Add(this.l_speed_topbottom);
            this.tabSpeed.Controls.Add(this.l_inner_shell_speed);
            this.tabSpeed.Location = new System.Drawing.Point(4, 26);
            this.tabSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSpeed.Name = "tabSpeed";
            this.tabSpeed.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSpeed.Size = new System.Drawing.Size(725, 260);
            this.tabSpeed.TabIndex = 7;
            this.tabSpeed.Text = "Speed";
            this.tabSpeed.UseVisualStyleBackColor = true;
            // 
            // t_raft_base_speed
            // 
            this.t_raft_base_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_base_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_base_speed.Location = new System.Drawing.Point(371, 183);
            this.t_raft_base_speed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_base_speed.Name = "t_raft_base_speed";
            this.t_raft_base_speed.Size = new System.Drawing.Size(143, 23);
            this.t_raft_base_speed.TabIndex = 28;
            this.t_raft_base_speed.Text = "90";
            // 
            // l_raft_base_speed
            // 
            this.l_raft_base_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_base_speed.AutoSize = true;
            this.l_raft_base_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_base_speed.Location = new System.Drawing.Point(368, 166);
            this.l_raft_base_speed.Name = "l_raft_base_speed";
            this.l_raft_base_speed.Size = new System.Drawing.Size(178, 17);
            this.l_raft_base_speed.TabIndex = 29;
            this.l_raft_base_speed.Text = "Raft Base Print Speed(mm/s):";
            this.l_raft_base_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_raft_surface_speed
            // 
            this.t_raft_surface_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_surface_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_surface_speed.Location = new System.Drawing.Point(371, 103);
            this.t_raft_surface_speed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_surface_speed.Name = "t_raft_surface_speed";
            this.t_raft_surface_speed.Size = new System.Drawing.Size(143, 23);
            this.t_raft_surface_speed.TabIndex = 26;
            this.t_raft_surface_speed.Text = "90";
            // 
            // l_raft_surface_speed
            // 
            this.l_raft_surface_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_surface_speed.AutoSize = true;
            this.l_raft_surface_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_surface_speed.Location = new System.Drawing.Point(368, 86);
            this.l_raft_surface_speed.Name = "l_raft_surface_speed";
            this.l_raft_surface_speed.Size = new System.Drawing.Size(173, 17);
            this.l_raft_surface_speed.TabIndex = 27;
            this.l_raft_surface_speed.Text = "Raft Top Print Speed(mm/s):";
            this.l_raft_surface_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_raft_interface_speed
            // 
            this.t_raft_interface_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_interface_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_interface_speed.Location = new System.Drawing.Point(371, 143);
            this.t_raft_interface_speed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_interface_speed.Name = "t_raft_interface_speed";
            this.t_raft_interface_speed.Size = new System.Drawing.Size(143, 23);
            this.t_raft_interface_speed.TabIndex = 24;
            this.t_raft_interface_speed.Text = "90";
            // 
            // l_raft_interface_speed
            // 
            this.l_raft_interface_speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_interface_speed.AutoSize = true;
            this.l_raft_interface_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_interface_speed.Location = new System.Drawing.Point(368, 126);
            this.l_raft_interface_speed.Name = "l_raft_interface_speed";
            this.l_raft_interface_speed.Size = new System.Drawing.Size(191, 17);
            this.l_raft_interface_speed.TabIndex = 25;
            this.l_raft_interface_speed.Text = "Raft Middle Print Speed(mm/s):";
            this.l_raft_interface_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSpeed_travel
            // 
            this.textSpeed_travel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textSpeed_travel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_travel.Location = new System.Drawing.Point(371, 63);
            this.textSpeed_travel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_travel.Name = "textSpeed_travel";
            this.textSpeed_travel.Size = new System.Drawing.Size(143, 23);
            this.textSpeed_travel.TabIndex = 8;
            this.textSpeed_travel.Text = "90";
            // 
            // textSpeed_layer_0
            // 
            this.textSpeed_layer_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textSpeed_layer_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_layer_0.Location = new System.Drawing.Point(371, 23);
            this.textSpeed_layer_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_layer_0.Name = "textSpeed_layer_0";
            this.textSpeed_layer_0.Size = new System.Drawing.Size(143, 23);
            this.textSpeed_layer_0.TabIndex = 7;
            this.textSpeed_layer_0.Text = "15";
            // 
            // textSpeed_support_interface
            // 
            this.textSpeed_support_interface.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_support_interface.Location = new System.Drawing.Point(8, 223);
            this.textSpeed_support_interface.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_support_interface.Name = "textSpeed_support_interface";
            this.textSpeed_support_interface.Size = new System.Drawing.Size(143, 23);
            this.textSpeed_support_interface.TabIndex = 6;
            this.textSpeed_support_interface.Text = "40";
            // 
            // textSpeed_support_infill
            // 
            this.textSpeed_support_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_support_infill.Location = new System.Drawing.Point(8, 183);
            this.textSpeed_support_infill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_support_infill.Name = "textSpeed_support_infill";
            this.textSpeed_support_infill.Size = new System.Drawing.Size(143, 23);
            this.textSpeed_support_infill.TabIndex = 5;
            this.textSpeed_support_infill.Text = "60";
            // 
            // textSpeed_infill
            // 
            this.textSpeed_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_infill.Location = new System.Drawing.Point(8, 143);
            this.textSpeed_infill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_infill.Name = "textSpeed_infill";
            this.textSpeed_infill.Size = new System.Drawing.Size(143, 23);
            this.textSpeed_infill.TabIndex = 4;
            this.textSpeed_infill.Text = "60";
            this.textSpeed_infill.TextChanged += new System.EventHandler(this.SpeedTextChanged);
            // 
            // textOuterShellSpeed
            // 
            this.textOuterShellSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textOuterShellSpeed.Location = new System.Drawing.Point(8, 63);
            this.textOuterShellSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textOuterShellSpeed.Name = "textOuterShellSpeed";
            this.textOuterShellSpeed.Size = new System.Drawing.Size(143, 23);
            this.textOuterShellSpeed.TabIndex = 2;
            this.textOuterShellSpeed.Text = "25";
            // 
            // textSpeed_topbottom
            // 
            this.textSpeed_topbottom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSpeed_topbottom.Location = new System.Drawing.Point(8, 23);
            this.textSpeed_topbottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSpeed_topbottom.Name = "textSpeed_topbottom";
            this.textSpeed_topbottom.Size = new System.Drawing.Size(144, 23);
            this.textSpeed_topbottom.TabIndex = 1;
            this.textSpeed_topbottom.Text = "20";
            // 
            // textInnerShellSpeed
            // 
            this.textInnerShellSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textInnerShellSpeed.Location = new System.Drawing.Point(8, 103);
            this.textInnerShellSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textInnerShellSpeed.Name = "textInnerShellSpeed";
            this.textInnerShellSpeed.Size = new System.Drawing.Size(144, 23);
            this.textInnerShellSpeed.TabIndex = 3;
            this.textInnerShellSpeed.Text = "30";
            // 
            // l_speed_travel
            // 
            this.l_speed_travel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_speed_travel.AutoSize = true;
            this.l_speed_travel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_travel.Location = new System.Drawing.Point(368, 46);
            this.l_speed_travel.Name = "l_speed_travel";
            this.l_speed_travel.Size = new System.Drawing.Size(127, 17);
            this.l_speed_travel.TabIndex = 23;
            this.l_speed_travel.Text = "Travel speed(mm/s):";
            this.l_speed_travel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_speed_layer_0
            // 
            this.l_speed_layer_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_speed_layer_0.AutoSize = true;
            this.l_speed_layer_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_layer_0.Location = new System.Drawing.Point(368, 6);
            this.l_speed_layer_0.Name = "l_speed_layer_0";
            this.l_speed_layer_0.Size = new System.Drawing.Size(159, 17);
            this.l_speed_layer_0.TabIndex = 21;
            this.l_speed_layer_0.Text = "Initial Layer Speed(mm/s):";
            this.l_speed_layer_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_speed_support_interface
            // 
            this.l_speed_support_interface.AutoSize = true;
            this.l_speed_support_interface.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_support_interface.Location = new System.Drawing.Point(5, 206);
            this.l_speed_support_interface.Name = "l_speed_support_interface";
            this.l_speed_support_interface.Size = new System.Drawing.Size(195, 17);
            this.l_speed_support_interface.TabIndex = 19;
            this.l_speed_support_interface.Text = "Support Interface Speed(mm/s):";
            // 
            // l_speed_support_infill
            // 
            this.l_speed_support_infill.AutoSize = true;
            this.l_speed_support_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_support_infill.Location = new System.Drawing.Point(5, 166);
            this.l_speed_support_infill.Name = "l_speed_support_infill";
            this.l_speed_support_infill.Size = new System.Drawing.Size(168, 17);
            this.l_speed_support_infill.TabIndex = 17;
            this.l_speed_support_infill.Text = "Support Infill Speed(mm/s):";
            this.l_speed_support_infill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_speed_infill
            // 
            this.l_speed_infill.AutoSize = true;
            this.l_speed_infill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_infill.Location = new System.Drawing.Point(5, 126);
            this.l_speed_infill.Name = "l_speed_infill";
            this.l_speed_infill.Size = new System.Drawing.Size(117, 17);
            this.l_speed_infill.TabIndex = 15;
            this.l_speed_infill.Text = "Infill Speed(mm/s):";
            this.l_speed_infill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_outer_shell_speed
            // 
            this.l_outer_shell_speed.AutoSize = true;
            this.l_outer_shell_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_outer_shell_speed.Location = new System.Drawing.Point(5, 46);
            this.l_outer_shell_speed.Name = "l_outer_shell_speed";
            this.l_outer_shell_speed.Size = new System.Drawing.Size(155, 17);
            this.l_outer_shell_speed.TabIndex = 13;
            this.l_outer_shell_speed.Text = "Outer shell speed(mm/s):";
            this.l_outer_shell_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_speed_topbottom
            // 
            this.l_speed_topbottom.AutoSize = true;
            this.l_speed_topbottom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speed_topbottom.Location = new System.Drawing.Point(5, 6);
            this.l_speed_topbottom.Name = "l_speed_topbottom";
            this.l_speed_topbottom.Size = new System.Drawing.Size(164, 17);
            this.l_speed_topbottom.TabIndex = 10;
            this.l_speed_topbottom.Text = "Top/Bottom Speed(mm/s):";
            this.l_speed_topbottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_inner_shell_speed
            // 
            this.l_inner_shell_speed.AutoSize = true;
            this.l_inner_shell_speed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_inner_shell_speed.Location = new System.Drawing.Point(5, 86);
            this.l_inner_shell_speed.Name = "l_inner_shell_speed";
            this.l_inner_shell_speed.Size = new System.Drawing.Size(152, 17);
            this.l_inner_shell_speed.TabIndex = 8;
            this.l_inner_shell_speed.Text = "Inner shell speed(mm/s):";
            this.l_inner_shell_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMachine
            // 
            this.tabMachine.Controls.Add(this.l_machine_nozzle1_size);
            this.tabMachine.Controls.Add(this.t_machine_nozzle1_size);
            this.tabMachine.Controls.Add(this.l_machine_nozzle0_size);
            this.tabMachine.Controls.Add(this.t_machine_nozzle0_size);
            this.tabMachine.Location = new System.Drawing.Point(4, 26);
            this.tabMachine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMachine.Name = "tabMachine";
            this.tabMachine.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMachine.Size = new System.Drawing.Size(725, 260);
            this.tabMachine.TabIndex = 11;
            this.tabMachine.Text = "Machine";
            this.tabMachine.UseVisualStyleBackColor = true;
            // 
            // l_machine_nozzle1_size
            // 
            this.l_machine_nozzle1_size.AutoSize = true;
            this.l_machine_nozzle1_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_machine_nozzle1_size.Location = new System.Drawing.Point(5, 46);
            this.l_machine_nozzle1_size.Name = "l_machine_nozzle1_size";
            this.l_machine_nozzle1_size.Size = new System.Drawing.Size(116, 17);
            this.l_machine_nozzle1_size.TabIndex = 16;
            this.l_machine_nozzle1_size.Text = "Nozzle 1 Diameter";
            this.l_machine_nozzle1_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_machine_nozzle1_size
            // 
            this.t_machine_nozzle1_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_machine_nozzle1_size.Location = new System.Drawing.Point(8, 63);
            this.t_machine_nozzle1_size.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_machine_nozzle1_size.Name = "t_machine_nozzle1_size";
            this.t_machine_nozzle1_size.Size = new System.Drawing.Size(144, 23);
            this.t_machine_nozzle1_size.TabIndex = 15;
            this.t_machine_nozzle1_size.Text = "0.4";
            // 
            // l_machine_nozzle0_size
            // 
            this.l_machine_nozzle0_size.AutoSize = true;
            this.l_machine_nozzle0_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_machine_nozzle0_size.Location = new System.Drawing.Point(5, 6);
            this.l_machine_nozzle0_size.Name = "l_machine_nozzle0_size";
            this.l_machine_nozzle0_size.Size = new System.Drawing.Size(116, 17);
            this.l_machine_nozzle0_size.TabIndex = 14;
            this.l_machine_nozzle0_size.Text = "Nozzle 0 Diameter";
            this.l_machine_nozzle0_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // t_machine_nozzle0_size
            // 
            this.t_machine_nozzle0_size.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_machine_nozzle0_size.Location = new System.Drawing.Point(8, 23);
            this.t_machine_nozzle0_size.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_machine_nozzle0_size.Name = "t_machine_nozzle0_size";
            this.t_machine_nozzle0_size.Size = new System.Drawing.Size(144, 23);
            this.t_machine_nozzle0_size.TabIndex = 13;
            this.t_machine_nozzle0_size.Text = "0.4";
            // 
            // tabPageLineWidth
            // 
            this.tabPageLineWidth.Controls.Add(this.t_initial_layer_line_width_factor);
            this.tabPageLineWidth.Controls.Add(this.l_initial_layer_line_width_factor);
            this.tabPageLineWidth.Controls.Add(this.t_prime_tower_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_prime_tower_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_raft_base_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_raft_base_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_raft_interface_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_raft_interface_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_raft_surface_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_raft_surface_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_skirt_brim_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_skirt_brim_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_support_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_support_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_infill_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_infill_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_skin_line_width);
            this.tabPageLineWidth.Controls.Add(this.l_skin_line_width);
            this.tabPageLineWidth.Controls.Add(this.t_wall_line_width_0);
            this.tabPageLineWidth.Controls.Add(this.t_wall_line_width_x);
            this.tabPageLineWidth.Controls.Add(this.l_wall_line_width_0);
            this.tabPageLineWidth.Controls.Add(this.l_wall_line_width_x);
            this.tabPageLineWidth.Location = new System.Drawing.Point(4, 26);
            this.tabPageLineWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageLineWidth.Name = "tabPageLineWidth";
            this.tabPageLineWidth.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageLineWidth.Size = new System.Drawing.Size(725, 260);
            this.tabPageLineWidth.TabIndex = 12;
            this.tabPageLineWidth.Text = "Line Width";
            this.tabPageLineWidth.UseVisualStyleBackColor = true;
            // 
            // t_initial_layer_line_width_factor
            // 
            this.t_initial_layer_line_width_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_initial_layer_line_width_factor.Location = new System.Drawing.Point(9, 227);
            this.t_initial_layer_line_width_factor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_initial_layer_line_width_factor.Name = "t_initial_layer_line_width_factor";
            this.t_initial_layer_line_width_factor.Size = new System.Drawing.Size(84, 23);
            this.t_initial_layer_line_width_factor.TabIndex = 36;
            this.t_initial_layer_line_width_factor.Text = "100";
            // 
            // l_initial_layer_line_width_factor
            // 
            this.l_initial_layer_line_width_factor.AutoSize = true;
            this.l_initial_layer_line_width_factor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_initial_layer_line_width_factor.Location = new System.Drawing.Point(5, 210);
            this.l_initial_layer_line_width_factor.Name = "l_initial_layer_line_width_factor";
            this.l_initial_layer_line_width_factor.Size = new System.Drawing.Size(198, 17);
            this.l_initial_layer_line_width_factor.TabIndex = 37;
            this.l_initial_layer_line_width_factor.Text = "Initial Layer Line Width Factor(%)";
            // 
            // t_prime_tower_line_width
            // 
            this.t_prime_tower_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_prime_tower_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_prime_tower_line_width.Location = new System.Drawing.Point(371, 183);
            this.t_prime_tower_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_prime_tower_line_width.Name = "t_prime_tower_line_width";
            this.t_prime_tower_line_width.Size = new System.Drawing.Size(79, 23);
            this.t_prime_tower_line_width.TabIndex = 34;
            this.t_prime_tower_line_width.Text = "0.4";
            // 
            // l_prime_tower_line_width
            // 
            this.l_prime_tower_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_prime_tower_line_width.AutoSize = true;
            this.l_prime_tower_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_prime_tower_line_width.Location = new System.Drawing.Point(368, 166);
            this.l_prime_tower_line_width.Name = "l_prime_tower_line_width";
            this.l_prime_tower_line_width.Size = new System.Drawing.Size(176, 17);
            this.l_prime_tower_line_width.TabIndex = 35;
            this.l_prime_tower_line_width.Text = "Prime Tower Line Width(mm)";
            // 
            // t_raft_base_line_width
            // 
            this.t_raft_base_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_base_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_base_line_width.Location = new System.Drawing.Point(371, 143);
            this.t_raft_base_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_base_line_width.Name = "t_raft_base_line_width";
            this.t_raft_base_line_width.Size = new System.Drawing.Size(79, 23);
            this.t_raft_base_line_width.TabIndex = 32;
            this.t_raft_base_line_width.Text = "0.8";
            // 
            // l_raft_base_line_width
            // 
            this.l_raft_base_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_base_line_width.AutoSize = true;
            this.l_raft_base_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_base_line_width.Location = new System.Drawing.Point(368, 126);
            this.l_raft_base_line_width.Name = "l_raft_base_line_width";
            this.l_raft_base_line_width.Size = new System.Drawing.Size(158, 17);
            this.l_raft_base_line_width.TabIndex = 33;
            this.l_raft_base_line_width.Text = "Raft Base Line Width(mm)";
            // 
            // t_raft_interface_line_width
            // 
            this.t_raft_interface_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_interface_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_interface_line_width.Location = new System.Drawing.Point(371, 103);
            this.t_raft_interface_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_interface_line_width.Name = "t_raft_interface_line_width";
            this.t_raft_interface_line_width.Size = new System.Drawing.Size(79, 23);
            this.t_raft_interface_line_width.TabIndex = 30;
            this.t_raft_interface_line_width.Text = "0.7";
            // 
            // l_raft_interface_line_width
            // 
            this.l_raft_interface_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_interface_line_width.AutoSize = true;
            this.l_raft_interface_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_interface_line_width.Location = new System.Drawing.Point(368, 86);
            this.l_raft_interface_line_width.Name = "l_raft_interface_line_width";
            this.l_raft_interface_line_width.Size = new System.Drawing.Size(171, 17);
            this.l_raft_interface_line_width.TabIndex = 31;
            this.l_raft_interface_line_width.Text = "Raft Middle Line Width(mm)";
            // 
            // t_raft_surface_line_width
            // 
            this.t_raft_surface_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_raft_surface_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_raft_surface_line_width.Location = new System.Drawing.Point(371, 63);
            this.t_raft_surface_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_raft_surface_line_width.Name = "t_raft_surface_line_width";
            this.t_raft_surface_line_width.Size = new System.Drawing.Size(79, 23);
            this.t_raft_surface_line_width.TabIndex = 28;
            this.t_raft_surface_line_width.Text = "0.4";
            // 
            // l_raft_surface_line_width
            // 
            this.l_raft_surface_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_raft_surface_line_width.AutoSize = true;
            this.l_raft_surface_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_raft_surface_line_width.Location = new System.Drawing.Point(368, 46);
            this.l_raft_surface_line_width.Name = "l_raft_surface_line_width";
            this.l_raft_surface_line_width.Size = new System.Drawing.Size(153, 17);
            this.l_raft_surface_line_width.TabIndex = 29;
            this.l_raft_surface_line_width.Text = "Raft Top Line Width(mm)";
            // 
            // t_skirt_brim_line_width
            // 
            this.t_skirt_brim_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.t_skirt_brim_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_skirt_brim_line_width.Location = new System.Drawing.Point(371, 23);
            this.t_skirt_brim_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_skirt_brim_line_width.Name = "t_skirt_brim_line_width";
            this.t_skirt_brim_line_width.Size = new System.Drawing.Size(79, 23);
            this.t_skirt_brim_line_width.TabIndex = 26;
            this.t_skirt_brim_line_width.Text = "0.4";
            // 
            // l_skirt_brim_line_width
            // 
            this.l_skirt_brim_line_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_skirt_brim_line_width.AutoSize = true;
            this.l_skirt_brim_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_skirt_brim_line_width.Location = new System.Drawing.Point(368, 6);
            this.l_skirt_brim_line_width.Name = "l_skirt_brim_line_width";
            this.l_skirt_brim_line_width.Size = new System.Drawing.Size(161, 17);
            this.l_skirt_brim_line_width.TabIndex = 27;
            this.l_skirt_brim_line_width.Text = "Skirt/Brim Line Width(mm)";
            // 
            // t_support_line_width
            // 
            this.t_support_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_support_line_width.Location = new System.Drawing.Point(8, 183);
            this.t_support_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_support_line_width.Name = "t_support_line_width";
            this.t_support_line_width.Size = new System.Drawing.Size(84, 23);
            this.t_support_line_width.TabIndex = 24;
            this.t_support_line_width.Text = "0.4";
            // 
            // l_support_line_width
            // 
            this.l_support_line_width.AutoSize = true;
            this.l_support_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_support_line_width.Location = new System.Drawing.Point(5, 166);
            this.l_support_line_width.Name = "l_support_line_width";
            this.l_support_line_width.Size = new System.Drawing.Size(150, 17);
            this.l_support_line_width.TabIndex = 25;
            this.l_support_line_width.Text = "Support Line Width(mm)";
            // 
            // t_infill_line_width
            // 
            this.t_infill_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_infill_line_width.Location = new System.Drawing.Point(8, 143);
            this.t_infill_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_infill_line_width.Name = "t_infill_line_width";
            this.t_infill_line_width.Size = new System.Drawing.Size(84, 23);
            this.t_infill_line_width.TabIndex = 22;
            this.t_infill_line_width.Text = "0.5";
            // 
            // l_infill_line_width
            // 
            this.l_infill_line_width.AutoSize = true;
            this.l_infill_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_infill_line_width.Location = new System.Drawing.Point(5, 126);
            this.l_infill_line_width.Name = "l_infill_line_width";
            this.l_infill_line_width.Size = new System.Drawing.Size(127, 17);
            this.l_infill_line_width.TabIndex = 23;
            this.l_infill_line_width.Text = "Infill Line Width(mm)";
            // 
            // t_skin_line_width
            // 
            this.t_skin_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_skin_line_width.Location = new System.Drawing.Point(8, 103);
            this.t_skin_line_width.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_skin_line_width.Name = "t_skin_line_width";
            this.t_skin_line_width.Size = new System.Drawing.Size(84, 23);
            this.t_skin_line_width.TabIndex = 20;
            this.t_skin_line_width.Text = "0.4";
            // 
            // l_skin_line_width
            // 
            this.l_skin_line_width.AutoSize = true;
            this.l_skin_line_width.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_skin_line_width.Location = new System.Drawing.Point(5, 86);
            this.l_skin_line_width.Name = "l_skin_line_width";
            this.l_skin_line_width.Size = new System.Drawing.Size(174, 17);
            this.l_skin_line_width.TabIndex = 21;
            this.l_skin_line_width.Text = "Top/Bottom Line Width(mm)";
            // 
            // t_wall_line_width_0
            // 
            this.t_wall_line_width_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_wall_line_width_0.Location = new System.Drawing.Point(8, 23);
            this.t_wall_line_width_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_wall_line_width_0.Name = "t_wall_line_width_0";
            this.t_wall_line_width_0.Size = new System.Drawing.Size(83, 23);
            this.t_wall_line_width_0.TabIndex = 14;
            this.t_wall_line_width_0.Text = "0.4";
            // 
            // t_wall_line_width_x
            // 
            this.t_wall_line_width_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_wall_line_width_x.Location = new System.Drawing.Point(8, 63);
            this.t_wall_line_width_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_wall_line_width_x.Name = "t_wall_line_width_x";
            this.t_wall_line_width_x.Size = new System.Drawing.Size(83, 23);
            this.t_wall_line_width_x.TabIndex = 15;
            this.t_wall_line_width_x.Text = "0.4";
            // 
            // l_wall_line_width_0
            // 
            this.l_wall_line_width_0.AutoSize = true;
            this.l_wall_line_width_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_wall_line_width_0.Location = new System.Drawing.Point(5, 6);
            this.l_wall_line_width_0.Name = "l_wall_line_width_0";
            this.l_wall_line_width_0.Size = new System.Drawing.Size(165, 17);
            this.l_wall_line_width_0.TabIndex = 17;
            this.l_wall_line_width_0.Text = "Outer Wall Line Width(mm)";
            // 
            // l_wall_line_width_x
            // 
            this.l_wall_line_width_x.AutoSize = true;
            this.l_wall_line_width_x.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_wall_line_width_x.Location = new System.Drawing.Point(5, 46);
            this.l_wall_line_width_x.Name = "l_wall_line_width_x";
            this.l_wall_line_width_x.Size = new System.Drawing.Size(176, 17);
            this.l_wall_line_width_x.TabIndex = 16;
            this.l_wall_line_width_x.Text = "Inner Wall(s) Line Width(mm)";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBasic);
            this.tabControl1.Controls.Add(this.tabPageAdvanced);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(744, 621);
            this.tabControl1.TabIndex = 48;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Location = new System.Drawing.Point(4, 26);
            this.tabPageBasic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageBasic.Size = new System.Drawing.Size(736, 591);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = "Basic";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.tabControlExpert);
            this.tabPageAdvanced.Controls.Add(this.panelCloseButtons);
            this.tabPageAdvanced.Controls.Add(this.tabControl2);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 26);
            this.tabPageAdvanced.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageAdvanced.Size = new System.Drawing.Size(736, 591);
            this.tabPageAdvanced.TabIndex = 1;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // panelCloseButtons
            // 
            this.panelCloseButtons.Controls.Add(this.buttonOK);
            this.panelCloseButtons.Controls.Add(this.buttonApply);
            this.panelCloseButtons.Controls.Add(this.buttonAbort);
            this.panelCloseButtons.Location = new System.Drawing.Point(3, 545);
            this.panelCloseButtons.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelCloseButtons.Name = "panelCloseButtons";
            this.panelCloseButtons.Size = new System.Drawing.Size(725, 50);
            this.panelCloseButtons.TabIndex = 47;
            this.panelCloseButtons.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(32, 8);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(139, 31);
            this.buttonOK.TabIndex = 71;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Visible = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(237, 8);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(224, 33);
            this.buttonApply.TabIndex = 72;
            this.buttonApply.Text = "Save";
            this.buttonApply.UseVisualStyleBackColor = true;
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbort.Location = new System.Drawing.Point(555, 8);
            this.buttonAbort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(131, 31);
            this.buttonAbort.TabIndex = 73;
            this.buttonAbort.Text = "Cancel";
            this.buttonAbort.UseVisualStyleBackColor = true;
            // 
            // checkBox_standby_temperature
            // 
            this.checkBox_standby_temperature.AutoSize = true;
            this.checkBox_standby_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_standby_temperature.Location = new System.Drawing.Point(9, 37);
            this.checkBox_standby_temperature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_standby_temperature.Name = "checkBox_standby_temperature";
            this.checkBox_standby_temperature.Size = new System.Drawing.Size(15, 14);
            this.checkBox_standby_temperature.TabIndex = 56;
            this.checkBox_standby_temperature.UseVisualStyleBackColor = true;
            // 
            // label_standby_temperature
            // 
            this.label_standby_temperature.AutoSize = true;
            this.label_standby_temperature.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_standby_temperature.Location = new System.Drawing.Point(6, 20);
            this.label_standby_temperature.Name = "label_standby_temperature";
            this.label_standby_temperature.Size = new System.Drawing.Size(177, 17);
            this.label_standby_temperature.TabIndex = 55;
            this.label_standby_temperature.Text = "Enable Standby Temperature";
            this.label_standby_temperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CuraEngine2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(744, 621);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CuraEngine2";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Slicing Setting";
            this.tabControl2.ResumeLayout(false);
            this.tabSeam.ResumeLayout(false);
            this.tabSeam.PerformLayout();
            this.tabOthers.ResumeLayout(false);
            this.tabOthers.PerformLayout();
            this.tabDual.ResumeLayout(false);
            this.groupDual.ResumeLayout(false);
            this.groupDual.PerformLayout();
            this.tabMixMode.ResumeLayout(false);
            this.tabMixMode.PerformLayout();
            this.tabTravel.ResumeLayout(false);
            this.tabTravel.PerformLayout();
            this.tabMaterial.ResumeLayout(false);
            this.tabMaterial.PerformLayout();
            this.tabPageRetraction.ResumeLayout(false);
            this.groupBoxExpertRraction.ResumeLayout(false);
            this.groupBoxExpertRraction.PerformLayout();
            this.tabPageRaft.ResumeLayout(false);
            this.groupBoxRaft.ResumeLayout(false);
            this.groupBoxRaft.PerformLayout();
            this.tabPageSupport.ResumeLayout(false);
            this.groupBoxSupport.ResumeLayout(false);
            this.groupBoxSupport.PerformLayout();
            this.tabPageNormalInfill.ResumeLayout(false);
            this.groupBoxNormalInfill.ResumeLayout(false);
            this.groupBoxNormalInfill.PerformLayout();
            this.tabControlExpert.ResumeLayout(false);
            this.tabSpeed.ResumeLayout(false);
            this.tabSpeed.PerformLayout();
            this.tabMachine.ResumeLayout(false);
            this.tabMachine.PerformLayout();
            this.tabPageLineWidth.ResumeLayout(false);
            this.tabPageLineWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.panelCloseButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
