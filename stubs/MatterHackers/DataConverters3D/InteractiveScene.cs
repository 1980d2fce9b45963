// Stand-in for MatterHackers.DataConverters3D.InteractiveScene (outside library, not served by any
// registry): the objects on the plate, which one is selected, and the undo history.
using System;
using MatterHackers.Agg.UI;

namespace MatterHackers.DataConverters3D
{
    public class InteractiveScene
    {
        private IObject3D selectedItem;

        public SafeList<IObject3D> Children { get; } = new SafeList<IObject3D>();

        public UndoBuffer UndoBuffer { get; } = new UndoBuffer();

        public event EventHandler SelectionChanged;

        public IObject3D SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    selectedItem = value;
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
