namespace Belraren.model
{
    /// <summary>
    /// A G-code line as the delegates in TypesAndDelegates name it.
    /// </summary>
    public class GCode
    {
    }

    /// <summary>
    /// A model on the plate as the delegates in PrintModelChangedEvent name it.
    /// </summary>
    public class PrintModel
    {
    }
}
