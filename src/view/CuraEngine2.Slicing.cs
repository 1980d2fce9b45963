/*
 * Builds CuraEngine command lines and runs the engine as a child process that slices meshes into
 * G-code, then cleans up and passes the result to post-processing. The two Slice overloads take
 * either composition STL files or a list of 3D objects, whose arguments come from GetSliceCommand.
 * Both save the JSON settings, refuse to start while procConvert is non-null, find the executable,
 * delete any old target and start the process with redirected output. OutputDataHandler turns
 * progress lines into the progress bar and passes the other lines to InfoFromSlicer.
 * ConversionExited deletes the temporary STLs and post-processes the G-code, while KillSlice ends
 * a run without post-processing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Linq;

using Belraren.view;
using Belraren.view.utils;
using Belraren.model;
using Belraren.Slicing;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Belraren.view
{
	public partial class CuraEngine2 : Form
	{
		/// <summary>
		/// A new instance is created at the start of each Slice call, and OutputDataHandler feeds
		/// it every line the engine prints that is not a progress line.
		/// </summary>
		public InfoFromSlicer InfoFromSlicer { get; private set; }

		//trans
		void ComboxSelectingTranslate()
		{
			// Items are overwritten by index, so each combo must already hold at least as many
			// entries as the indexes used here; an index at or past Items.Count throws.
			combo_support_extruder_nr.Items[0] = Trans.T("Default");
			combo_support_extruder_nr.Items[1] = Trans.T("Right Filament");
			combo_support_extruder_nr.Items[2] = Trans.T("Left Filament");

			combo_support_interface_extruder_nr.Items[0] = Trans.T("Default");
			combo_support_interface_extruder_nr.Items[1] = Trans.T("Right Filament");
			combo_support_interface_extruder_nr.Items[2] = Trans.T("Left Filament");

			combo_adhesion_extruder_nr.Items[0] = Trans.T("Default");
			combo_adhesion_extruder_nr.Items[1] = Trans.T("Right Filament");
			combo_adhesion_extruder_nr.Items[2] = Trans.T("Left Filament");

			combo_infill_extruder_nr.Items[0] = Trans.T("Default");
			combo_infill_extruder_nr.Items[1] = Trans.T("Right Filament");
			combo_infill_extruder_nr.Items[2] = Trans.T("Left Filament");

			combo_z_seam_type.Items[0] = Trans.T("Shortest");
			combo_z_seam_type.Items[1] = Trans.T("User Specified");
			combo_z_seam_type.Items[2] = Trans.T("Random");
			combo_z_seam_type.Items[3] = Trans.T("Sharpest Corner");

			combo_z_seam_corner.Items[0] = Trans.T("None");
			combo_z_seam_corner.Items[1] = Trans.T("Hide Seam");
			combo_z_seam_corner.Items[2] = Trans.T("Expose Seam");
			combo_z_seam_corner.Items[3] = Trans.T("Hide or Expose Seam");
			
			combo_infill_pattern.Items[0] = Trans.T("Lines");
			combo_infill_pattern.Items[1] = Trans.T("Grid");
			combo_infill_pattern.Items[2] = Trans.T("Triangles");
			combo_infill_pattern.Items[3] = Trans.T("Zig Zag");
			combo_infill_pattern.Items[4] = Trans.T("Concentric");
			combo_infill_pattern.Items[5] = Trans.T("Cross");
			combo_infill_pattern.Items[6] = Trans.T("Octet");
			// The eighth infill entry is optional, so the count is checked before writing index 7.
			if (combo_infill_pattern.Items.Count > 7) {
				combo_infill_pattern.Items[7] = Trans.T("Lightning");
			}

			combo_support_pattern.Items[0] = Trans.T("Lines");
			combo_support_pattern.Items[1] = Trans.T("Grid");
			combo_support_pattern.Items[2] = Trans.T("Triangles");
			combo_support_pattern.Items[3] = Trans.T("Zig Zag");
			combo_support_pattern.Items[4] = Trans.T("Concentric");

			combo_support_interface_pattern.Items[0] = Trans.T("Lines");
			combo_support_interface_pattern.Items[1] = Trans.T("Grid");
			combo_support_interface_pattern.Items[2] = Trans.T("Triangles");
			combo_support_interface_pattern.Items[3] = Trans.T("Zig Zag");
			combo_support_interface_pattern.Items[4] = Trans.T("Concentric");

			combo_retraction_combing.Items[0] = Trans.T("Off");
			combo_retraction_combing.Items[1] = Trans.T("All");
			combo_retraction_combing.Items[2] = Trans.T("No Skin");

		}

		/// <summary>
		/// Slices from STL files: file is the mesh for extruder 0 or the only extruder, and
		/// dualfile is the mesh for extruder 1. True means only that the engine process was
		/// started; the G-code exists after ConversionExited runs.
		/// </summary>
		public bool Slice(string file, string dualfile, string slicerFilament, string printMode)
        {
			var ci = CultureInfo.CurrentCulture;

			InfoFromSlicer = new InfoFromSlicer();

			useDualInSetting = GetUseDualInSetting();

			SetStartEndCode(useDualInSetting);

			// The settings are written out before the command line is built, because the -j
			// argument points at those JSON files.
			WriteJson2File();

			// As used below, Item1 tells whether the models use a single material and Item2 which
			// one, where 1 selects extruder 1.
			var singleMaterialJudge = IsSingleMaterialModels();
			// A non-null procConvert means an earlier run has not yet been cleared by
			// ConversionExited or KillSlice.
			if (procConvert != null)
			{
				MessageBox.Show(Trans.T("CuraEngine is slicing objects"), Trans.T("Error"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
				return false;
			}
			string executable = FindCuraEngineExecutable();
			if (executable == null)
			{
				MessageBox.Show("CuraEngine not find", " Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
				return false;
			}
			// Assigned before the try so that KillSlice in the catch block can kill and clear it.
			procConvert = new Process();
			try
			{
				SlicingInfo.Start("CuraEngine");
				SlicingInfo.SetAction(Trans.T("Slicing 3D Objects ..."));
				slicefile = file;

				// The target G-code path is derived from the input path; deleting it first means
				// only output written by this run can be found there.
				string target = ParseWii.StlToGCode(file);
				if (File.Exists(target))
				{
					File.Delete(target);
				}

				procConvert.EnableRaisingEvents = true;
				// ConversionExited is only raised because EnableRaisingEvents is set; it performs
				// the post-processing.
				procConvert.Exited += ConversionExited;
				
				procConvert.StartInfo.FileName = Main.IsMono ? executable : 
					ParseWii.wrapQuotes(executable);

				var cmdLine = new StringBuilder();
				// The arguments take the form "slice -v -p -j <json> -o <target>", followed by
				// extruder sections in which -eN selects an extruder, -s overrides a setting for
				// it and -l loads a mesh.
				cmdLine.Append("slice -v -p ").Append("-j ");
				if (!jFile.IsAllJsonFileExits)
				{
					// The process was never started, so procConvert is reset to null; otherwise
					// every later Slice call would fail the busy check.
					procConvert = null;
					return false ;
				}
						// The nozzle JSON is used when isNeedNozzleJson is set, and it must exist;
						// otherwise the material JSON is passed.
						if (!jFile.isNeedNozzleJson)
						{
							cmdLine.Append("\"").Append(jFile.MaterialJsonPath).Append("\" ");
						}
						else
						{
							if (!File.Exists(jFile.NozzleJsonPath))
							{
								procConvert = null;
								return false;
							}
							cmdLine.Append("\"").Append(jFile.NozzleJsonPath).Append("\" ");
						} 

                    cmdLine.Append("-o ");
				cmdLine.Append("\"").Append(target).Append("\"");
				if (this.machine.ExtruderCount > 1)
				{
						// Dual path, taken when dual is enabled in the settings or the models use
						// more than one material. The extruder 0 section with file is skipped only
						// for a single material on index 1. Extruder 1 always receives the second
						// temperature and nozzle size, and it receives dualfile when that is not
						// null.
						if(useDualInSetting || !singleMaterialJudge.Item1)  //dual, dual
						{
							if (!(singleMaterialJudge.Item2 == 1 && singleMaterialJudge.Item1))
							{
								cmdLine.Append(" -e0");
								cmdLine.Append(" -l ");
								cmdLine.Append("\"").Append(file).Append("\"");
							}

							cmdLine.Append(" -e1");
							cmdLine.Append(" -s material_print_temperature=").Append(secondTemperature);
						    cmdLine.Append(" -s material_initial_print_temperature=").Append(secondTemperature);
							cmdLine.Append(" -s material_final_print_temperature=").Append(secondTemperature);
							// The first-layer temperature is the second temperature plus the panel
							// delta, for example 210 + 5 = 215.
							cmdLine.Append(" -s material_print_temperature_layer_0=").Append(secondTemperature + Main.main.slicerPanel.layer0TemperatureDelta);
							cmdLine.Append(" -s machine_nozzle_size=").Append(nozzle1Size);
							if (dualfile != null)
							{
								cmdLine.Append(" -l ");
								cmdLine.Append("\"").Append(dualfile).Append("\"");
							}
						}
                        else
						{   //single deep in dual
							// Single material on a multi-extruder machine: the used extruder gets
							// the mesh and the idle one gets all temperatures set to 0. With Item2
							// == 1, extruder 1 is used with dualfile; otherwise extruder 0 is used
							// with file.
							int usedExtruder, idleExtruder;
							string fileToUse = file;
							if(singleMaterialJudge.Item2 == 1) //if is  No.1 material
							{
								usedExtruder = 1;
								idleExtruder = 0;
								fileToUse = dualfile;
							}
							else //2 materiral
							{
								usedExtruder = 0;
								idleExtruder = 1;
							}

							cmdLine.Append(" -e").Append(usedExtruder);
							// Extruder 0 keeps the temperatures from the JSON settings, while
							// extruder 1 gets the second temperature and nozzle size on the
							// command line.
							if (singleMaterialJudge.Item2 == 1) //if is  No.1 material
							{
								cmdLine.Append(" -s material_print_temperature=").Append(secondTemperature);
								cmdLine.Append(" -s material_initial_print_temperature=").Append(secondTemperature);
								cmdLine.Append(" -s material_final_print_temperature=").Append(secondTemperature);
								cmdLine.Append(" -s material_print_temperature_layer_0=").Append(secondTemperature + Main.main.slicerPanel.layer0TemperatureDelta);
								cmdLine.Append(" -s machine_nozzle_size=").Append(nozzle1Size);

							}

			
							cmdLine.Append(" -l ");
							cmdLine.Append("\"").Append(fileToUse).Append("\"");

							cmdLine.Append(" -e").Append(idleExtruder);
							cmdLine.Append(" -s material_print_temperature=0");
							cmdLine.Append(" -s material_initial_print_temperature=0");
							cmdLine.Append(" -s material_final_print_temperature=0");
							cmdLine.Append(" -s material_print_temperature_layer_0=0");
							// The switch retraction is zeroed unless this is a mix machine
							// printing on extruder 1. For example, on a non-mix machine it is
							// always zeroed; on a mix machine with Item2 == 1 it is left alone.
							if ((!Main.printerSettings.CurrentIsMixMachine()) || (singleMaterialJudge.Item2 != 1))
							{
								cmdLine.Append(" -s switch_extruder_retraction_amount=0");
							}
						}
				}
                else
				{
 
                    // Single-extruder machine: only file is loaded on extruder 0, and dualfile is
                    // not passed.
                    cmdLine.Append(" -e0");
					cmdLine.Append(" -l ");
					cmdLine.Append("\"").Append(file).Append("\"");
				}
								
				// An exported support mesh is appended as an extra mesh flagged support_mesh=true,
				// but only when the helper reports an export and the file exists.
				string supportSTLPath = Path.Combine(Main.globalSettings.Workdir, "composition_support.stl");
                if (Main.main.threeDControl.meshViewHelper.HasExportedSupportFile && File.Exists(supportSTLPath))
                {
                    cmdLine.Append(" -l ").Append("\"" + supportSTLPath + "\"");
                    cmdLine.Append(" -s support_mesh=true");
                }
	
                procConvert.StartInfo.CreateNoWindow = true;
				procConvert.StartInfo.Arguments = ToUTF8( cmdLine.ToString());
                procConvert.StartInfo.UseShellExecute = false;
				procConvert.StartInfo.RedirectStandardOutput = true;
				// Stdout and stderr share one handler. The asynchronous reads must begin after
				// Start, and the handler then receives lines on background threads.
				procConvert.OutputDataReceived += OutputDataHandler;
				procConvert.StartInfo.RedirectStandardError = true;
				procConvert.ErrorDataReceived += OutputDataHandler;
	
				procConvert.Start();

				procConvert.BeginOutputReadLine();
				procConvert.BeginErrorReadLine();

				// Records this run's material, density and temperatures while the process runs.
				SetLastSliceInfo();
			}
			catch (Exception e)
			{
				// Any failure while preparing or starting the run is logged, and KillSlice(false)
				// clears procConvert and re-enables the slicing controls without showing the
				// user-kill message.
				WLog.Error(e.ToString());
				KillSlice(false);
				return false;
			}


			return true;
		}


		/// <summary>
		/// Object-based overload. Unlike the file overload, the JSON files are checked before
		/// procConvert is created, so a missing file returns false with nothing to reset.
		/// </summary>
		public bool Slice(List<MatterHackers.DataConverters3D.IObject3D> object3Ds, string slicingFile, MatterHackers.MatterControl.PrinterConfig printer)
		{
            var ci = CultureInfo.CurrentCulture;

            InfoFromSlicer = new InfoFromSlicer();

			useDualInSetting = GetUseDualInSetting();

			SetStartEndCode(useDualInSetting);

			WriteJson2File();

            if (!jFile.IsAllJsonFileExits)
            {
                return false;
            }

            if (procConvert != null)
			{
				MessageBox.Show(Trans.T("CuraEngine is slicing objects"), Trans.T("Error"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
				return false;
			}
			string executable = FindCuraEngineExecutable();
			if (executable == null)
			{
				MessageBox.Show("CuraEngine not find", " Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
				return false;
			}
			procConvert = new Process();


			try
			{
				SlicingInfo.Start("CuraEngine");
				SlicingInfo.SetAction(Trans.T("Slicing 3D Objects ..."));
				slicefile = slicingFile;

				string target = ParseWii.StlToGCode(slicingFile);
				if (File.Exists(target))
				{
					File.Delete(target);
				}

				procConvert.EnableRaisingEvents = true;
				procConvert.Exited += ConversionExited;

				procConvert.StartInfo.FileName = Main.IsMono ? executable :
					ParseWii.wrapQuotes(executable);
				procConvert.StartInfo.CreateNoWindow = true;

							// GetSliceCommand returns the complete argument string, already passed
							// through ToUTF8.
							procConvert.StartInfo.Arguments = GetSliceCommand(object3Ds, printer, target);
		
				procConvert.StartInfo.UseShellExecute = false;
				procConvert.StartInfo.RedirectStandardOutput = true;
				procConvert.OutputDataReceived += OutputDataHandler;
				procConvert.StartInfo.RedirectStandardError = true;
				procConvert.ErrorDataReceived += OutputDataHandler;


				procConvert.Start();

				procConvert.BeginOutputReadLine();
				procConvert.BeginErrorReadLine();


				SetLastSliceInfo();
			}
			catch (Exception e)
			{
				WLog.Error(e.ToString());
				KillSlice(false);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Stores the material, infill density, extruder temperatures and bed temperature of the
		/// last slice; an extruder or bed that is not used gets an empty string. Exceptions are
		/// swallowed so the caller, whose process has already started, is unaffected.
		/// </summary>
		public void SetLastSliceInfo()
		{
			try
			{
				LastSliceMaterial = Main.main.slicerPanel.comboMaterial1.Text;
				LastInfillDensity = jFile.GetUISettingStringValue("infill_sparse_density");
				var singleMaterialJudge = IsSingleMaterialModels();
				if (this.machine.ExtruderCount > 1)
				{
					if (singleMaterialJudge.Item1)
					{
						// For a single material, Item2 == 0 records only the extruder 0
						// temperature and any other value records only extruder 1.
						if (singleMaterialJudge.Item2 == 0)
						{
							LastExtruder0Temp = this.FirstTemperature.ToString();
							LastExtruder1Temp = "";
						}
						else
						{
							LastExtruder0Temp = "";
							LastExtruder1Temp = this.secondTemperature.ToString();
						}
					}
					else
					{
						LastExtruder0Temp = this.FirstTemperature.ToString();
						LastExtruder1Temp = this.secondTemperature.ToString();
					}

				}
				else
				{
					LastExtruder0Temp = this.FirstTemperature.ToString();
					LastExtruder1Temp = "";
				}
				// The bed temperature is recorded only when the settings say the machine has a
				// heated bed.
				if (jFile.GetUISettingBoolValue("machine_heated_bed"))
				{
					this.LastBedTemp = jFile.GetUISettingStringValue("material_bed_temperature");
				}
				else
				{
					this.LastBedTemp = "";
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Builds one section per object, then an optional section for the other extruder, and
		/// finally prepends the -j settings file and the -o target. Objects whose mesh file cannot
		/// be found are skipped after a message box.
		/// </summary>
		public string GetSliceCommand(List<MatterHackers.DataConverters3D.IObject3D> object3Ds, MatterHackers.MatterControl.PrinterConfig printer, string target)
		{
			int materialCount = this.machine.ExtruderCount;
			var cmdLine = new StringBuilder();
			foreach (var obj3D in object3Ds)
			{
				string path;
				// Both branches resolve the path the same way: MeshPath is used as given if that
				// file exists, otherwise it is combined with AssetsPath.
				if(!string.IsNullOrEmpty(obj3D.MeshPath) && obj3D.Children.Any())
				{
					path= File.Exists(obj3D.MeshPath) ? obj3D.MeshPath : Path.Combine(MatterHackers.DataConverters3D.Object3D.AssetsPath, obj3D.MeshPath);
				}
				else
				{
					path = File.Exists(obj3D.MeshPath) ? obj3D.MeshPath : Path.Combine(MatterHackers.DataConverters3D.Object3D.AssetsPath, obj3D.MeshPath);
                }
				if (!File.Exists(path))
                {
                    MessageBox.Show(Belraren.model.TransExtension.Translate("Source File" + path + " has been delete,this file would not be sliced"));
					continue;
				}
				// A material index beyond the extruder count sets MaterialIndex to -1; matIndex
				// below then maps any non-positive index to 0.
				if (obj3D.WorldMaterialIndex() >= materialCount)
				{
					obj3D.MaterialIndex = -1;
				}

				var matrix = obj3D.WorldMatrix();
				var meshRotationMatrix = "[";


				// Writes the upper-left 3x3 part of the world matrix, row by row, with up to six
				// decimals. For example, the identity matrix becomes
				// [[1,0,0],[0,1,0],[0,0,1]].
				for (int i = 0; i < 3; i++)
				{
					meshRotationMatrix += "[";
					for (int j = 0; j < 3; j++)
					{
						// Each inner list takes matrix[j, i] for j = 0..2. The format "0.######"
						// drops trailing zeros, so 0.5 prints as 0.5 and 1 prints as 1.
						meshRotationMatrix += matrix[j, i].ToString("0.######");
						if (j < 2) meshRotationMatrix += ",";
					}
					meshRotationMatrix += "]";
					if (i < 2) meshRotationMatrix += ",";
				}
				meshRotationMatrix += "]";
				// Negative indexes such as -1 are sent as extruder 0. For example,
				// WorldMaterialIndex() == -1 gives -e0.
				var matIndex = obj3D.WorldMaterialIndex() > 0 ? obj3D.WorldMaterialIndex() : 0;
				cmdLine.Append($" -e{matIndex} -s mesh_rotation_matrix={meshRotationMatrix}");

				// Objects on an extruder other than 0 carry the second temperature and nozzle size
				// in their own section.
				if (materialCount > 1 &&  matIndex> 0)
				{
					cmdLine.Append(" -s material_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_initial_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_final_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_print_temperature_layer_0=").Append(secondTemperature + Main.main.slicerPanel.layer0TemperatureDelta);
					cmdLine.Append(" -s machine_nozzle_size=").Append(nozzle1Size);
				}

				cmdLine.Append(" -l \"" + path + "\"");


				// Support-type objects are loaded as support meshes, and every other object is
				// sent with support_mesh=false.
				if (obj3D.OutputType == MatterHackers.DataConverters3D.PrintOutputTypes.Support)
				{
					cmdLine.Append(" -s support_mesh=true");
				}
                else
                {

					cmdLine.Append(" -s support_mesh=false");
				}
	
			}


			var singleMaterialJudge = IsSingleMaterialModels();
			// When a multi-extruder machine prints a single material, one more section is added
			// for the extruder that has no object.
			if ((materialCount > 1 )&& singleMaterialJudge.Item1)
			{
				//judge material
				int idleExtruder;
				if (singleMaterialJudge.Item2 == 1) //if is  No.1 material
				{
					idleExtruder = 0;
				}
				else //2 materiral
				{
					idleExtruder = 1;
				}

				// With dual enabled, this section is always -e1 with the second temperature,
				// whatever idleExtruder is.
				if (useDualInSetting)
				{
					cmdLine.Append(" -e1");
					cmdLine.Append(" -s material_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_initial_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_final_print_temperature=").Append(secondTemperature);
					cmdLine.Append(" -s material_print_temperature_layer_0=").Append(secondTemperature + Main.main.slicerPanel.layer0TemperatureDelta);
					cmdLine.Append(" -s machine_nozzle_size=").Append(nozzle1Size);
				}
				else
				{
					cmdLine.Append($" -e{idleExtruder} -s material_print_temperature=0");
					cmdLine.Append(" -s material_initial_print_temperature=0");
					cmdLine.Append(" -s material_final_print_temperature=0");
					cmdLine.Append(" -s material_print_temperature_layer_0=0");

					// Same rule as in the file overload: the retraction is zeroed unless this is a
					// mix machine whose idle extruder is 0.
					if ((!Main.printerSettings.CurrentIsMixMachine()) || (idleExtruder != 0))
					{
						cmdLine.Append(" -s switch_extruder_retraction_amount=0");
					}

				}

			}


			// The prefix is built after the object sections, so it comes first in the final
			// string, followed by those sections.
			var cmdDefault = new StringBuilder();
			cmdDefault.Append("slice -v -p ").Append("-j ");
			if (!jFile.isNeedNozzleJson)
			{
				cmdDefault.Append("\"").Append(jFile.MaterialJsonPath).Append("\" ");
			}
			else
			{
				cmdDefault.Append("\"").Append(jFile.NozzleJsonPath).Append("\" ");
			}

			cmdDefault.Append("-o ");
			cmdDefault.Append("\"").Append(target).Append("\" ");
			cmdDefault.Append(cmdLine.ToString());

			return  ToUTF8(cmdDefault.ToString());
		}

		/// <summary>
		/// Returns text with the same characters; any encoding exception is rethrown to the caller.
		/// </summary>
		public string ToUTF8(string cmdDefault)
		{
			try
			{
				// Re-encodes the text into UTF-8 and back to a string before it is passed to the
				// process; every character of a path survives, also those the system code page lacks.
				byte[] bytes = Encoding.UTF8.GetBytes(cmdDefault);
				byte[] utf8Bytes = Encoding.Convert(Encoding.UTF8, Encoding.UTF8, bytes);
				return Encoding.UTF8.GetString(utf8Bytes);

			}
			catch (Exception)
			{

				throw;
			}
		}

		public void KillSlice(bool userKill = true)
		{
			// The slicing controls are re-enabled whether or not a process exists; with no
			// process, only SlicingInfo is stopped.
			Main.main.EnableSlcingControl(true);
			if (procConvert != null)
			{
				// A killed run ends without ConversionExited, so its output is not post-processed.
				procConvert.Exited -= ConversionExited;
				try
				{
					// Kill can throw if the process has already exited; that is ignored so the
					// reference is still closed and cleared.
					procConvert.Kill();
				}
				catch (Exception) { }

				// Clearing the reference lets the next Slice call pass the busy check. userKill is
				// false on internal error paths, so no status message is shown there.
				procConvert.Close();
				procConvert = null;
				if (userKill)
				{
					Main.main.toolWorkStatus.Text = Trans.T("Slicing process killed on user request.");
				}
			}
			else
			{
				SlicingInfo.Stop();
			}
		}

		/// <summary>
		/// Deletes composition.stl and compositionDual.stl from the work directory. If a delete
		/// throws, it waits 500 ms and tries once more, ignoring a second failure.
		/// </summary>
		private void DeleteTempSlice()
		{
			string settingDir = Main.globalSettings.Workdir;
			string fileOne = Path.Combine(settingDir, "composition.stl");
			string fileTwo = Path.Combine(settingDir, "compositionDual.stl");
			try
			{
				if (File.Exists(fileOne))
				{
					File.Delete(fileOne);
				}
				if (File.Exists(fileTwo))
				{
					File.Delete(fileTwo);
				}
			}
			catch (Exception)
			{
				System.Threading.Thread.Sleep(500);
				try
				{
					if (File.Exists(fileOne))
					{
						File.Delete(fileOne);
					}
					if (File.Exists(fileTwo))
					{
						File.Delete(fileTwo);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/**
		 * Slicing is complete, do clean up
		 */
		private void ConversionExited(object sender, EventArgs e)
		{
			// Runs on the thread that raises Exited, after the temporary STLs have been deleted.
			try
			{
				DeleteTempSlice();

				// Culture-dependent formatting and parsing on this thread then follow en-US rules,
				// with '.' as the decimal point.
				Thread.CurrentThread.CurrentCulture
						= CultureInfo.CreateSpecificCulture("en-US");
				// The engine writes its closing summary on stderr; read it all before closing.
				procConvert?.WaitForExit();
				procConvert?.Close();
				procConvert = null;

				// Derives the same path that was passed to the engine as the -o target.
				string gcode_file = ParseWii.StlToGCode(slicefile);

				Main.slicer.Postprocess(gcode_file);
			}
			catch (Exception ex)
			{
               // On failure the slicing controls are re-enabled and the exception text is shown.
               Main.main.EnableSlcingControl(true);
                MessageBox.Show(ex.ToString());
			}
		}

		public void LoadGcodeFileToScene()
		{
			// Loads the G-code from the same path derived from slicefile.
			Main.main.LoadGCode(ParseWii.StlToGCode(slicefile), true , false);
		}

		/// <summary>
		/// Called on a background thread for each line of stdout or stderr; a null or empty Data
		/// value, which also marks the end of a stream, is ignored.
		/// </summary>
		void OutputDataHandler(object sendingProcess,
											DataReceivedEventArgs outLine)
		{
			// With en-US culture, the TryParse below reads '.' as the decimal point.
			Thread.CurrentThread.CurrentCulture
							= CultureInfo.CreateSpecificCulture("en-US");


			if (!String.IsNullOrEmpty(outLine.Data))
			{
				Main.conn.log("<Slicing Engine> " + outLine.Data, false, 4);

				if (outLine.Data.Contains("%") && outLine.Data.Contains("Progress"))
				{
					double prog;
 					var strProgress = outLine.Data;
					// Takes the 8 characters before the last one. For example, a line ending
					// "0.500000%" yields "0.500000", so prog is 0.5 and the bar value is 50. A
					// failed parse leaves prog at 0.
					double.TryParse(strProgress.Substring(strProgress.Length - 9, 8), out prog);
					// The bar is only updated through Invoke on the UI thread, and the value is
					// capped at the bar's Maximum.
					if ( Main.main.InvokeRequired)
					{
						Main.main.Invoke(new MethodInvoker(() =>
						{
							int progressValue = (int)(prog * 100);
							Main.main.toolProgress.Value = ((progressValue) <= Main.main.toolProgress.Maximum) ? (progressValue) : Main.main.toolProgress.Maximum;
							return;
						}));
					}

				}
				else
				{
					// Lines other than progress lines go to InfoFromSlicer, which is replaced on
					// each Slice call.
					InfoFromSlicer.Parse(outLine.Data);
				}

			}
		}
#region method for find curaEngine exe
		/// <summary>
		/// Searches the CuraEngine folder under the startup directory first, trying
		/// "CuraEngine.exe" before "CuraEngine". It then searches each PATH entry in order,
		/// skipping empty entries. The first match is returned as a full path, and null is returned
		/// when nothing is found.
		/// </summary>
		public string FindCuraEngineExecutable()
		{
			var executables = new[] { "CuraEngine.exe", "CuraEngine" };

			string currentDir = Application.StartupPath;
			foreach (var executable in executables)
			{
				var path = currentDir + Path.DirectorySeparatorChar
					+ "CuraEngine" +Path.DirectorySeparatorChar + executable;
				if (File.Exists(path))
				{
					return path;
				}
			}

			var pathRes = Environment.GetEnvironmentVariable("PATH") ?? "";
			foreach (var path in pathRes.Split(Path.PathSeparator))
			{
				var pathTrimmed = path.Trim();
				foreach (var executable in executables)
				{
					if (!String.IsNullOrEmpty(pathTrimmed) &&
							File.Exists(Path.Combine(pathTrimmed, executable)))
						return Path.GetFullPath(Path.Combine(pathTrimmed, executable));
				}
			}

			return null;
		}
#endregion

#region json operation functions
public void WriteJson2File()
{
	// Both Slice overloads call this before checking IsAllJsonFileExits.
	jFile.SaveAllJsonFile();
}
/// <summary>
/// 读取当前机器的配置文件
/// </summary>
public void ReadAllSettingJsonFile(XmlMachine machine, int profileIndex, int materialIndex, int nozzleIndex)
{
	// Indexes are turned into names by GetNameFromList, so an index outside its list passes null.
	// Main.main.Copydata is given as the callback argument.
	jFile.ReadAllSettingJsonFile(machine.Name, GetNameFromList(jFile.ProfileList, profileIndex), GetNameFromList(jFile.MaterialList, materialIndex), GetNameFromList(jFile.NozzleList, nozzleIndex),
		() =>
		{
			Main.main.Copydata();
		}
		);
}
/// <summary>
/// Returns null for an index that is out of range; for example, with a three-item list both 3 and
/// -1 give null.
/// </summary>
private static string GetNameFromList(List<string> li, int index)
{
	if (index >= 0 && index < li.Count)
	{
		return li[index];
	}
	return null;
}
#endregion

	}
}
