/*
 * An interface with a single method that takes a G-code script string to queue.
 */
namespace Belraren.model
{
    public interface GCodeExecutor
    {
        void queueGCodeScript(string gcodeToExecute);
    }
}
