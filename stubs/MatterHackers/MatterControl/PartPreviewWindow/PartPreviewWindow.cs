// Stand-in for MatterHackers.MatterControl.PartPreviewWindow (outside library, not served by any
// registry): the object tree, view modes and the undoable move.
using System.Collections.Generic;
using System.Windows.Forms;
using MatterHackers.Agg.UI;
using MatterHackers.DataConverters3D;
using MatterHackers.VectorMath;

namespace MatterHackers.MatterControl.PartPreviewWindow
{
    public enum PartViewMode
    {
        Model
    }

    public static class Object3DTreeBuilder
    {
        /// <summary>
        /// A node for rootItem (text its name, tag the item) with a node below it for each child;
        /// every item's node is put into keyValues.
        /// </summary>
        public static TreeNode BuildTree(IObject3D rootItem, Dictionary<IObject3D, TreeNode> keyValues)
        {
            var node = new TreeNode(rootItem.Name ?? "") { Tag = rootItem };
            keyValues[rootItem] = node;
            foreach (var child in rootItem.Children)
            {
                node.Nodes.Add(BuildTree(child, keyValues));
            }
            return node;
        }
    }

    /// <summary>
    /// A change of one object's matrix from undoTransform to redoTransform.
    /// </summary>
    public class TransformCommand : IUndoRedoCommand
    {
        private readonly IObject3D transformedObject;
        private readonly Matrix4X4 undoTransform;
        private readonly Matrix4X4 redoTransform;

        public TransformCommand(IObject3D transformedObject, Matrix4X4 undoTransform, Matrix4X4 redoTransform)
        {
            this.transformedObject = transformedObject;
            this.undoTransform = undoTransform;
            this.redoTransform = redoTransform;
        }

        public void Do()
        {
            transformedObject.Matrix = redoTransform;
        }

        public void Undo()
        {
            transformedObject.Matrix = undoTransform;
        }
    }
}
