/*
 * Lists three upload modes, Auto, HaftAuto and Manual, valued zero to two.
 */
namespace Belraren.machine
{
    public enum UploadType
    {
        Auto,
        HaftAuto,
        Manual
    }
}
