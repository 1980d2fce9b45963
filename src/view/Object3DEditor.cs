/*
 * A user control that edits the 3D objects in the scene owned by the main window's 3D control.
 * Selection arrives through SelectedItemChanged, which enables the edit groups, fills the name and
 * size fields, and picks the matching material entry and tree node; the OK button applies the
 * typed scale, rotation and translation through UpdateObjectMatrix as one undo step. The tree view
 * mirrors the scene's children and is rebuilt whenever they change, with keyValues mapping each
 * object to its node and rebuildingTree stopping the refill from feeding back into the scene's
 * selection. Material combo entries map to extruder indices through RightExtruder and
 * LeftExtruder, which OnExtruderTrainsChanged sets. Toolbar buttons forward to handlers on the
 * main window or the mesh view helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MatterHackers.Agg;
using MatterHackers.Agg.UI;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;
using MatterHackers.MatterControl.PartPreviewWindow;
using MatterHackers.MatterControl.Library.Export;
using MatterHackers.MatterControl.DesignTools.Operations;
using MatterHackers.VectorMath;
using Belraren.OpenGL;
using Belraren.model;
using Belraren.view;
using Wiimgr = Belraren.view.Main;

namespace Belraren.view
{
	using Color = MatterHackers.Agg.Color;

	public partial class Object3DEditor : UserControl
	{
		/// <summary>
		/// Reached through the static main window with no null checks, so reading it before the 3D
		/// control exists throws; MeshViewHelper below uses ?. and yields null instead.
		/// </summary>
		MatterHackers.MatterControl.BedConfig SceneContext
		{
			get { return Belraren.view.Main.main.threeDControl.meshViewHelper.SceneContext; }
		}

		InteractiveScene Scene
		{
			get { return SceneContext.Scene; }
		}

		MeshViewHelper MeshViewHelper
		{
			get { return Belraren.view.Main.main.threeDControl?.meshViewHelper; }
		}

		/// <summary>
		/// Copy of the scene's selected item taken in SelectedItemChanged; every edit and undo
		/// entry in this control acts on it.
		/// </summary>
		IObject3D activeSelectedItem;
		StlExport stlExport;

		public ColorSetting ColorSetting { get; }

		/// <summary>
		/// Paired with RightExtruder (default 0); material combo entry 1 maps to this index.
		/// </summary>
		public int LeftExtruder { get; private set; } = 1;

		public Object3DEditor()
		{
			// Must run before Translation, which writes into the designer-created controls.
			InitializeComponent();
			stlExport = new StlExport();

			Wiimgr.main.languageChanged += new languageChangedEvent(Translation);
			Translation();

			if (toolComboSplitStyle.Items.Count > 0)
			{
				// This raises toolComboSplitStyle_SelectedIndexChanged, which returns early while
				// no mesh view helper exists and otherwise sets SingleMaterial, because the combo
				// is not focused.
				toolComboSplitStyle.SelectedIndex = 0;
			}

			// Both expand and collapse route to ExpandChanged, which copies node state back onto
			// the objects.
			treeViewObject3D.AfterCollapse += ExpandChanged;
			treeViewObject3D.AfterExpand += ExpandChanged;

			this.ColorSetting = new ColorSetting();
			this.ColorSetting.MaterialColorChanged += SetMaterialPanelColor;
		}

		#region Translation
		/// <summary>
		/// Rewrites every visible caption; called once at construction and again on each language
		/// change.
		/// </summary>
		public void Translation()
		{
			toolSavePlate.ToolTipText = "Export".Translate();
			toolAddObjects.ToolTipText = "Add Object(s)".Translate();
			toolRemoveObjects.ToolTipText = "Remove Object".Translate();
			toolAutoposition.ToolTipText = "Arrange All Parts".Translate();
			toolCenterObject.ToolTipText = "Center Object".Translate();
			toolLandObject.ToolTipText = "Land object".Translate();
			tooButtonLayFlat.ToolTipText = "Flat".Translate();
			toolSplit.ToolTipText = "Split".Translate();
			toolComboSplitStyle.ToolTipText = "Object Split Type".Translate();
			labelObjectTitle.Text = "Name:".Translate();
			labelTranslation.Text = "Translation".Translate();
			labelScale.Text = "Scale".Translate();
			labelRotate.Text = "Rotate".Translate();
			checkScaleWithSize.Text = "Scale with size".Translate();
			buttonChangeOK.Text = "OK".Translate();
			labelMaterial.Text = "Material".Translate();
			labelMColor.Text = "Material Color".Translate();
			linkLabelBuy.Text = "Buy Filament?".Translate();

			ComboTranslate();
		}

		private readonly string materialStr0 = "Right";
		private readonly string materialStr1 = "Left";
		/// <summary>
		/// Split-style entries are replaced by position, so the combo must hold exactly two items.
		/// Material entries are retranslated only for one or two extruders; with more, they are
		/// plain integers and stay as they are.
		/// </summary>
		private void ComboTranslate()
		{
			toolComboSplitStyle.Items[0] = "Single Material".Translate();
			toolComboSplitStyle.Items[1] = "Alternation".Translate();

			if (comboMaterial.Items.Count == 1)
			{
				comboMaterial.Items[0] = "Default".Translate();
			}
			else if (comboMaterial.Items.Count == 2)
			{
				comboMaterial.Items[0] = materialStr0.Translate();
				comboMaterial.Items[1] = materialStr1.Translate();
			}
		}
		#endregion

		/// <summary>
		/// Writes the scene through SceneContext.ExportToStl on a worker thread and awaits it, so
		/// callers resume only after the file is written.
		/// </summary>
		public async Task ExportObjectAsync(string outputPath)
		{
			bool isW3d = outputPath.Trim().ToLower().EndsWith(".w3d");

			string firstPath = outputPath;
			if (isW3d)
			{
				firstPath = Path.Combine(Path.GetTempPath(), "temp.wii");
				// For a .w3d target, any leftover temp.wii in the temp folder is deleted first.
				if (File.Exists(firstPath))
				{
					File.Delete(firstPath);
				}
			}

			var progress = new Progress<ProgressStatus>((status) =>
			{
				int progressValue = (int)(status.Progress0To1 * (isW3d ? 90 : 100));
				if (status.Progress0To1 < 1)
				{
					string title = "Saving...".Translate();
					Wiimgr.main.UpdateLeftCornerStatusAndProgress(title, progressValue);
				}
			});

			await System.Threading.Tasks.Task.Run(async () =>
			{
				List<ValidationError> errors = null;
				// get all the meshes out of the scene
				errors = await SceneContext.ExportToStl(outputPath);
			});
		}

		//选中的部件
		public void SelectedItemChanged(InteractiveScene scene)
		{
			// A null selection disables the edit groups, which also clears the text fields through
			// ResetEditorText(false).
			activeSelectedItem = scene.SelectedItem;
			EnableSelectedItemControls(activeSelectedItem != null);
			labelObjectName.Text = activeSelectedItem?.Name;
			UpdateObjectSizeText();

			// GetComboSetlectedIndex returns -1 for any index other than the two extruders, which
			// clears the combo selection; support objects keep the combo disabled.
			if (activeSelectedItem != null && activeSelectedItem.MaterialIndex < comboMaterial.Items.Count)
			{
				comboMaterial.SelectedIndex = GetComboSetlectedIndex(activeSelectedItem.MaterialIndex);
				comboMaterial.Enabled = activeSelectedItem.OutputType != MatterHackers.DataConverters3D.PrintOutputTypes.Support;
			}

			// Setting SelectedNode raises AfterSelect, which writes the same item back to
			// Scene.SelectedItem.
			if (activeSelectedItem != null && keyValues.TryGetValue(activeSelectedItem, out var node))
			{
				treeViewObject3D.SelectedNode = node;
			}
			else
			{
				treeViewObject3D.SelectedNode = null;
			}
		}

		/// <summary>
		/// Size fields show the bounding-box extents only in size mode; for example, a 20 x 10 x 5
		/// box shows "20.00", "10.00", "5.00". In factor mode the fields are left as they are.
		/// </summary>
		private void UpdateObjectSizeText()
		{
			if (activeSelectedItem == null)
			{
				return;
			}

			AxisAlignedBoundingBox itemBounds = activeSelectedItem.GetAxisAlignedBoundingBox(Matrix4X4.Identity);

			// Scale
			if (checkScaleWithSize.Checked)
			{
				textScaleX.Text = itemBounds.XSize.ToString("0.00");
				textScaleY.Text = itemBounds.YSize.ToString("0.00");
				textScaleZ.Text = itemBounds.ZSize.ToString("0.00");
			}
		}

		//设置材料
		private void SetComboMaterialItems()
		{
			// The previous index is remembered because Clear drops the selection. For example,
			// index 1 with a new single-extruder list falls back to 0, and -1 is restored as -1.
			int tempSelectIndex = comboMaterial.SelectedIndex;
			comboMaterial.Items.Clear();
			extruderCount = Wiimgr.wiiMachine.CurrentPrinter.ExtruderCount;
			if (extruderCount < 2)
			{
				comboMaterial.Items.Add("Default".Translate());
			}
			else if (extruderCount == 2)
			{
				comboMaterial.Items.Add(materialStr0.Translate());
				comboMaterial.Items.Add(materialStr1.Translate());
			}
			else
			{
				for (int i = 0; i < extruderCount; i++)
				{
					comboMaterial.Items.Add(i);
				}
			}

			if (tempSelectIndex < comboMaterial.Items.Count)
			{
				comboMaterial.SelectedIndex = tempSelectIndex;
			}
			else
			{
				comboMaterial.SelectedIndex = 0;
			}
		}

		public int RightExtruder { get; private set; } = 0;

		private int extruderCount = 1;

		/// <summary>
		/// Combo 0 maps to RightExtruder and 1 to LeftExtruder; any other entry, such as a third
		/// extruder, yields -1.
		/// </summary>
		private int GetMaterialIndex(int comboSetlectedIndex)
		{
			switch (comboSetlectedIndex)
			{
				case 0:
					return RightExtruder;
				case 1:
					return LeftExtruder;
			}

			return -1;
		}

		/// <summary>
		/// Inverse of GetMaterialIndex; with RightExtruder 1 and LeftExtruder 0, material 0 maps to
		/// combo 1.
		/// </summary>
		private int GetComboSetlectedIndex(int materialIndex)
		{
			if (materialIndex == RightExtruder)
			{
				return 0;
			}

			if (materialIndex == LeftExtruder)
			{
				return 1;
			}

			return -1;
		}

		public void OnExtruderTrainsChanged(object sender, int rightExtruder)
		{
			RightExtruder = rightExtruder;
			// XOR with 1 flips the lowest bit, so 0 gives 1 and 1 gives 0; the two sides always
			// differ.
			LeftExtruder = rightExtruder ^ 1;
			SetComboMaterialItems();
			SetMaterialPanelColor(null, null);
		}

		//选择了部件后，编辑框可操作
		private void EnableSelectedItemControls(bool enabled)
		{
			// groupBox3 is left alone here; SetMaterialColorBoxEnable drives it from the render
			// type.
			groupBox1.Enabled = groupBox2.Enabled = enabled;

			toolLandObject.Enabled = toolSplit.Enabled =
				tooButtonLayFlat.Enabled = toolCenterObject.Enabled = toolRemoveObjects.Enabled = enabled;
			if (!enabled)
			{
				ResetEditorText(false);
			}
		}

		//是否能下载场景
		public void EnableSceneChildrenControls(bool enabled)
		{
			// Export and arrange depend on whether the scene has children, not on the selection.
			toolAutoposition.Enabled = toolSavePlate.Enabled = enabled;
		}

		/// <summary>
		/// In factor mode, scale fields reset to "1", the identity. In size mode with keepSize,
		/// sizes stay; without it they become "0", which the scaling code treats as no change,
		/// because only positive entries scale.
		/// </summary>
		private void ResetEditorText(bool keepSize = true)
		{
			textRotX.Text = textRotY.Text = textRotZ.Text = "0";
			textTransX.Text = textTransY.Text = textTransZ.Text = "0";

			if (!checkScaleWithSize.Checked)
			{
				textScaleX.Text = textScaleY.Text = textScaleZ.Text = "1";
			}
			else if (!keepSize)
			{
				textScaleX.Text = textScaleY.Text = textScaleZ.Text = "0";
			}
		}

		//左侧编辑面板的信息应用到选中的部件上
		public void UpdateObjectMatrix()
		{
			// Steps run in a fixed order: scale at the bounds centre, rotate about the centre,
			// drop to Z0, then translate, so a Z entry lifts the object off the bed. An unparsable
			// field leaves 0: no scaling for that axis, no rotation or offset.
			if (activeSelectedItem == null)
			{
				return;
			}

			// Scale
			Vector3 scaleSize = Vector3.Zero;
			double.TryParse(textScaleX.Text, out scaleSize.X);
			double.TryParse(textScaleY.Text, out scaleSize.Y);
			double.TryParse(textScaleZ.Text, out scaleSize.Z);
			var boundingBox = activeSelectedItem.GetAxisAlignedBoundingBox(Matrix4X4.Identity);
			// For example, in size mode and unlocked, bounds 20 mm wide with "40" typed in X gives
			// an X factor of 2.
			var scale = Matrix4X4.CreateScale(GetScalingConsideringShiftKeyEdit(boundingBox, scaleSize));

			activeSelectedItem.Matrix = activeSelectedItem.ApplyAtBoundsCenter(scale);

			// Rotate
			Vector3 degreeAngle = new Vector3();
			double.TryParse(textRotX.Text, out degreeAngle.X);
			double.TryParse(textRotY.Text, out degreeAngle.Y);
			double.TryParse(textRotZ.Text, out degreeAngle.Z);
			var rotation = Matrix4X4.CreateRotation(DegreesToRadians(degreeAngle));

			activeSelectedItem.Matrix = activeSelectedItem.Matrix.ApplyAtPosition(activeSelectedItem.GetCenter(), rotation);
			activeSelectedItem?.MoveToZ0();

			// Translation
			Vector3 translation = Vector3.Zero;
			double.TryParse(textTransX.Text, out translation.X);
			double.TryParse(textTransY.Text, out translation.Y);
			double.TryParse(textTransZ.Text, out translation.Z);
			activeSelectedItem.Matrix *= Matrix4X4.CreateTranslation(translation.X, translation.Y, translation.Z);
		}

		private void ApplyTranslationZ()
		{
			Vector3 translation = Vector3.Zero;

			activeSelectedItem.Matrix *= Matrix4X4.CreateTranslation(translation.X, translation.Y, translation.Z);
		}

		/// <summary>
		/// In size mode entries are divided by the current size; in factor mode the reference is 1,
		/// so entries are factors. When locked, all three entries must be positive, and the ratio
		/// farthest from 1 wins, with ratios below 1 compared by their reciprocal. Ratios 0.5, 1.2
		/// and 1.0 give keys 2, 1.2 and 1, so 0.5 is applied to all axes. When unlocked, each
		/// non-positive entry keeps a factor of 1.
		/// </summary>
		protected Vector3 GetScalingConsideringShiftKeyEdit(AxisAlignedBoundingBox originalSelectedBounds, Vector3 newSize)
		{
			Vector3 scaling = Vector3.One;

			Vector3 referenceSize = originalSelectedBounds.Size;
			if (!checkScaleWithSize.Checked)
			{
				referenceSize = Vector3.One;
			}

			if (LockAspectRatio)
			{
				if (newSize.X > 0 && newSize.Y > 0 && newSize.Z > 0)
				{
					try
					{
						var uniformScale = new double[] { newSize.X / referenceSize.X, newSize.Y / referenceSize.Y, newSize.Z / referenceSize.Z }
							.OrderByDescending(ratio => ratio < 1 ? 1 / ratio : ratio)
							.First();

						scaling.X = scaling.Y = scaling.Z = uniformScale;
					}
					catch (Exception)
					{
					}
				}
			}
			else
			{
				if (newSize.X > 0)
				{
					scaling.X = newSize.X / referenceSize.X;
				}

				if (newSize.Y > 0)
				{
					scaling.Y = newSize.Y / referenceSize.Y;
				}

				if (newSize.Z > 0)
				{
					scaling.Z = newSize.Z / referenceSize.Z;
				}
			}

			return scaling;
		}

		private void RotateAroundAxis(IObject3D selectedItem, int RotationAxis, double rotationAngle)
		{
			double rotationAngleRad = MathHelper.DegreesToRadians(rotationAngle);

			Vector3 rotationVectorRad = Vector3.Zero;
			// The axis index picks X, Y or Z through the Vector3 indexer, and the angle is negated
			// before rotating about the item's centre.
			rotationVectorRad[RotationAxis] = -rotationAngleRad;

			Matrix4X4 rotateByAngleRad = Matrix4X4.CreateRotation(rotationVectorRad);
			selectedItem.Matrix = selectedItem.Matrix.ApplyAtPosition(selectedItem.GetCenter(), rotateByAngleRad);
		}

		private Vector3 DegreesToRadians(Vector3 degress)
		{
			Vector3 degressToRadians = Vector3.Zero;

			degressToRadians.X = MathHelper.DegreesToRadians(degress.X);
			degressToRadians.Y = MathHelper.DegreesToRadians(degress.Y);
			degressToRadians.Z = MathHelper.DegreesToRadians(degress.Z);

			return degressToRadians;
		}

		/// <summary>
		/// The lock state lives in the button's image index: 1 is the lock icon and 0 the unlock
		/// icon. The designer starts it at 1, so the aspect ratio starts locked.
		/// </summary>
		public bool LockAspectRatio
		{
			get { return buttonLockAspect.ImageIndex == 1; }
			set { buttonLockAspect.ImageIndex = value ? 1 : 0; }
		}

		private void buttonLockAspect_Click(object sender, EventArgs e)
		{
			LockAspectRatio = !LockAspectRatio;
			EnableTextScaleXY();
		}

		private void buttonChangeOK_Click(object sender, EventArgs e)
		{
			// Running the update inside AddUndoBufferAction records the before and after matrices
			// as one undo step; sizes are then kept by ResetEditorText's default.
			AddUndoBufferAction(UpdateObjectMatrix);
			Update3DView();
			ResetEditorText();
		}

		private void comboMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaterialPanelColor(null, null);
			// The focus check lets only user choices write MaterialIndex; programmatic changes
			// from SelectedItemChanged or SetComboMaterialItems only refresh the colour swatch.
			if (comboMaterial.Focused && activeSelectedItem != null)
			{
				activeSelectedItem.MaterialIndex = GetMaterialIndex(comboMaterial.SelectedIndex);
				if (activeSelectedItem.Parent != null)
				{
					activeSelectedItem.Parent.MaterialIndex = -1;
				}

				// Switches to material rendering so the new assignment is visible.
				if (MeshViewHelper.RenderType != RenderTypes.Materials)
				{
					MeshViewHelper.RenderType = RenderTypes.Materials;
				}

				Update3DView();
			}
		}


		public void SetMaterialColorBoxEnable()
		{
			// The colour box is editable only while the view renders by material.
			groupBox3.Enabled = MeshViewHelper?.RenderType == RenderTypes.Materials;
		}

		public void SetMaterialPanelColor(object sender, EventArgs e)
		{
			if (MeshViewHelper != null)
			{
				// When a mesh view helper exists, the swatch takes the colour for the current
				// combo index and ignores the sender; the sender is used only as a fallback
				// colour. Alpha is dropped in both paths.
				Color color = MeshViewHelper.MaterialRenderColors.GetColorFromCombo(comboMaterial.SelectedIndex);
				materialColor.BackColor = System.Drawing.Color.FromArgb(color.Red0To255, color.Green0To255, color.Blue0To255);
			}
			else if (sender is Color)
			{
				Color color = (Color)sender;
				materialColor.BackColor = System.Drawing.Color.FromArgb(color.Red0To255, color.Green0To255, color.Blue0To255);
			}

		}

		//刷新视图
		private void Update3DView()
		{
			Wiimgr.main.threeDControl?.UpdateChanges();
		}

		public void AddUndoBufferFunc(Func<IObject3D> func)
		{
			if (activeSelectedItem == null)
			{
				return;
			}

			// The matrix is captured before the callback and read back from Scene.SelectedItem
			// afterwards, so the callback must not change the selection. The Func's result is
			// ignored.
			Matrix4X4 originalTransform = this.activeSelectedItem.Matrix;

			func.Invoke();

			var transformOperation = new TransformCommand(this.activeSelectedItem,
				originalTransform,
				Scene.SelectedItem.Matrix);
			Scene.UndoBuffer.Add(transformOperation);
		}

		public void AddUndoBufferAction(Action action)
		{
			if (activeSelectedItem == null)
			{
				return;
			}

			Matrix4X4 originalTransform = this.activeSelectedItem.Matrix;

			action.Invoke();

			var transformOperation = new TransformCommand(this.activeSelectedItem,
				originalTransform,
				Scene.SelectedItem.Matrix);
			Scene.UndoBuffer.Add(transformOperation);
		}

		private void checkScaleWithSize_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the box shows sizes; unchecking it resets the fields to factor 1.
			UpdateObjectSizeText();

			if (!checkScaleWithSize.Checked)
			{
				textScaleX.Text = textScaleY.Text = textScaleZ.Text = "1";
			}

			EnableTextScaleXY();
		}

		private void EnableTextScaleXY()
		{
			// Y and Z are disabled only when locked in factor mode, where X alone sets the scale:
			// X "2" with Y and Z "1" gives ratios 2, 1, 1, so 2 is applied uniformly.
			textScaleY.Enabled = textScaleZ.Enabled = !LockAspectRatio || checkScaleWithSize.Checked;
		}

		/// <summary>
		/// The toolbar handlers below forward to the main window's own button handlers.
		/// </summary>
		private void toolAddObjects_Click(object sender, EventArgs e)
		{
			Wiimgr.main.toolGCodeLoad_Click(sender, e);
		}

		private void toolRemoveObjects_Click(object sender, EventArgs e)
		{
			Wiimgr.main.threeDControl?.buttonDeleteObject_Click(sender, e);
		}

		private void toolCenterObject_Click(object sender, EventArgs e)
		{
			Wiimgr.main.threeDControl?.buttonCenter_Click(sender, e);
		}

		private void tooButtonLayFlat_Click(object sender, EventArgs e)
		{
			Wiimgr.main.threeDControl?.buttonFlat_Click(sender, e);
		}

		public void toolLandObject_Click(object sender, EventArgs e)
		{
			Wiimgr.main.threeDControl?.buttonLand_Click(sender, e);
		}

		private void toolCopyObjects_Click(object sender, EventArgs e)
		{
		}

		public void toolAutoposition_Click(object sender, EventArgs e)
		{
			MeshViewHelper.ArrangeAllPartsAsync();
			Update3DView();
		}

		private void toolMergeObject_Click(object sender, EventArgs e)
		{
			MeshViewHelper.MergeSelectionObject();
			Update3DView();
		}

		//导出场景
		public async void toolSavePlate_Click(object sender, EventArgs e)
		{
			// An empty scene exports nothing. If any child outputs .w3d, only the W3D filter is
			// offered; the default name comes from the last loaded file.
			if (!Scene.Children.Any())
			{
				return;
			}

			bool isW3D = Scene.Children.Any(child => child.OutputExtension?.ToLower() == ".w3d");
			saveObject.FileName = Path.GetFileNameWithoutExtension(Wiimgr.main.lastFileLoadedName);
			if (isW3D)
			{
				saveObject.DefaultExt = "w3d";
				saveObject.Filter = "W3D-Files|*.w3d";
			}
			else
			{
				saveObject.DefaultExt = "stl";
				saveObject.Filter = "STL-Files|*.stl;*.STL|W3D-Files|*.w3d";
			}

			if (saveObject.ShowDialog() == DialogResult.OK)
			{
				await ExportObjectAsync(saveObject.FileName);
			}
		}

		private async void toolSplit_Click(object sender, EventArgs e)
		{
			if (activeSelectedItem != null)
			{
				// Split progress is reported through ReportSplitProgress; the view refreshes once
				// the split finishes.
				await MeshViewHelper.SplitSelectedObjectAsync(CancellationToken.None, ReportSplitProgress);
				Update3DView();
			}
		}

		private void ReportSplitProgress(double progress, string status)
		{
			if (Wiimgr.main.IsHandleCreated)
			{
				// Progress comes off the UI thread and is marshalled through the main window. For
				// example, 0.425 shows the status followed by "42.5%", and exactly 1 clears the
				// label.
				Wiimgr.main.Invoke((Action)(()=> {
					if (progress > 0 && progress < 1)
					{
						labelObjectName.Text = $"{ status.Translate() }{ (progress * 100).ToString("0.0") }%";
					}
					if (progress == 1)
					{
						labelObjectName.Text = "";
					}
				}));
			}
		}

		public void RegstrySceneLoadedEvent(object sender, EventArgs e)
		{
			var children = MeshViewHelper.SceneContext.Scene.Children;
			if (children.Count > 0)
			{
				// Unsubscribing first keeps repeated calls on the same collection from stacking
				// handlers.
				children.ItemsModified -= SceneContext_SceneLoaded;
			}

			children.ItemsModified += SceneContext_SceneLoaded;
		}

		public void SceneContext_SceneLoaded(object sender, EventArgs e)
		{
			if (Wiimgr.main.IsHandleCreated)
			{
				try
				{
					// Modifications can arrive off the UI thread, so the work is marshalled; any
					// exception from the invoke is swallowed.
					this.Invoke((Action)(() =>
					{
						EnableSceneChildrenControls(Scene.Children.Any());
						RebuildTree();
					}));
				}
				catch (System.Exception) { }
			}
		}

		public void OnSceneChildrenSorted(object sender, EventArgs e)
		{
			RebuildTree();
		}

		private void RebuildTree()
		{
			// keyValues maps each scene object to its node. It is rebuilt together with the tree
			// so that lookups never return stale nodes. A node the tree selects while it is
			// refilled does not change the scene's selection.
			rebuildingTree = true;
			// The map and the tree are cleared together, so lookups never find nodes from a
			// previous build.
			keyValues.Clear();
			treeViewObject3D.Nodes.Clear();
			foreach (var child in Scene.Children)
			{
				TreeNode node = Object3DTreeBuilder.BuildTree(child, keyValues);
				treeViewObject3D.Nodes.Add(node);
				// Runs over all root nodes after each addition, applying each object's stored
				// expansion state.
				ExpandNodeAccordingObject(treeViewObject3D.Nodes);
			}

			if (Scene.SelectedItem != null && keyValues.TryGetValue(Scene.SelectedItem, out var selected))
			{
				treeViewObject3D.SelectedNode = selected;
			}
			rebuildingTree = false;
		}

		private bool rebuildingTree;

		/// <summary>
		/// Filled by Object3DTreeBuilder.BuildTree; SelectedItemChanged and RebuildTree use it to
		/// find nodes.
		/// </summary>
		private Dictionary<IObject3D, TreeNode> keyValues = new Dictionary<IObject3D, TreeNode>();

		private void ExpandChanged(object sender, TreeViewEventArgs e)
		{
			// Only focused, user-driven changes are saved, so expansions made during a rebuild do
			// not overwrite the stored state.
			if (treeViewObject3D.Focused)
			{
				foreach (var keyvalue in keyValues)
				{
					if (keyvalue.Key is Object3D tempObject)
					{
						tempObject.Expanded = keyvalue.Value.IsExpanded;
					}
				}
			}
		}

		private void ExpandNodeAccordingObject(TreeNodeCollection nodes)
		{
			if (nodes == null)
			{
				return;
			}

			foreach (TreeNode node in nodes)
			{
				// && binds tighter than ||, so selection groups always expand, and plain objects
				// expand only when flagged as expanded.
				if (node.Tag is Object3D tempObject && tempObject.Expanded || node.Tag is SelectionGroupObject3D)
				{
					node.Parent?.Expand();
					node.Expand();
				}

				if (node.Nodes.Count > 0)
				{
					ExpandNodeAccordingObject(node.Nodes);
				}
			}
		}

		private void treeViewObject3D_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (rebuildingTree)
			{
				return;
			}
			// Node tags hold the scene objects; choosing a node selects its object and switches
			// the view to model mode.
			Scene.SelectedItem = (IObject3D)treeViewObject3D.SelectedNode.Tag;
			if (MeshViewHelper != null)
			{
				MeshViewHelper.Printer.ViewState.ViewMode = PartViewMode.Model;
			}
		}

		private void toolComboSplitStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (MeshViewHelper == null)
			{
				return;
			}

			// Alternation is set only when the user picks entry 1; any programmatic change resets
			// the style to SingleMaterial.
			if (toolComboSplitStyle.SelectedIndex == 1 && toolComboSplitStyle.Focused)
			{
				MeshViewHelper.SplitStyle = ObjectSplitStyle.Alternation;
			}
			else
			{
				MeshViewHelper.SplitStyle = ObjectSplitStyle.SingleMaterial;
			}
		}

		private void SetMaterialColor(object sender, EventArgs e)
		{
			// The colour dialog reports back through MaterialColorChanged, which the constructor
			// wired to SetMaterialPanelColor.
			Wiimgr.main.ShowFormInCenter(this.ColorSetting);
		}

		private void PickClick(object sender, EventArgs e)
		{
		}

		private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link depends on the current language; an empty result opens nothing.
			var uri = Custom.GetBuyFilamentLink(Wiimgr.main.getLanguage());
			if (!string.IsNullOrEmpty(uri))
			{
				Wiimgr.main.OpenLink(uri);
			}
		}
	}
}
