/*
 * Names seven slicing progress steps, valued zero to six in declaration order.
 */
namespace Belraren.Slicing
{

    public enum ProgressAction
    {
        SavingModel,
        StartSlicing,
        Processing,
        End,
        Error,
        Exit,
        Cancel
    }
}
