using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Belraren.view;
using Newtonsoft.Json.Linq;

namespace Belraren.Slicing
{
    /// <summary>
    /// The JSON slicing profiles CuraEngine slices with. The templates shipped in
    /// data/profile/JsonProfiles are copied once into the work folder's JsonProfiles, where the user's
    /// changes are kept: a base definition holding every setting the engine reads, speed profiles
    /// (s_*), materials (m_*) and nozzles (n_*). A setting is looked up in the nozzle (when used),
    /// material, speed profile and base in that order, then in the UI template's default values.
    /// SaveAllJsonFile writes the merged flat definition the engine gets with -j.
    /// </summary>
    public class SettingJsonFile
    {
        public const string BaseFileName = "fdmprinter_base.def.json";

        private readonly string jsonDir;
        private readonly string templateDir;
        private readonly Dictionary<string, JToken> uiDefaults = new Dictionary<string, JToken>();
        private string profileName, materialName, nozzleName;

        public Func<Tuple<bool, int>> IsSingleMaterialModels { get; set; }

        /// <summary>Raised with the machine's extruder count when a machine's profiles are read.</summary>
        public event Action<int> ExtruderTrainsChanged;

        /// <summary>Raised whenever another profile, material or machine was read.</summary>
        public event Action AnyJChanged;

        public JObject BaseJson { get; private set; }
        public JObject SpeedJson { get; private set; }
        public JObject MaterialJson { get; private set; }
        private JObject NozzleJson;

        /// <summary>With a nozzle file the engine gets the nozzle's merged file, else the material's.</summary>
        public bool isNeedNozzleJson { get; private set; }

        public string MaterialJsonPath => Path.Combine(jsonDir, "slice", materialName + ".def.json");
        public string NozzleJsonPath => Path.Combine(jsonDir, "slice", nozzleName + ".def.json");

        public bool IsAllJsonFileExits =>
            BaseJson != null && SpeedJson != null && MaterialJson != null
            && File.Exists(Path.Combine(jsonDir, BaseFileName))
            && File.Exists(FilePath(profileName)) && File.Exists(FilePath(materialName))
            && File.Exists(MaterialJsonPath);

        /// <summary>The speed profiles and materials the current machine names in machine.xml.</summary>
        public List<string> ProfileList => (Main.wiiMachine?.CurrentPrinter?.Profiles ?? new string[0]).ToList();
        public List<string> MaterialList => (Main.wiiMachine?.CurrentPrinter?.Materials ?? new string[0]).ToList();
        public List<string> NozzleList => Directory.GetFiles(templateDir, "n_*.json")
            .Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToList();

        public SettingJsonFile(string jsonDir, string jsonUiTemplate, bool needNozzleJson)
        {
            this.jsonDir = jsonDir;
            templateDir = Path.GetDirectoryName(jsonUiTemplate);
            isNeedNozzleJson = needNozzleJson;
            var ui = JObject.Parse(File.ReadAllText(jsonUiTemplate));
            foreach (var row in ui.SelectTokens("pages[*].groups[*].rows[*]"))
            {
                uiDefaults[(string)row["name"]] = row["default_value"];
            }
            Directory.CreateDirectory(Path.Combine(jsonDir, "slice"));
            foreach (var template in Directory.GetFiles(templateDir, "*.json"))
            {
                var target = Path.Combine(jsonDir, Path.GetFileName(template));
                if (Path.GetFileName(template) != Path.GetFileName(jsonUiTemplate) && !File.Exists(target))
                {
                    File.Copy(template, target);
                }
            }
        }

        private string FilePath(string name) => Path.Combine(jsonDir, name + ".json");

        private static JObject Load(string path) => File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null;

        /// <summary>
        /// Reads the machine's base, speed profile, material and nozzle. A name left null takes the
        /// machine's first; the machine's size, extruder count, heated bed and G-code flavour go into
        /// the base.
        /// </summary>
        public void ReadAllSettingJsonFile(string machineName, string profile, string material, string nozzle, Action onFinished)
        {
            var machine = Main.wiiMachine?.GetPrinter(machineName);
            profileName = profile ?? ProfileList.FirstOrDefault() ?? "s_normal";
            materialName = material ?? MaterialList.FirstOrDefault() ?? "m_pla";
            nozzleName = nozzle ?? NozzleList.FirstOrDefault();
            BaseJson = Load(Path.Combine(jsonDir, BaseFileName));
            SpeedJson = Load(FilePath(profileName));
            MaterialJson = Load(FilePath(materialName));
            NozzleJson = nozzleName == null ? null : Load(FilePath(nozzleName));
            if (machine != null && BaseJson != null)
            {
                Set(BaseJson, "machine_name", machine.Name);
                // The plate's coordinates are the printer's own (printerCenter is the bed's middle),
                // so the engine takes the exported meshes where they are.
                Set(BaseJson, "machine_center_is_zero", true);
                Set(BaseJson, "machine_width", machine.Size.X);
                Set(BaseJson, "machine_depth", machine.Size.Y);
                Set(BaseJson, "machine_height", machine.Size.Z);
                Set(BaseJson, "machine_extruder_count", machine.ExtruderCount);
                Set(BaseJson, "extruders_enabled_count", machine.ExtruderCount);
                if (!machine.HasHeatBed)
                {
                    Set(BaseJson, "machine_heated_bed", false);
                }
                ExtruderTrainsChanged?.Invoke(machine.ExtruderCount);
            }
            AnyJChanged?.Invoke();
            onFinished?.Invoke();
        }

        public void UpdateSpeedJson(string profileFile)
        {
            profileName = profileFile;
            SpeedJson = Load(FilePath(profileFile));
            AnyJChanged?.Invoke();
        }

        public void UpdateMaterialJson(string materialFile, string profileFile)
        {
            profileName = profileFile;
            materialName = materialFile;
            SpeedJson = Load(FilePath(profileFile));
            MaterialJson = Load(FilePath(materialFile));
            AnyJChanged?.Invoke();
        }

        private IEnumerable<JObject> Layers()
        {
            if (isNeedNozzleJson && NozzleJson != null) yield return NozzleJson;
            if (MaterialJson != null) yield return MaterialJson;
            if (SpeedJson != null) yield return SpeedJson;
            if (BaseJson != null) yield return BaseJson;
        }

        private static JToken Get(JObject json, string key) => json["settings"]?[key]?["default_value"];

        private static void Set(JObject json, string key, JToken value)
        {
            if (json["settings"] == null) json["settings"] = new JObject();
            json["settings"][key] = new JObject { ["default_value"] = value };
        }

        public JToken GetUISettingValue(string key)
        {
            foreach (var json in Layers())
            {
                var value = Get(json, key);
                if (value != null) return value;
            }
            uiDefaults.TryGetValue(key, out var fallback);
            return fallback;
        }

        public string GetUISettingStringValue(string key)
        {
            var value = GetUISettingValue(key);
            return value == null ? "" : value.Type == JTokenType.Float
                ? ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture)
                : value.Type == JTokenType.Boolean ? ((bool)value ? "true" : "false") : (string)value;
        }

        public bool GetUISettingBoolValue(string key)
        {
            var value = GetUISettingValue(key);
            return value != null && (value.Type == JTokenType.Boolean ? (bool)value : GetUISettingStringValue(key) == "true");
        }

        /// <summary>
        /// A value goes into the file that holds the setting now (nozzle, material, speed profile,
        /// base); a setting none holds goes into the base.
        /// </summary>
        private void SetValue(string key, JToken value)
        {
            var json = Layers().FirstOrDefault(j => Get(j, key) != null) ?? BaseJson;
            if (json != null) Set(json, key, value);
        }

        public void SetSettingValue(string key, double value) => SetValue(key, value);
        public void SetSettingValue(string key, bool value) => SetValue(key, value);
        public void SetSettingValue(string key, string value) => SetValue(key, value);

        /// <summary>The basic panel's support choice: "0" none, "1" everywhere, "2" touching the build plate.</summary>
        public void SetComboSupport(string support)
        {
            SetSettingValue("support_enable", support != "0");
            if (support != "0")
            {
                SetSettingValue("support_type", support == "2" ? "buildplate" : "everywhere");
            }
        }

        public int GetComboSupportIndex()
        {
            if (!GetUISettingBoolValue("support_enable")) return 0;
            return GetUISettingStringValue("support_type") == "buildplate" ? 2 : 1;
        }

        public int GetComboAdhesionIndex()
        {
            switch (GetUISettingStringValue("adhesion_type"))
            {
                case "raft": return 1;
                case "brim": return 2;
                case "skirt": return 3;
                default: return 0;
            }
        }

        /// <summary>Stored extruder numbers -1 (default), 0 (right), 1 (left) to the combo's 0, 1, 2.</summary>
        public int ParseExtruderUIStr2Index(string value)
        {
            switch (value)
            {
                case "0": return 1;
                case "1": return 2;
                default: return 0;
            }
        }

        /// <summary>
        /// Writes the edited base, speed profile, material and nozzle back to the work folder, and the
        /// flat definitions the engine reads: every setting with the layered value, plus the settings
        /// the engine would otherwise derive from them (it reads no formulas).
        /// </summary>
        public void SaveAllJsonFile()
        {
            if (BaseJson == null || SpeedJson == null || MaterialJson == null) return;
            File.WriteAllText(Path.Combine(jsonDir, BaseFileName), BaseJson.ToString());
            File.WriteAllText(FilePath(profileName), SpeedJson.ToString());
            File.WriteAllText(FilePath(materialName), MaterialJson.ToString());
            if (NozzleJson != null) File.WriteAllText(FilePath(nozzleName), NozzleJson.ToString());

            var needNozzle = isNeedNozzleJson;
            isNeedNozzleJson = false;
            File.WriteAllText(MaterialJsonPath, MergedDefinition().ToString());
            isNeedNozzleJson = true;
            if (NozzleJson != null) File.WriteAllText(NozzleJsonPath, MergedDefinition().ToString());
            isNeedNozzleJson = needNozzle;
        }

        private JObject MergedDefinition()
        {
            var merged = new JObject { ["version"] = 2, ["name"] = profileName + " " + materialName, ["settings"] = new JObject() };
            foreach (var key in Layers().SelectMany(j => ((JObject)j["settings"]).Properties()).Select(p => p.Name).Distinct())
            {
                Set(merged, key, GetUISettingValue(key));
            }
            double D(string key) => (double?)GetUISettingValue(key) ?? 0;
            string S(string key) => GetUISettingStringValue(key);
            var temperature = D("default_material_print_temperature");
            foreach (var key in new[] { "material_print_temperature", "material_initial_print_temperature", "material_final_print_temperature" })
            {
                Set(merged, key, temperature);
            }
            // The UI keeps the first layer's increment under material_print_temperature_layer_0.
            Set(merged, "material_print_temperature_layer_0", temperature + D("material_print_temperature_layer_0"));
            if (!GetUISettingBoolValue("material_standby_enable"))
            {
                Set(merged, "material_standby_temperature", temperature);
            }
            Set(merged, "material_bed_temperature_layer_0", D("material_bed_temperature"));
            var density = D("infill_sparse_density");
            var patternFactor = new Dictionary<string, double> { ["grid"] = 2, ["triangles"] = 3, ["tetrahedral"] = 2, ["cross"] = 1 };
            Set(merged, "infill_line_distance", density <= 0 ? 0
                : D("infill_line_width") * 100 / density * (patternFactor.TryGetValue(S("infill_pattern"), out var f) ? f : 1));
            var supportRate = D("support_infill_rate");
            var supportDistance = supportRate <= 0 ? 0 : D("support_line_width") * 100 / supportRate * (S("support_pattern") == "grid" ? 2 : 1);
            Set(merged, "support_line_distance", supportDistance);
            Set(merged, "support_initial_layer_line_distance", supportDistance);
            var layerHeight = D("layer_height");
            var thickness = D("top_bottom_thickness");
            var layers = layerHeight > 0 ? (int)Math.Ceiling(thickness / layerHeight - 0.001) : 1;
            foreach (var key in new[] { "top_layers", "bottom_layers", "initial_bottom_layers" }) Set(merged, key, layers);
            Set(merged, "top_thickness", thickness);
            Set(merged, "bottom_thickness", thickness);
            Set(merged, "infill_sparse_thickness", layerHeight);
            Set(merged, "support_infill_sparse_thickness", layerHeight);
            Set(merged, "speed_print", D("speed_infill"));
            Set(merged, "speed_wall", D("speed_wall_x"));
            Set(merged, "speed_layer_0", D("speed_print_layer_0"));
            Set(merged, "speed_support", D("speed_support_infill"));
            Set(merged, "speed_support_roof", D("speed_support_interface"));
            Set(merged, "speed_support_bottom", D("speed_support_interface"));
            Set(merged, "retraction_speed", D("retraction_retract_speed"));
            Set(merged, "retraction_prime_speed", D("retraction_retract_speed"));
            Set(merged, "support_z_distance", D("support_top_distance"));
            var interfaceOn = GetUISettingBoolValue("support_interface_enable");
            Set(merged, "support_roof_enable", interfaceOn);
            Set(merged, "support_bottom_enable", interfaceOn);
            foreach (var part in new[] { "roof", "bottom" })
            {
                Set(merged, $"support_{part}_density", D("support_interface_density"));
                Set(merged, $"support_{part}_pattern", S("support_interface_pattern"));
            }
            Set(merged, "support_interface_height", D("support_roof_height"));
            // Support extruders: "default" (-1) is the first extruder.
            var supportExtruder = Math.Max(0, (int)D("support_extruder_nr"));
            var interfaceExtruder = Math.Max(0, (int)D("support_interface_extruder_nr"));
            Set(merged, "support_extruder_nr", supportExtruder);
            Set(merged, "support_infill_extruder_nr", supportExtruder);
            Set(merged, "support_extruder_nr_layer_0", supportExtruder);
            Set(merged, "support_interface_extruder_nr", interfaceExtruder);
            Set(merged, "support_roof_extruder_nr", interfaceExtruder);
            Set(merged, "support_bottom_extruder_nr", interfaceExtruder);
            Set(merged, "adhesion_extruder_nr", Math.Max(0, (int)D("adhesion_extruder_nr")));
            return merged;
        }
    }
}
