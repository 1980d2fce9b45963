using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Belraren.model;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Belraren.Tests
{
    /// <summary>
    /// What every test needs before it touches the program: the settings root, as Program.Main
    /// opens it first. The test run points HOME at a scratch folder, so the registry is the run's own.
    /// </summary>
    static class TestSetup
    {
        public static void Init()
        {
            if (Custom.BaseKey == null)
            {
                Custom.Initialize();
            }
        }

        /// <summary>
        /// The main window as the program starts it, shown.
        /// </summary>
        public static Belraren.view.Main StartMain()
        {
            Init();
            var main = new Belraren.view.Main();
            main.Show();
            System.Windows.Forms.Application.DoEvents();
            return main;
        }

        /// <summary>Picks the printer in the shown main window and opens its USB window from the Windows menu.</summary>
        public static Belraren.view.SerialForm OpenSerialWindow(Belraren.view.Main main, string printer)
        {
            main.Show();
            main.comboPrinter.SelectedItem = printer;
            Application.DoEvents();
            main.toolUsbPrinter.PerformClick();
            Application.DoEvents();
            return main.serialForm;
        }

        /// <summary>
        /// A /dev/ttyUSB name that no device or link holds, for a stand-in printer's link (Mono lists
        /// /dev/ttyUSB* among the serial ports); a test removes only the link it made.
        /// </summary>
        public static string FreeUsbPort() => Enumerable.Range(5, 95).Select(n => "/dev/ttyUSB" + n).First(p => !File.Exists(p));

        /// <summary>Every control below parent, at any depth.</summary>
        public static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>Pumps the window messages until condition holds or ms have passed; tells whether it holds.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        public static XmlNode Machine(string innerXml)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<machine>" + innerXml + "</machine>");
            return doc.DocumentElement;
        }
    }
}
