/*
 * Checks the layered slicing profiles read by SettingJsonFile. A value is looked up in the
 * material file first, then the s_normal quality profile, then the machine's base file, and last
 * the UI template. An edit is saved back to whichever file holds that key. Each test works in a
 * fresh temporary folder: it reads the profiles through Profiles, edits them with SetSettingValue,
 * saves them with SaveAllJsonFile, and then parses the written JSON itself. The second test checks
 * the flat engine file at MaterialJsonPath, which also carries the machine values and the values
 * the program works out from the edited ones.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.Slicing;
using Belraren.view;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// The slicing profiles: where a value is looked up and kept, and the flat file the engine gets.
    /// </summary>
    public class SettingJsonFileTests
    {
        /// <summary>
        /// The UI template path is resolved against Application.StartupPath, so the
        /// data/profile/JsonProfiles tree must be found under the folder the tests run from.
        /// </summary>
        private static readonly string Template = Path.Combine(Application.StartupPath, "data", "profile", "JsonProfiles", "ui_settings.json");

        /// <summary>
        /// Builds a SettingJsonFile over dir for the given machine and material, always with the
        /// s_normal profile. Calling it again on the same dir reads back what an earlier
        /// SaveAllJsonFile wrote, which the later asserts rely on.
        /// </summary>
        private static SettingJsonFile Profiles(string dir, string machine, string material)
        {
            var jFile = new SettingJsonFile(dir, Template, false);
            jFile.ReadAllSettingJsonFile(machine, "s_normal", material, null, null);
            return jFile;
        }

        /// <summary>
        /// Reads settings.&lt;key&gt;.default_value from a saved JSON file. If the settings object
        /// or the key is missing, the next index runs on null and throws NullReferenceException,
        /// which fails the test.
        /// </summary>
        private static JToken Engine(string path, string key) => JObject.Parse(File.ReadAllText(path))["settings"][key]["default_value"];

        [Fact]
        public void ValuesComeFromMaterialThenProfileThenBaseThenTheUiTemplateAndEditsStayWhereTheyAreHeld()
        {
            TestSetup.Init();
            // A random folder name means no saved edit from an earlier run is read back as a
            // starting value.
            var dir = Path.Combine(Path.GetTempPath(), "profiles-" + Path.GetRandomFileName());
            using (new Main())
            {
                var jFile = Profiles(dir, "Belraren One", "m_abs");
                Assert.Equal("4", jFile.GetUISettingStringValue("retraction_amount")); // m_abs over the base's 5
                Assert.Equal("0.2", jFile.GetUISettingStringValue("layer_height")); // s_normal
                Assert.Equal("zigzag", jFile.GetUISettingStringValue("support_pattern")); // base
                Assert.Equal("0.4", jFile.GetUISettingStringValue("machine_nozzle1_size")); // only the UI template has it
                Assert.False(jFile.GetUISettingBoolValue("material_standby_enable"));

                // retraction_amount is held by m_abs and skin_alternate_rotation by the base file.
                // After the save, the first edit therefore lands in m_abs.json while the base file
                // keeps its 5, and the second edit lands in the base file.
                jFile.SetSettingValue("retraction_amount", 2.5);
                jFile.SetSettingValue("skin_alternate_rotation", true);
                jFile.SaveAllJsonFile();
                Assert.Equal(2.5, (double)JObject.Parse(File.ReadAllText(Path.Combine(dir, "m_abs.json")))["settings"]["retraction_amount"]["default_value"]);
                Assert.Equal(5, (double)Engine(Path.Combine(dir, SettingJsonFile.BaseFileName), "retraction_amount"));
                Assert.True((bool)Engine(Path.Combine(dir, SettingJsonFile.BaseFileName), "skin_alternate_rotation"));

                var again = Profiles(dir, "Belraren One", "m_abs"); // the templates do not overwrite edits
                Assert.Equal("2.5", again.GetUISettingStringValue("retraction_amount"));
                // m_pla has no retraction_amount of its own, so on the same folder it still falls
                // through to the base file's unedited 5, while m_abs gives the saved 2.5.
                Assert.Equal("5", Profiles(dir, "Belraren One", "m_pla").GetUISettingStringValue("retraction_amount"));
                // IsAllJsonFileExits needs every profile file in the folder; deleting only
                // m_abs.json turns it false.
                Assert.True(again.IsAllJsonFileExits);
                File.Delete(Path.Combine(dir, "m_abs.json"));
                Assert.False(again.IsAllJsonFileExits);
            }
        }

        [Fact]
        public void EngineFileHoldsTheMachineAndTheValuesTheEngineCannotDerive()
        {
            TestSetup.Init();
            var dir = Path.Combine(Path.GetTempPath(), "profiles-" + Path.GetRandomFileName());
            using (new Main())
            {
                var jFile = Profiles(dir, "Belraren Duo", "m_pla");
                // Each set value feeds one derived engine value. 230 plus m_pla's 5 gives the
                // first layer 235. A 0.4 mm line at 20 % density gives 0.4 × 100 / 20 = 2 mm,
                // doubled for grid infill to 4 mm. 1.0 mm over 0.25 mm layers gives 4 top layers.
                jFile.SetSettingValue("default_material_print_temperature", 230);
                jFile.SetSettingValue("infill_sparse_density", 20);
                jFile.SetSettingValue("layer_height", 0.25);
                jFile.SetSettingValue("top_bottom_thickness", 1.0);
                // The support combo index is passed as a string. Index "2" turns support on with
                // support_type buildplate; index "0" reads back as 0.
                jFile.SetComboSupport("2");
                jFile.SaveAllJsonFile();
                // The material JSON path is the flat file the engine is given, so machine values
                // such as width, extruder count and a zero centre must appear in it.
                var path = jFile.MaterialJsonPath;
                Assert.Equal(230, (double)Engine(path, "material_print_temperature"));
                Assert.Equal(235, (double)Engine(path, "material_print_temperature_layer_0")); // + m_pla's 5 °C
                Assert.Equal(4, (double)Engine(path, "infill_line_distance")); // grid: 2 x 0.4 mm at 20 %
                Assert.Equal(4, (int)Engine(path, "top_layers"));
                Assert.Equal(230, (double)Engine(path, "machine_width"));
                Assert.Equal(2, (int)Engine(path, "machine_extruder_count"));
                Assert.True((bool)Engine(path, "machine_center_is_zero"));
                Assert.True((bool)Engine(path, "support_enable"));
                Assert.Equal("buildplate", (string)Engine(path, "support_type"));
                Assert.Equal(2, jFile.GetComboSupportIndex());
                jFile.SetComboSupport("0");
                Assert.Equal(0, jFile.GetComboSupportIndex());
                // ParseExtruderUIStr2Index shifts the UI's extruder string up by one: "-1" maps to
                // 0, "0" to 1 and "1" to 2.
                Assert.Equal(new[] { 0, 1, 2 }, new[] { "-1", "0", "1" }.Select(jFile.ParseExtruderUIStr2Index));
            }
        }
    }
}
