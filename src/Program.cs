/*
 * Sets up WinForms rendering, initialises Custom, creates a logger named after the assembly, then
 * runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;

// WLog's log4net members write where data/log4net.config says, from the first logger on.
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "data/log4net.config")]

namespace Belraren
{
    static class Program
    {
        static WLog log;
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, as WinForms requires.
            Application.SetCompatibleTextRenderingDefault(false);
            Custom.Initialize();
            log=new WLog(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
            Application.Run(new Main());
        }
    }
}
