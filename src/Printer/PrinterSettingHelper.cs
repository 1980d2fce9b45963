/*
 * Builds slicer printer settings from the machine XML nodes, one PrinterSettings per machine,
 * keyed by an ID, and tracks which one is current. Each machine starts with default bed shape,
 * centre, filament diameter and step rates; its children then overwrite settings in document
 * order, so later elements can depend on values read earlier. The driver element uses the step
 * rates gathered from geometry to build the connect G-code. When no machine yields an ID, one
 * blank printer is added, so Printers is never left empty after construction. The current printer
 * is picked by name, falling back to the first entry.
 */
using MatterHackers.MatterControl.SlicerConfiguration;
using MatterHackers.VectorMath;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Belraren.Printer
{
    /// <summary>
    /// printersetting类
    /// </summary>
    public class PrinterSettingHelper
    {
        public PrinterSettings CurrentPrinterSettings { get; set; }
        public Dictionary<string, PrinterSettings> Printers { get; private set; }//字典是无序的
        public string[] StartCode { get; set; }

        public string EndCode { get; set; }
        public ExtruderStyle CurrentExtruder { get; set; }
        /// <summary>
        /// Seeded with a fixed 1000, so every helper draws the same ID sequence in the same order;
        /// RandomID skips draws already used as keys.
        /// </summary>
        private Random rd;
        /// <summary>
        /// default or create from xml file
        /// </summary>
        public PrinterSettingHelper()
        {
            rd = new Random(1000);
            Printers = new Dictionary<string, PrinterSettings>();
            // The default helper holds exactly one blank printer, and it becomes the current one.
            AddPrinter(CreatEmptyPrinter());
            CurrentPrinterSettings = Printers.FirstOrDefault().Value;
        }
        public PrinterSettingHelper(Dictionary<string, XmlNode> machines, string activatePrinter)
        {
            rd = new Random(1000);
            Printers = new Dictionary<string, PrinterSettings>();
            CreatPrinterSettingsFromXml(machines);
            // Matches on the PrinterName property. If no name matches, the first entry is taken;
            // CreatPrinterSettingsFromXml always adds a blank printer when none was read, so that
            // fallback has an entry to return.
            PrinterSettings currentprinter = Printers.FirstOrDefault(printer => printer.Value.PrinterName == activatePrinter).Value;
            if (currentprinter == null)
            {
                currentprinter = Printers.FirstOrDefault().Value;
            }
            CurrentPrinterSettings = currentprinter;

        }

        /// <summary>
        /// An unknown name leaves the current printer unchanged.
        /// </summary>
        public void SwapActivatePrinterSetting(string activatePrinter)
        {
            PrinterSettings newActivatePrinter = Printers.FirstOrDefault(printer => printer.Value.PrinterName == activatePrinter).Value;
            if (newActivatePrinter != null)
            {
                CurrentPrinterSettings = newActivatePrinter;
            }
        }

        private void CreatPrinterSettingsFromXml(Dictionary<string, XmlNode> machines)
        {
            try
            {
                foreach (var m in machines)
                {
                    PrinterSettings p = new PrinterSettings();
                    // These defaults are set before the children are read, so later bedShape and
                    // printerCenter elements override them.
                    p.SetValue(SettingsKey.bed_shape, "rectangular");
                    p.SetValue(SettingsKey.print_center, "0,0");//适用于delta 1kp等的部分参数
                    p.SetValue(SettingsKey.filament_diameter, "1.75");
                    // Step rates used by the driver's M92 line. A driver element that comes before
                    // geometry, or a geometry without a matching axis, sends these defaults.
                    string x_step_pmm = "94.139704", y_step_pmm = "94.139704";
                    string z_step_pmm = "400";
                    string e_step_pmm = "96";
                    foreach (XmlNode subnode in m.Value)
                    {
                        if (subnode.Name == "name")
                        {
                            // The id attribute of name becomes the dictionary key; without one a
                            // random ID is drawn.
                            p.ID = subnode.Attributes["id"] == null ? RandomID() : subnode.Attributes["id"].Value;
                            p.PrinterName = subnode.InnerText;
                            p.SetValue(SettingsKey.printer_name, subnode.InnerText);
                        }

                        if (subnode.Name == "geometry")
                        {
                            string x = "200", y = "200", z = "200";
                            foreach (XmlNode axeNode in subnode)
                            {
                                if (axeNode.Name == "axis")
                                {
                                    // Every axis needs an id attribute. Axes x, y and z also need
                                    // length and stepspermm, and axis a needs stepspermm; a
                                    // missing attribute throws. Axis a only gives the extruder
                                    // step rate.
                                    switch (axeNode.Attributes["id"].Value)
                                    {
                                        case "x":
                                            x = axeNode.Attributes["length"].Value;
                                            x_step_pmm = axeNode.Attributes["stepspermm"].Value;
                                            break;
                                        case "y":
                                            y = axeNode.Attributes["length"].Value;
                                            y_step_pmm = axeNode.Attributes["stepspermm"].Value;
                                            break;
                                        case "z":
                                            z = axeNode.Attributes["length"].Value;
                                            z_step_pmm = axeNode.Attributes["stepspermm"].Value;
                                            break;
                                        case "a":
                                            e_step_pmm = axeNode.Attributes["stepspermm"].Value;
                                            break;
                                    }
                                }
                            }
                            // Joined as "x,y", so lengths 220 and 230 give "220,230"; an axis that
                            // is not listed keeps 200.
                            p.SetValue(SettingsKey.bed_size, x + "," + y);//底盘尺寸
                            p.SetValue(SettingsKey.build_height, z);//打印高度
                        }

                        if (subnode.Name == "tools")
                        {
                            // Throws when tools has no extruderCount child. Text that does not
                            // parse gives one extruder.
                            p.SetValue(SettingsKey.extruder_count, subnode["extruderCount"].InnerText);
                            int count = 1;
                            if (!int.TryParse(subnode["extruderCount"].InnerText, out count)) count = 1;
                            p.ExtruderCount = count;
                        }

                        if (subnode.Name == "bedShape")
                        {
                            p.SetValue(SettingsKey.bed_shape, subnode.InnerText);
                        }

                        if (subnode.Name == "printerCenter")
                        {
                            p.SetValue(SettingsKey.print_center, subnode.InnerText);
                        }

                        if (subnode.Name == "driver")
                        {
                            // Defaults for a driver with no name attribute or a name that matches
                            // neither case below: RepRap, two baud rates, checksum on, no axis
                            // flipped.
                            string type = "RepRap", rate = "57600,115200", checkSum = "1", fX = "0", fY = "0", fZ = "0";
                            if (subnode.Attributes["name"] != null)
                            {
                                if (subnode.Attributes["name"].Value == "mightyboard")
                                {
                                    type = "X3G"; p.SetValue("enable_sailfish_communication", "1");
                                    // With the default step rates this gives "M92 X94.139704
                                    // Y94.139704 Z400 E96".
                                    string code = "M92 X" + x_step_pmm + " Y" + y_step_pmm + " Z" + z_step_pmm + " E" + e_step_pmm;
                                    p.SetValue(SettingsKey.connect_gcode, code);
                                    checkSum = "0";
                                }
                                else if (subnode.Attributes["name"].Value.Contains("WMarlin"))
                                {
                                    type = "WMarlin";
                                    checkSum = "0";
                                }
                                // Child elements are read only when the driver has a name
                                // attribute; rate, flipAxis and sendWithChecksum under an unnamed
                                // driver are ignored.
                                foreach (XmlNode driverChildNode in subnode)
                                {
                                    if (driverChildNode.Name == "rate" && !string.IsNullOrEmpty(driverChildNode.InnerText))
                                    {
                                        rate = driverChildNode.InnerText;
                                    }
                                    if (driverChildNode.Name == "flipAxis" && !string.IsNullOrEmpty(driverChildNode.InnerText))
                                    {
                                        // Letters are matched case-insensitively anywhere in the
                                        // text, so "XZ" sets flipAxisX and flipAxisZ to "1" and
                                        // leaves Y at "0".
                                        string flip = driverChildNode.InnerText;
                                        if (flip.ToLower().Contains("x"))
                                        {
                                            fX = "1";
                                        }
                                        if (flip.ToLower().Contains("y"))
                                        {
                                            fY = "1";
                                        }
                                        if (flip.ToLower().Contains("z"))
                                        {
                                            fZ = "1";
                                        }
                                    }
                                    if (driverChildNode.Name == "sendWithChecksum")
                                    {
                                        // Overrides the default chosen from the driver name: only
                                        // the text "0" turns checksums off, anything else turns
                                        // them on.
                                        checkSum = driverChildNode.InnerText == "0" ? "0" : "1";
                                    }
                                }
                            }
                            p.SetValue(SettingsKey.send_with_checksum, checkSum);
                            p.SetValue("baud_rate_options", rate);
                            p.SetValue(SettingsKey.driver_type, type);
                            p.SetValue("flipAxisX", fX);
                            p.SetValue("flipAxisY", fY);
                            p.SetValue("flipAxisZ", fZ);
                        }

                        if (subnode.Name == "appendGcode")
                        {
                            foreach (XmlNode gcodeNode in subnode)
                            {
                                if (gcodeNode.Name == "homeZGcode")
                                {
                                    p.SetValue("home_z_gcode", gcodeNode.InnerText);
                                }
                            }
                        }
                    }
                    // A machine with no ID is dropped. A duplicate ID throws from AddPrinter and
                    // ends the whole load.
                    if (!string.IsNullOrEmpty(p.ID))
                    {
                        AddPrinter(p);
                    }
                }
                // Keeps at least one printer so the constructors always have a current printer to
                // pick.
                if (Printers.Count == 0)
                {
                    AddPrinter(CreatEmptyPrinter());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        public PrinterSettings CreatEmptyPrinter()
        {
            // The printer is only built, not added; callers pass it to AddPrinter themselves. Its
            // PrinterName property is left unset.
            PrinterSettings p = new PrinterSettings() { ID = RandomID() };
            p.SetValue(SettingsKey.printer_name, "Cumstom Printer");
            p.SetValue(SettingsKey.bed_size, "200,200");
            p.SetValue(SettingsKey.build_height, "200");
            p.SetValue(SettingsKey.bed_shape, "rectangular");
            p.SetValue(SettingsKey.print_center, "0,0");

            return p;
        }

        public string RandomID()
        {
            // Draws again until the number is not already a key, e.g. a draw that equals an
            // existing ID is replaced by the next draw.
            string id = rd.Next().ToString();
            if (Printers.ContainsKey(id))
            {
                id = RandomID();
            }
            return id;
        }

        public void AddPrinter(PrinterSettings printerSettings)
        {
            if (Printers == null)
            {
                Printers = new Dictionary<string, PrinterSettings>();
            }
            // Dictionary.Add throws on an ID that is already present, so each ID must be unique.
            Printers.Add(printerSettings.ID, printerSettings);
        }
    }
}
