/*
 * Checks start-up. The main window must list the machines known to WiiMachine, create the work
 * folder and write NLog files. The chosen printer is stored in the registry and restored by the
 * next Main or WiiMachine, with a fallback to Belraren One when the stored name matches no
 * machine.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;
using Xunit;

namespace Belraren.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheMachinesAndWritesTheLog()
        {
            TestSetup.Init();
            // The logger is created before Main so its LogDir can be searched after the window
            // closes; the flush makes NLog write out what it holds first.
            var log = new WLog("BelrarenTests");
            using (var main = new Main())
            {
                main.Show();
                Application.DoEvents();
                // The combo lists exactly the machine keys, in the same order.
                Assert.Equal(Main.wiiMachine.XmlMachines.Keys, main.comboPrinter.Items.Cast<string>());
                Assert.True(Directory.Exists(Main.globalSettings.Workdir));
            }
            NLog.LogManager.Flush();
            Assert.NotEmpty(Directory.GetFiles(log.LogDir, "log-*.log"));
        }

        [Fact]
        public void ChosenPrinterIsRememberedAcrossStarts()
        {
            TestSetup.Init();
            using (var main = new Main())
            {
                main.comboPrinter.SelectedItem = "Belraren Duo";
                Assert.Equal("Belraren Duo", Main.wiiMachine.CurrentPrinter.Name);
                Assert.Equal("Belraren Duo", Main.printerSettings.machineName);
                Assert.Equal("Belraren Duo", Main.printerSettingHelper.CurrentPrinterSettings.PrinterName);
                // The printer's registry key name ends in printer\<name>, compared without regard
                // to case.
                Assert.EndsWith(@"printer\Belraren Duo", Main.printerSettings.currentPrinterKey.Name, System.StringComparison.OrdinalIgnoreCase);
            }
            // A second Main reads the stored choice back, so its combo starts on Belraren Duo.
            using (var main = new Main())
            {
                Assert.Equal("Belraren Duo", main.comboPrinter.SelectedItem);
                Assert.Equal("Belraren Duo", Main.printerSettingHelper.CurrentPrinterSettings.PrinterName);
                main.comboPrinter.SelectedItem = "Belraren Mix";
                Assert.True(Main.printerSettings.CurrentIsMixMachine());
            }
        }

        [Fact]
        public void SetCurrentPrinterSavesAKnownKeyAndRefusesAnUnknownOne()
        {
            TestSetup.Init();
            var machines = new WiiMachine();
            XmlMachine changed = null;
            // PrinterChange hands the newly chosen XmlMachine to its handler, which keeps it in
            // changed.
            machines.PrinterChange += (s, m) => changed = m;
            Assert.True(machines.SetCurrentPrinter("Belraren SD"));
            Assert.Equal("Belraren SD", changed.Name);
            Assert.Equal("Belraren SD", Custom.BaseKey.GetValue("currentPrinter"));

            changed = null;
            // An unknown name returns false, raises no event, and keeps both the current printer
            // and the stored value, as the fresh WiiMachine below shows.
            Assert.False(machines.SetCurrentPrinter("no such printer"));
            Assert.Null(changed);
            Assert.Equal("Belraren SD", machines.CurrentPrinter.Name);
            Assert.Equal("Belraren SD", new WiiMachine().CurrentPrinter.Name);

            // When the stored name matches no machine, a new WiiMachine falls back to Belraren
            // One, and GetLastPrinter applies the same fallback when it reads the registry again.
            Custom.BaseKey.SetValue("currentPrinter", "gone");
            var restarted = new WiiMachine();
            Assert.Equal("Belraren One", restarted.CurrentPrinter?.Name);
            Custom.BaseKey.SetValue("currentPrinter", "gone");
            Assert.Equal("Belraren One", restarted.GetLastPrinter().Name);
        }
    }
}
