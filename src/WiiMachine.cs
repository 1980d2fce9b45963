/*
 * Loads data/machine.xml from the startup folder and indexes each machine element by the text of
 * its first name child, keeping both the raw node and a parsed XmlMachine. After loading, it
 * restores the printer saved under "currentPrinter" in Custom.BaseKey. Setting a printer writes
 * that value back and raises PrinterChange. Errors are shown in a message box rather than thrown,
 * and leave whatever was loaded so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Belraren.model;

namespace Belraren
{
    public class WiiMachine
    {
        public Dictionary<string, XmlNode> machines { get; private set; } = new Dictionary<string, XmlNode>();

        public Dictionary<string, XmlMachine> XmlMachines { get; private set; }

        public XmlMachine CurrentPrinter { get; private set; }

        /// <summary>
        /// An unknown key returns false and changes nothing. For a known key, CurrentPrinter is set
        /// and saved before PrinterChange fires, so handlers see the new printer.
        /// </summary>
        public bool SetCurrentPrinter(string key)
        {
            if (XmlMachines.ContainsKey(key))
            {
                CurrentPrinter = XmlMachines[key];
                Custom.BaseKey.SetValue("currentPrinter", key);
                // 通知调用，printer有调整
                PrinterChange?.Invoke(this, CurrentPrinter);
                return true;
            }
            return false;
        }

        public XmlMachine GetPrinter(string key)
        {
            if (XmlMachines.ContainsKey(key))
            {
                return XmlMachines[key];
            }
            return null;
        }

        /// <summary>
        /// Raised only by SetCurrentPrinter, with the new XmlMachine as argument.
        /// </summary>
        public EventHandler<XmlMachine> PrinterChange;
        private XmlDocument doc = null;
        /// <summary>
        /// Read machine.xml file
        /// </summary>
        public WiiMachine()
        {
            XmlMachines = new Dictionary<string, XmlMachine>();
            LoadXML();
        }

        /// <summary>
        /// Read machine.xml
        /// </summary>
        public void LoadXML()
        {
            var xmlPath = GetXMLPath();
            // With no file, both dictionaries stay empty and CurrentPrinter stays null.
            if (!File.Exists(xmlPath))
            {
                MessageBox.Show("Machine file lost!".Translate(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                doc = new XmlDocument();
                doc.Load(xmlPath);
                XmlNodeList ms = doc.GetElementsByTagName("machines");
                if (ms.Count == 0)
                {
                    throw new Exception("XML File error!");
                }
                // Only the first machines element is read, and only its direct machine children.
                foreach (XmlNode m in ms[0].ChildNodes)
                {
                    if (m.Name is "machine")
                    {
                        foreach (XmlNode p in m)
                        {
                            if (p.Name is "name")
                            {
                                // Dictionary.Add throws on a repeated name. The catch below then
                                // reports it, and machines read before the duplicate stay loaded.
                                machines.Add(p.InnerText, m);
                                XmlMachines.Add(p.InnerText, new XmlMachine(p.InnerText, m));
                                // Only the first name child of a machine is used.
                                break;
                            }
                        }
                    }
                }
                // With no machines this passes an empty string, and SetCurrentPrinter returns
                // false.
                SetCurrentPrinter(GetLastPrinterName());
            }
            catch (Exception e)
            {
                MessageBox.Show("Read machine file error".Translate() + e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 得到xml文件名称
        /// </summary>
        /// <returns></returns>
        public string GetXMLPath()
        {
            return Path.Combine(Application.StartupPath, "data", "machine.xml");
        }

        /// <summary>
        /// Falls back to the first machine in the file when nothing is saved or the saved machine
        /// is no longer in the file, and to an empty string when the file has no machines.
        /// </summary>
        public string GetLastPrinterName()
        {
            if (Custom.BaseKey.GetValue("currentPrinter") != null)
            {
                string printerName = (string)Custom.BaseKey.GetValue("currentPrinter");
                if (!string.IsNullOrEmpty(printerName) && XmlMachines.ContainsKey(printerName))
                {
                    return printerName;
                }
            }
            if (XmlMachines.Count > 0)
            {
                return XmlMachines.Keys.First();
            }
            return "";
        }

        public XmlMachine GetLastPrinter()
        {
            // Unlike GetLastPrinterName, this returns the machine itself and does not check for an
            // empty saved value; an empty or unknown name falls through to the first machine, or
            // null when none are loaded.
            string currentPrinter = Custom.BaseKey.GetValue("currentPrinter", "").ToString();
            if (XmlMachines.ContainsKey(currentPrinter))
            {
                return XmlMachines[currentPrinter];
            }
            if (XmlMachines.Count > 0)
            {
                return XmlMachines.First().Value;
            }
            return null;
        }

        public bool HasDualMachine()
        {
            if (XmlMachines.Count > 0)
            {
                // True when any loaded machine declares more than one extruder.
                return XmlMachines.Any(v => v.Value.ExtruderCount > 1);
            }
            return false;
        }
    }
}
