/*
 * Eight lowercase printer states, disconnected through jobFinsihed, valued zero to seven.
 */
namespace Belraren.view
{
    public enum PrinterStatus
    {
        disconnected,
        idle,
        heatingExtruder,
        heatingBed,
        motorStopped,
        jobPaused,
        jobKilled,
        jobFinsihed
    }
}
