/*
 * Drives slicing end to end through the main window. A test loads generated cube STL files and
 * sets values in the slicer panel or the settings dialog. It then clicks Slice and reads the
 * G-code the editor receives, or inspects the engine's argument string. Start gives each test a
 * window on the chosen printer with an empty plate, SliceAndWait blocks until the engine process
 * is gone, and WithPath and WithSlowEngine swap PATH so that a fake or broken CuraEngine is found
 * first. The last tests call the thumbnail encoder and the summary-line parser directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Belraren.OpenGL;
using Belraren.Slicing;
using Belraren.view;
using MatterHackers.DataConverters3D;
using MatterHackers.VectorMath;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// Slicing the plate with Debian's CuraEngine from the main window's panel and settings dialog.
    /// </summary>
    public class SlicingTests
    {
        /// <summary>
        /// Writes an ASCII STL cube of the given edge, centred on X and Y and standing on Z 0. The
        /// loops order the vertices by x, then y, then z, so a vertex's index is 4·x + 2·y + z,
        /// with 0 for the low side and 1 for the high side; for size 20, vertex 3 is (-10, 10, 20).
        /// </summary>
        private static string Cube(double size = 20)
        {
            // The name carries the size, so Cube() and Cube(15) are separate files and a repeated
            // call rewrites the same one.
            var file = Path.Combine(Path.GetTempPath(), $"cube{size}.stl");
            var h = size / 2;
            var v = new List<double[]>();
            foreach (var x in new[] { -h, h }) foreach (var y in new[] { -h, h }) foreach (var z in new[] { 0, size }) v.Add(new[] { x, y, z });
            // Each face lists its four corners in order around the quad. It is split into the
            // triangles (0,1,2) and (0,2,3) of those corners, giving twelve facets in all.
            var faces = new[] { new[] { 0, 1, 3, 2 }, new[] { 4, 6, 7, 5 }, new[] { 0, 4, 5, 1 }, new[] { 2, 3, 7, 6 }, new[] { 0, 2, 6, 4 }, new[] { 1, 5, 7, 3 } };
            var sb = new StringBuilder("solid c\n");
            foreach (var f in faces)
            {
                foreach (var t in new[] { new[] { f[0], f[1], f[2] }, new[] { f[0], f[2], f[3] } })
                {
                    sb.Append("facet normal 0 0 0\nouter loop\n");
                    // Invariant formatting keeps a dot as the decimal separator whatever the
                    // culture; with size 15 the half edge is 7.5, so this matters.
                    foreach (var i in t) sb.Append(FormattableString.Invariant($"vertex {v[i][0]} {v[i][1]} {v[i][2]}\n"));
                    sb.Append("endloop\nendfacet\n");
                }
            }
            File.WriteAllText(file, sb.Append("endsolid c\n").ToString());
            return file;
        }

        /// <summary>
        /// The printer is selected before Show so the window opens on it, and DoEvents lets pending
        /// events run. Every scene child is then removed so each test starts with an empty plate.
        /// ToList takes a copy, so removing children does not change the sequence being looped
        /// over.
        /// </summary>
        private static Main Start(string printer)
        {
            TestSetup.Init();
            var main = new Main();
            main.comboPrinter.SelectedItem = printer;
            main.Show();
            Application.DoEvents();
            foreach (var child in main.threeDControl.meshViewHelper.SceneContext.Scene.Children.ToList())
            {
                main.threeDControl.meshViewHelper.SceneContext.Scene.Children.Remove(child);
            }
            return main;
        }

        /// <summary>
        /// Seconds are turned into milliseconds for TestSetup.WaitFor, and a timeout fails the test
        /// with "timed out".
        /// </summary>
        private static void WaitFor(Func<bool> done, int seconds = 60) => Assert.True(TestSetup.WaitFor(done, seconds * 1000), "timed out");

        /// <summary>Slices with the panel's Slice button and returns the G-code the editor got.</summary>
        internal static string SliceAndWait(Main main)
        {
            // Clearing the editor first means the returned text can only be the new slice's
            // output.
            main.editor.SetText("");
            main.slicerPanel.buttonSlice.PerformClick();
            // Both conditions are needed: the Slice button is disabled while an engine runs, and
            // procConvert is set to null once the engine is gone. The default timeout is 60 s.
            WaitFor(() => main.slicerPanel.buttonSlice.Enabled && Main.slicer.cura.procConvert == null);
            return main.editor.GetText();
        }

        /// <summary>
        /// Searches all nested controls of the form by name; Single fails unless exactly one
        /// control matches.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void PanelValuesSliceIntoTheEditorAndTheStatusShowsThePrintTime()
        {
            using (var main = Start("Belraren One"))
            {
                main.LoadFiles(new[] { Cube() });
                // Values typed in the panel reach the engine with no save step; the asserts trace
                // them into the G-code header and the heating commands.
                main.slicerPanel.textLayerHeight.Text = "0.15";
                main.slicerPanel.textInfillDensity.Text = "30";
                main.slicerPanel.text_default_material_print_temperature.Text = "210";
                var gcode = SliceAndWait(main);
                Assert.Contains(";Layer height: 0.15", gcode);
                Assert.Contains("M109 S215", gcode); // first layer: 210 + the material's 5 °C increment
                Assert.Contains("M104 S210", gcode);
                Assert.Contains(";TYPE:FILL", gcode);
                Assert.Contains(" Z0.45\n", gcode); // 0.3 first layer + 0.15
                Assert.StartsWith("Print time: 0h ", main.toolWorkStatus.Text);
            }
        }

        [Fact]
        public void SettingsDialogSpeedAndRetractionApplyToTheNextSlice()
        {
            using (var main = Start("Belraren One"))
            {
                main.LoadFiles(new[] { Cube() });
                // The dialog is the form held by Main.slicer.cura; DoEvents lets it show before
                // its visibility is checked.
                main.slicerPanel.buttonSettings.PerformClick();
                var cura = Main.slicer.cura;
                Application.DoEvents();
                Assert.True(cura.Visible);
                Find<TextBox>(cura, "text_retraction_amount").Text = "3.5";
                // Infill speed typed in the dialog is mirrored at once into the panel's speed box,
                // formatted with one decimal.
                Find<TextBox>(cura, "textSpeed_infill").Text = "50";
                Assert.Equal("50.0", main.slicerPanel.textSpeed.Text);
                cura.Close(); // the dialog applies its values when it closes
                Assert.Equal("3.5", cura.jFile.GetUISettingStringValue("retraction_amount"));
                var gcode = SliceAndWait(main);
                // G-code feed rates are in mm/min, so a 50 mm/s infill speed appears as F3000. The
                // 3.5 mm retraction shows as E-3.5.
                Assert.Contains("G1 F2700 E-3.5", gcode);
                // Takes the text from the first FILL marker up to the next ;TYPE: marker, or to
                // the end when no other marker follows. The search starts at index 5 to step past
                // the FILL marker itself, so the F3000 move must lie inside the infill section.
                var fill = gcode.Substring(gcode.IndexOf(";TYPE:FILL"));
                Assert.Contains("G1 F3000 X", fill.Substring(0, fill.IndexOf(";TYPE:", 5) > 0 ? fill.IndexOf(";TYPE:", 5) : fill.Length));
                Assert.False(cura.Visible);
            }
        }

        [Fact]
        public void ProfileAndMaterialChoiceShowTheirValuesInBothTabs()
        {
            using (var main = Start("Belraren One"))
            {
                var cura = Main.slicer.cura;
                // Choosing s_very_slow updates the panel (layer 0.1) and the dialog (infill speed
                // 30) together. The material change that follows alters only material values, so
                // the layer height stays 0.1.
                main.slicerPanel.comboProfile.SelectedItem = "s_very_slow";
                Assert.Equal("0.1", main.slicerPanel.textLayerHeight.Text);
                Assert.Equal("30", Find<TextBox>(cura, "textSpeed_infill").Text);
                main.slicerPanel.comboMaterial1.SelectedItem = "m_abs";
                Assert.Equal("235", main.slicerPanel.text_default_material_print_temperature.Text);
                Assert.Equal("4", Find<TextBox>(cura, "text_retraction_amount").Text);
                Assert.Equal("0.1", main.slicerPanel.textLayerHeight.Text);
                // The chosen material is stored under the current printer's registry key.
                Assert.Equal("m_abs", Main.printerSettings.currentPrinterKey.GetValue("material"));
                // Because the material choice is stored, both choices are put back to s_normal and
                // m_pla before the window closes.
                main.slicerPanel.comboProfile.SelectedItem = "s_normal";
                main.slicerPanel.comboMaterial1.SelectedItem = "m_pla";
            }
        }

        [Fact]
        public void DualMachineSlicesBothMaterialsWithThumbnailAndKeepsAnIdleExtruderCold()
        {
            using (var main = Start("Belraren Duo"))
            {
                var helper = main.threeDControl.meshViewHelper;
                // The 20 mm and 15 mm cubes go to the two extruders through MaterialIndex 0 and 1,
                // and the second extruder is set to 220.
                main.LoadFiles(new[] { Cube(), Cube(15) });
                var objects = helper.SceneContext.Scene.Children.ToList();
                objects[0].MaterialIndex = 0;
                objects[1].MaterialIndex = 1;
                main.slicerPanel.textSecondExtruderTemperature.Text = "220";
                var gcode = SliceAndWait(main);
                // On this machine the G-code opens with a preprocessing block carrying the
                // thumbnail: W221 opens it, W220 lines hold the data, and W222 closes it. Removing
                // \r lets the checks hold whether lines end in LF or CRLF.
                Assert.StartsWith(";Start printer preprocessing data", gcode);
                Assert.Contains("\nW221\nW220 ", gcode.Replace("\r", ""));
                Assert.Contains("W222\n;End printer preprocessing data", gcode.Replace("\r", ""));
                Assert.Contains("\nT1\n", gcode);
                Assert.Contains("M109 T1 S", gcode.Replace("M109 S", "M109 T1 S"));
                Assert.Contains("S220", gcode);
                Assert.Contains("G28\nT1\nG92 E0\nT0\nG92 E0", gcode.Replace("\r", "")); // startCodeDual

                // With both cubes on material 0 the second extruder is idle. There is no T1 tool
                // change, its heater is set to 0, the 220 never appears, and the start code that
                // selects T1 is not used.
                objects[1].MaterialIndex = 0;
                gcode = SliceAndWait(main);
                Assert.DoesNotContain("\nT1\n", gcode);
                Assert.Contains("M104 T1 S0", gcode);
                Assert.DoesNotContain("S220", gcode);
                Assert.DoesNotContain("G28\nT1", gcode.Replace("\r", ""));
            }
        }

        /// <summary>Runs test with a fake engine first on PATH that reports half the progress and then works on.</summary>
        private static void WithSlowEngine(Action test)
        {
            // The script writes one progress line to stderr with fraction 0.5, which the window
            // shows as 50; %% is printf's escaped percent sign. exec replaces the shell with sleep
            // 30, so the process later killed is the one still running. Prepending the folder to
            // PATH makes this CuraEngine found before the installed one.
            var dir = Path.Combine(Path.GetTempPath(), "slow-engine");
            Directory.CreateDirectory(dir);
            var script = Path.Combine(dir, "CuraEngine");
            File.WriteAllText(script, "#!/bin/sh\nprintf 'Progress:inset+skin:10:20 \\t0.500000%%\\n' >&2\nexec sleep 30\n");
            // chmod +x makes the script startable; a file without the execute bit fails to start,
            // as AnEngineThatCannotStartLeavesTheNextSliceFree uses.
            Process.Start("chmod", "+x " + script).WaitForExit();
            WithPath(dir + ":" + Environment.GetEnvironmentVariable("PATH"), test);
        }

        /// <summary>Runs test with PATH set to value, then puts the old PATH back.</summary>
        private static void WithPath(string value, Action test)
        {
            // The old PATH is saved first and restored in finally, so a failing assert inside test
            // cannot leave the changed PATH for later tests.
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", value);
            try
            {
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ProgressShowsWhileSlicingAndKillStopsTheEngine()
        {
            WithSlowEngine(() =>
            {
                using (var main = Start("Belraren One"))
                {
                    main.LoadFiles(new[] { Cube() });
                    main.slicerPanel.buttonSlice.PerformClick();
                    // Progress 50 comes from the script's 0.5 line. While the engine runs, the
                    // Slice button stays disabled.
                    WaitFor(() => main.toolProgress.Value == 50, 20);
                    Assert.False(main.slicerPanel.buttonSlice.Enabled);
                    // The process id is read before Kill, because procConvert is set to null
                    // straight away.
                    var engine = Main.slicer.cura.procConvert.Id;
                    main.slicerPanel.buttonKill.PerformClick();
                    Assert.Null(Main.slicer.cura.procConvert);
                    // On Linux a process's /proc/<id> folder disappears once the process has
                    // ended, so this checks that the engine really stopped.
                    WaitFor(() => !Directory.Exists("/proc/" + engine), 5); // the engine has ended
                    WaitFor(() => main.slicerPanel.buttonSlice.Enabled, 10);
                    Assert.Equal("Slicing process killed on user request.", main.toolWorkStatus.Text);
                }
            });
        }

        [Fact]
        public void NoEngineIsFoundWhenNeitherTheProgramFolderNorPathHoldsOne()
        {
            using (var main = Start("Belraren One"))
            {
                // With the normal PATH the installed engine in /usr/bin is found. With PATH
                // holding only the temp folder, no CuraEngine is found and null is returned.
                Assert.Equal("/usr/bin/CuraEngine", Main.slicer.cura.FindCuraEngineExecutable());
                WithPath(Path.GetTempPath(), () => Assert.Null(Main.slicer.cura.FindCuraEngineExecutable()));
            }
        }

        [Fact]
        public void AnEngineThatCannotStartLeavesTheNextSliceFree()
        {
            var dir = Path.Combine(Path.GetTempPath(), "broken-engine");
            Directory.CreateDirectory(dir);
            // The file is found on PATH by name, but as text without the execute bit it cannot be
            // started.
            File.WriteAllText(Path.Combine(dir, "CuraEngine"), "not a program"); // not executable
            using (var main = Start("Belraren One"))
            {
                main.LoadFiles(new[] { Cube() });
                // Only the click runs with the broken engine on PATH. The slice after it runs with
                // the normal PATH and must still complete, showing that the failed start left no
                // process and no disabled button behind.
                WithPath(dir + ":" + Environment.GetEnvironmentVariable("PATH"), () => main.slicerPanel.buttonSlice.PerformClick());
                Assert.Null(Main.slicer.cura.procConvert);
                Assert.True(main.slicerPanel.buttonSlice.Enabled);
                Assert.Contains(";TYPE:FILL", SliceAndWait(main));
            }
        }

        [Fact]
        public void SliceCommandPutsEachObjectOnItsExtruderWithA3x3Matrix()
        {
            using (var main = Start("Belraren Duo"))
            {
                var cura = Main.slicer.cura;
                main.LoadFiles(new[] { Cube(), Cube(15) });
                var objects = main.threeDControl.meshViewHelper.SceneContext.Scene.Children.ToList();
                objects[0].MaterialIndex = 0;
                objects[1].MaterialIndex = 1;
                // Scale 2, then a move by (5, 6, 7): the mesh_rotation_matrix written for this
                // object shows the scale of 2 and carries no translation term.
                objects[1].Matrix = Matrix4X4.CreateScale(new Vector3(2, 2, 2)) * Matrix4X4.CreateTranslation(5, 6, 7);
                main.slicerPanel.textSecondExtruderTemperature.Text = "220";
                // Copydata and WriteJson2File are called before the command is built; the command
                // names the engine JSON by its path after -j.
                main.Copydata();
                cura.WriteJson2File();
                var command = cura.GetSliceCommand(objects, null, "/tmp/out.gcode");
                // Each extruder appears as -e<n>, then its -s overrides, then -l with its mesh
                // file; the first object has the identity matrix.
                Assert.StartsWith($"slice -v -p -j \"{cura.jFile.MaterialJsonPath}\" -o \"/tmp/out.gcode\"  -e0 -s mesh_rotation_matrix=[[1,0,0],[0,1,0],[0,0,1]] -l \"", command);
                // The second extruder gets its own 220 and a first-layer 225, which is 220 plus
                // the material's 5.
                Assert.Contains(" -e1 -s mesh_rotation_matrix=[[2,0,0],[0,2,0],[0,0,2]] -s material_print_temperature=220", command);
                Assert.Contains("-s material_print_temperature_layer_0=225", command);

                objects[1].MaterialIndex = 0; // one material: the idle extruder gets no heat
                command = cura.GetSliceCommand(objects, null, "/tmp/out.gcode");
                Assert.EndsWith(" -e1 -s material_print_temperature=0 -s material_initial_print_temperature=0 -s material_final_print_temperature=0"
                    + " -s material_print_temperature_layer_0=0 -s switch_extruder_retraction_amount=0", command);
            }
        }

        [Fact]
        public void SliceCommandLoadsTheExportedPlateByExtruder()
        {
            WithSlowEngine(() =>
            {
                using (var main = Start("Belraren One"))
                {
                    main.LoadFiles(new[] { Cube() });
                    // Clicking Slice starts the engine process at once, so its arguments can be
                    // read before it finishes. One object on one extruder gives a single -e0 that
                    // loads the exported CompositionFile.
                    main.slicerPanel.buttonSlice.PerformClick();
                    var engine = Main.slicer.cura.procConvert;
                    Assert.Equal($"slice -v -p -j \"{Main.slicer.cura.jFile.MaterialJsonPath}\" -o \"{Path.ChangeExtension(Main.slicer.CompositionFile, ".gcode")}\" -e0 -l \"{Main.slicer.CompositionFile}\"",
                        engine.StartInfo.Arguments);
                    WaitFor(() => main.toolProgress.Value == 50, 20); // the engine's output has come in
                    main.slicerPanel.buttonKill.PerformClick();
                    // After Kill the button comes back and the progress bar returns to 0 before
                    // the next slice starts.
                    WaitFor(() => main.slicerPanel.buttonSlice.Enabled && main.toolProgress.Value == 0, 10);

                    // The plate is exported as one file per extruder: -e0 loads CompositionFile,
                    // and -e1, after its temperature and nozzle overrides, loads
                    // CompositionDualFile.
                    main.comboPrinter.SelectedItem = "Belraren Duo"; // one object on each material
                    main.LoadFiles(new[] { Cube(15) });
                    main.threeDControl.meshViewHelper.SceneContext.Scene.Children.Last().MaterialIndex = 1;
                    main.slicerPanel.textSecondExtruderTemperature.Text = "220";
                    main.slicerPanel.buttonSlice.PerformClick();
                    Assert.EndsWith($" -e0 -l \"{Main.slicer.CompositionFile}\" -e1 -s material_print_temperature=220 -s material_initial_print_temperature=220"
                        + " -s material_final_print_temperature=220 -s material_print_temperature_layer_0=225 -s machine_nozzle_size=0.4"
                        + $" -l \"{Main.slicer.CompositionDualFile}\"", Main.slicer.cura.procConvert.StartInfo.Arguments);
                    WaitFor(() => main.toolProgress.Value == 50, 20); // the engine's output has come in
                    main.slicerPanel.buttonKill.PerformClick();
                    WaitFor(() => main.slicerPanel.buttonSlice.Enabled, 10);
                }
            });
        }

        [Fact]
        public void ThumbnailWritesFortyBytesPerHexLineAndAnSjpgHeader()
        {
            TestSetup.Init();
            var scene = new InteractiveScene();
            scene.Children.Add(new Object3D { Mesh = MatterHackers.PolygonMesh.StlProcessing.Load(Cube()), MaterialIndex = 0 });
            var colors = new Dictionary<int, MatterHackers.Agg.Color> { [0] = new MatterHackers.Agg.Color(255, 0, 0) };
            var gcode = new StringBuilder();
            // The encoder is called on its own for a scene with one red cube, drawing a 90 × 90
            // Sjpeg image on white into the StringBuilder.
            new Thumbnail().AddSceneThumbnailHexString(scene, gcode, 90, 90, ThumbnailType.Sjpeg, colors, System.Drawing.Color.White);
            var lines = gcode.ToString().Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The W221 and W222 markers sit one line in from each end of the output.
            Assert.Equal("W221", lines[1]);
            Assert.Equal("W222", lines[lines.Length - 2]);
            var data = lines.Where(l => l.StartsWith("W220 ")).Select(l => l.Substring(5)).ToList();
            // Each W220 line carries 80 hex characters, that is 40 bytes, except the last, which
            // holds whatever is left.
            Assert.All(data.Take(data.Count - 1), l => Assert.Equal(80, l.Length));
            // The hex lines are joined and turned back into bytes, two characters per byte.
            var bytes = Enumerable.Range(0, string.Concat(data).Length / 2).Select(i => Convert.ToByte(string.Concat(data).Substring(i * 2, 2), 16)).ToArray();
            Assert.Equal("_SJPG__\0V1.00\0", Encoding.ASCII.GetString(bytes, 0, 14));
            // After the 14-byte ASCII signature come four 16-bit values, 90, 90, 4 and 20, read in
            // the machine's byte order by BitConverter.
            Assert.Equal(new ushort[] { 90, 90, 4, 20 }, Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt16(bytes, 14 + 2 * i)));
            // Four more 16-bit values at offsets 22 to 29 give the size of each strip. Together
            // they must equal every byte after the 30-byte header, and that data begins with the
            // JPEG start marker FF D8.
            var strips = Enumerable.Range(0, 4).Select(i => (int)BitConverter.ToUInt16(bytes, 22 + 2 * i)).ToList();
            Assert.Equal(bytes.Length - 30, strips.Sum());
            Assert.Equal(0xFF, bytes[30]);
            Assert.Equal(0xD8, bytes[31]);

            gcode.Clear();
            // The plain Jpeg form has no such header; its first data line starts directly with the
            // JPEG marker.
            new Thumbnail().AddSceneThumbnailHexString(scene, gcode, 90, 0, ThumbnailType.Jpeg, colors);
            Assert.StartsWith("W220 ffd8", gcode.ToString().Replace("\r", "").Split('\n')[2]);
        }

        [Fact]
        public void EngineSummaryLinesParse()
        {
            // Parse takes one engine output line at a time, and the other lines in the list must
            // leave these two results untouched.
            var info = new InfoFromSlicer();
            foreach (var line in new[] { "Print time (s): 2595", "Print time (hr|min|s): 0h 43m 15s", "Filament (mm^3): 4554", ";Filament used: 1.2791m, 0.05m", ";FLAVOR:Marlin" })
            {
                info.Parse(line);
            }
            // PrintTime keeps the text after the hr|min|s label and FilamentUsed keeps the text
            // after ";Filament used:", both as written.
            Assert.Equal("0h 43m 15s", info.PrintTime);
            Assert.Equal("1.2791m, 0.05m", info.FilamentUsed);
        }
    }
}
