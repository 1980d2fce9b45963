using System;
using Belraren.model;

namespace Belraren.view.utils
{
    /// <summary>
    /// The running slice as the main window's status strip shows it: which slicer, what it does
    /// now, and how long it took once it stopped.
    /// </summary>
    public static class SlicingInfo
    {
        private static DateTime start;
        private static string slicerName;

        public static void Start(string slicer)
        {
            start = DateTime.Now;
            slicerName = slicer;
            Main.InvokeUI(() =>
            {
                Main.main.toolProgress.Value = 0;
                Main.main.toolWorkStatus.Text = slicer;
            }, false);
        }

        public static void SetAction(string action)
        {
            Main.InvokeUI(() => Main.main.toolWorkStatus.Text = slicerName + ": " + action, false);
        }

        public static void Stop()
        {
            var seconds = (DateTime.Now - start).TotalSeconds;
            Main.InvokeUI(() =>
            {
                Main.main.toolProgress.Value = 0;
                Main.main.toolWorkStatus.Text = string.Format(Trans.T("Slicing finished in {0:0.0} s"), seconds);
            }, false);
        }
    }
}
