// Stand-in for MatterHackers.Agg.UI.UndoBuffer (outside library, not served by any registry): the
// undo and redo history of changes already made.
using System.Collections.Generic;

namespace MatterHackers.Agg.UI
{
    public interface IUndoRedoCommand
    {
        void Do();

        void Undo();
    }

    public class UndoBuffer
    {
        private readonly Stack<IUndoRedoCommand> undoStack = new Stack<IUndoRedoCommand>();
        private readonly Stack<IUndoRedoCommand> redoStack = new Stack<IUndoRedoCommand>();

        /// <summary>
        /// Records a change that has been made already; it clears what could be redone.
        /// </summary>
        public void Add(IUndoRedoCommand command)
        {
            undoStack.Push(command);
            redoStack.Clear();
        }

        public void Undo()
        {
            if (undoStack.Count > 0)
            {
                var command = undoStack.Pop();
                command.Undo();
                redoStack.Push(command);
            }
        }

        public void Redo()
        {
            if (redoStack.Count > 0)
            {
                var command = redoStack.Pop();
                command.Do();
                undoStack.Push(command);
            }
        }
    }
}
