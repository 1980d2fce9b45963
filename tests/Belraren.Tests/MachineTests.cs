/*
 * Builds XmlMachine and PrinterSettingHelper from machine XML fragments made by TestSetup.Machine,
 * and checks how each element maps to properties or setting keys. Missing, malformed or unmatched
 * elements must produce fixed defaults rather than exceptions. Number parsing must also give the
 * same result under a culture that uses comma decimals.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Belraren.connector;
using Belraren.Printer;
using MatterHackers.MatterControl.SlicerConfiguration;
using Xunit;

namespace Belraren.Tests
{
    public class MachineTests
    {
        [Fact]
        public void XmlMachineReadsEveryElement()
        {
            var m = new XmlMachine("M", TestSetup.Machine(
                "<meterials>m_abs</meterials><profiles>s_fast,s_slow</profiles>" +
                "<maxExtruderTemperature>245.7</maxExtruderTemperature><maxLayerHeight>0.3</maxLayerHeight>" +
                "<firmwareFlavor>RepRap Mix 2</firmwareFlavor><printerCenter>10,20</printerCenter>" +
                "<bedShape>circular</bedShape><toolSwitchDelay>7</toolSwitchDelay>" +
                "<geometry><axis id='x' length='210'/><axis id='y' length='abc'/><axis id='z' length='150'/></geometry>" +
                "<tools><tool heatedplatform='false'/><tool heatedplatform='true'/><extruderCount>2</extruderCount></tools>" +
                "<wlan><type>OctoPrint</type><camera>true</camera><flipAxis>xz</flipAxis><typeCode>C1</typeCode></wlan>" +
                "<thumbnail><visible>true</visible><type>SJPEG</type><size>120.9</size><rotateAngle>90</rotateAngle><backgroundColor>#000</backgroundColor></thumbnail>" +
                "<driver name='WMarlin6'><rate>57600,115200</rate><flipAxis>y</flipAxis></driver>" +
                "<appendGcode><startCode>S</startCode><startCode2>S2</startCode2><startCodeDual>SD</startCodeDual><endCode>E</endCode></appendGcode>" +
                "<prusa/>"));
            Assert.Equal(new[] { "m_abs" }, m.Materials);
            Assert.Equal(new[] { "s_fast", "s_slow" }, m.Profiles);
            // 245.7 becomes 245, so the value is truncated, not rounded.
            Assert.Equal(245, m.MaxExtruderT);
            Assert.Equal(0.3, m.MaxLayerHeight);
            // The flavor text "RepRap Mix 2" maps to RepRapMix2, which also makes IsMixMachine
            // true.
            Assert.Equal(GcodeType.RepRapMix2, m.SerialType);
            Assert.True(m.IsMixMachine());
            Assert.Equal(10, m.PrinterCenter.X);
            Assert.Equal(20, m.PrinterCenter.Y);
            Assert.Equal(BedShape.Circular, m.bedShape);
            Assert.Equal(7, m.ToolSwitchDelay);
            Assert.Equal(210, m.Size.X);
            // An axis length that cannot be parsed gives 0 instead of throwing.
            Assert.Equal(0, m.Size.Y);
            Assert.Equal(150, m.Size.Z);
            // The first tool has no heated platform and the second does, and that is enough for
            // HasHeatBed.
            Assert.True(m.HasHeatBed);
            Assert.Equal(2, m.ExtruderCount);
            Assert.True(m.WLan.HasWlan);
            Assert.True(m.WLan.HasCamera);
            Assert.Equal(WLanType.OctoPrint, m.WLan.LanType);
            // Each letter in flipAxis sets that axis to -1. Axes not named stay 1, so "xz" gives
            // (-1, 1, -1).
            Assert.Equal(-1, m.WLan.FlipVector.x);
            Assert.Equal(1, m.WLan.FlipVector.y);
            Assert.Equal(-1, m.WLan.FlipVector.z);
            Assert.Equal("C1", m.WLan.TypeCode);
            Assert.True(m.Thumbnail.Visible);
            Assert.Equal(ThumbnailType.Sjpeg, m.Thumbnail.Type);
            Assert.Equal(120, m.Thumbnail.Size);
            Assert.Equal(90, m.Thumbnail.RotateAngle);
            Assert.Equal(SerialDriverType.WMarlin6, m.SerialDriver.Type);
            // The comma-separated rate list is split into separate entries.
            Assert.Equal(new[] { "57600", "115200" }, m.SerialDriver.BaudRate);
            Assert.Equal(-1, m.SerialDriver.FlipVector.y);
            Assert.Equal("S", m.StartCode);
            Assert.Equal("S2", m.StartCode2);
            Assert.Equal("SD", m.StartCodeDual);
            Assert.Equal("E", m.EndCode);
            // An empty prusa element is enough for Prusa to be non-null.
            Assert.NotNull(m.Prusa);

            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // The current culture is restored in finally so that the remaining tests still parse
            // and format with the culture they started with.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // comma decimals
            try
            {
                var thumbnail = new XmlMachine("M", TestSetup.Machine("<thumbnail><size>120.9</size><rotateAngle>90.0</rotateAngle></thumbnail>")).Thumbnail;
                // Under de-DE "120.9" still gives 120 and "90.0" gives 90, so the result does not
                // depend on the current culture.
                Assert.Equal(120, thumbnail.Size);
                Assert.Equal(90, thumbnail.RotateAngle);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void XmlMachineFallsBackWhenElementsAreMissingOrUnknown()
        {
            // Lower-case "reprapmix" falls back to RepRap. A three-part center gives (0,0), and
            // "Circular" with a capital letter gives Rectangular, while "circular" above gave
            // Circular. An unknown wlan type takes the enum's fallback, "png" becomes Jpeg, and
            // "big" gives size 200.
            var m = new XmlMachine("M", TestSetup.Machine(
                "<firmwareFlavor>reprapmix</firmwareFlavor><printerCenter>1,2,3</printerCenter><bedShape>Circular</bedShape>" +
                "<wlan><type>other</type></wlan><thumbnail><type>png</type><size>big</size></thumbnail><driver name='wmarlin'/>"));
            // Without these elements the defaults are two materials, five profiles, 260 and 0.8.
            Assert.Equal(new[] { "m_pla", "m_abs" }, m.Materials);
            Assert.Equal(5, m.Profiles.Length);
            Assert.Equal(260, m.MaxExtruderT);
            Assert.Equal(0.8, m.MaxLayerHeight);
            Assert.Equal(GcodeType.RepRap, m.SerialType);
            Assert.False(m.IsMixMachine());
            Assert.Equal(0, m.PrinterCenter.X);
            Assert.Equal(BedShape.Rectangular, m.bedShape);
            Assert.Equal(1, m.ExtruderCount);
            Assert.False(m.HasHeatBed);
            // A wlan element counts even when its type is unknown; with no wlan element at all,
            // HasWlan is false.
            Assert.True(m.WLan.HasWlan);
            Assert.False(m.WLan.HasCamera);
            Assert.Equal(WLanType.ESP32, m.WLan.LanType);
            Assert.Equal(1, m.WLan.FlipVector.x);
            Assert.False(m.Thumbnail.Visible);
            Assert.Equal(ThumbnailType.Jpeg, m.Thumbnail.Type);
            Assert.Equal(200, m.Thumbnail.Size);
            // "wmarlin" does not match a driver name, so the standard driver and a single rate are
            // used.
            Assert.Equal(SerialDriverType.StandardRepRap, m.SerialDriver.Type);
            Assert.Equal(new[] { "115200" }, m.SerialDriver.BaudRate);
            Assert.Null(m.Prusa);
            Assert.False(new XmlMachine("N", TestSetup.Machine("")).WLan.HasWlan);
            Assert.Equal(SerialDriverType.S3G, WSerialDriver.ParseDriverType("MightyBoard"));
        }

        /// <summary>
        /// Adds the machines under the keys m0, m1 and so on, and names B as the printer that
        /// becomes current.
        /// </summary>
        static PrinterSettingHelper Helper(params string[] machines)
        {
            var dict = new Dictionary<string, XmlNode>();
            for (int i = 0; i < machines.Length; i++)
            {
                dict.Add("m" + i, TestSetup.Machine(machines[i]));
            }
            return new PrinterSettingHelper(dict, "B");
        }

        [Fact]
        public void PrinterSettingsFromXmlFollowTheDriverRules()
        {
            // The fourth machine has no name element and is dropped, which leaves four printers.
            // Printers are looked up by their id attribute where one is given; C has none and is
            // found by name.
            var helper = Helper(
                "<name id='1'>A</name><geometry><axis id='x' length='100' stepspermm='11'/><axis id='y' length='90' stepspermm='12'/>" +
                "<axis id='z' length='80' stepspermm='13'/><axis id='a' length='0' stepspermm='14'/></geometry>" +
                "<tools><extruderCount>2</extruderCount></tools><driver name='mightyboard'><flipAxis>XZ</flipAxis></driver>",
                "<name id='2'>B</name><driver name='WMarlin6'><sendWithChecksum>yes</sendWithChecksum></driver>",
                "<name>C</name><driver name='RepRap'><rate>250000</rate><sendWithChecksum>0</sendWithChecksum></driver><appendGcode><homeZGcode>G28 Z</homeZGcode></appendGcode>",
                "<driver/><bedShape>circular</bedShape>",
                "<name id='5'>E</name><driver><rate>9600</rate></driver><printerCenter>5,5</printerCenter>");

            Assert.Equal("B", helper.CurrentPrinterSettings.PrinterName);
            Assert.Equal(4, helper.Printers.Count);

            var a = helper.Printers["1"];
            // The lower-case mightyboard driver gives the X3G driver type with checksums off.
            Assert.Equal("X3G", a.GetValue(SettingsKey.driver_type));
            // The steps per mm of x, y, z and a are written into one command, with axis a reported
            // as E.
            Assert.Equal("M92 X11 Y12 Z13 E14", a.GetValue(SettingsKey.connect_gcode));
            Assert.Equal("1", a.GetValue("enable_sailfish_communication"));
            Assert.Equal("0", a.GetValue(SettingsKey.send_with_checksum));
            Assert.Equal("57600,115200", a.GetValue("baud_rate_options"));
            // Upper-case "XZ" sets the X and Z flags to "1" and leaves Y at "0".
            Assert.Equal("1", a.GetValue("flipAxisX"));
            Assert.Equal("0", a.GetValue("flipAxisY"));
            Assert.Equal("1", a.GetValue("flipAxisZ"));
            // The bed size comes from the x and y lengths, the build height from z, and the shape
            // defaults to rectangular.
            Assert.Equal("100,90", a.GetValue(SettingsKey.bed_size));
            Assert.Equal("80", a.GetValue(SettingsKey.build_height));
            Assert.Equal("2", a.GetValue(SettingsKey.extruder_count));
            Assert.Equal("rectangular", a.GetValue(SettingsKey.bed_shape));

            var b = helper.Printers["2"];
            // WMarlin6 is stored as WMarlin, and "yes" for checksums becomes "1".
            Assert.Equal("WMarlin", b.GetValue(SettingsKey.driver_type));
            Assert.Equal("1", b.GetValue(SettingsKey.send_with_checksum));

            var c = helper.Printers.Values.Single(p => p.PrinterName == "C");
            Assert.Equal("RepRap", c.GetValue(SettingsKey.driver_type));
            Assert.Equal("250000", c.GetValue("baud_rate_options"));
            Assert.Equal("0", c.GetValue(SettingsKey.send_with_checksum));
            // homeZGcode is copied into home_z_gcode. With no axes given, connect_gcode stays
            // empty.
            Assert.Equal("G28 Z", c.GetValue("home_z_gcode"));
            Assert.Equal("", c.GetValue(SettingsKey.connect_gcode));

            // A driver without a name keeps the defaults: its rate is not read.
            var e = helper.Printers["5"];
            Assert.Equal("57600,115200", e.GetValue("baud_rate_options"));
            Assert.Equal("1", e.GetValue(SettingsKey.send_with_checksum));
            Assert.Equal("5,5", e.GetValue(SettingsKey.print_center));

            // Switching is by printer name. An unknown name leaves the current printer unchanged.
            helper.SwapActivatePrinterSetting("E");
            Assert.Equal("E", helper.CurrentPrinterSettings.PrinterName);
            helper.SwapActivatePrinterSetting("nobody");
            Assert.Equal("E", helper.CurrentPrinterSettings.PrinterName);
        }

        [Fact]
        public void PrinterSettingsWithoutNamedMachinesFallBackToAnEmptyPrinter()
        {
            // With no named machine, one default printer is used with a 200,200 bed and the name
            // text exactly as shown.
            var helper = Helper("<bedShape>circular</bedShape>");
            Assert.Single(helper.Printers);
            Assert.Equal("200,200", helper.CurrentPrinterSettings.GetValue(SettingsKey.bed_size));
            Assert.Equal("Cumstom Printer", helper.CurrentPrinterSettings.GetValue(SettingsKey.printer_name));
        }
    }
}
