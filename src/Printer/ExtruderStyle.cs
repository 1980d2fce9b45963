/*
 * Picks extruder T0, T1 or Both, valued zero to two in order.
 */
namespace Belraren.Printer
{
    public enum ExtruderStyle
    {
        T0,
        T1,
        Both
    }
}
