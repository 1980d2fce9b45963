/*
 * Reads one machine element into a description of the printer. Optional children such as
 * meterials, profiles, temperatures, layer height, firmware flavour, centre, bed shape and tool
 * switch delay are read by name; when one is missing, its default is kept. A second pass over the
 * children builds size, heated-bed and extruder data, and the WLAN, thumbnail, serial driver,
 * start/end G-code and Prusa objects. The static parsers map text to enums and vectors and fall
 * back to a default on unknown input. Parse errors in the numeric fields throw to the caller.
 */
using MatterHackers.MatterControl.SlicerConfiguration;
using MatterHackers.VectorMath;
using System;
using System.Windows.Forms;
using System.Xml;
using Belraren.connector;
using Belraren.model;

namespace Belraren
{
    public class XmlMachine
    {
        /// <summary>
        /// 机器名称
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 材质类型
        /// </summary>
        public string[] Materials = new string[] { "m_pla", "m_abs" };
        /// <summary>
        /// 默认切片主体
        /// </summary>
        public string[] Profiles = new string[] { "s_very_quick", "s_quick", "s_normal", "s_slow", "s_very_slow" };
        /// <summary>
        /// 挤出头最高温度
        /// </summary>
        public int MaxExtruderT { get; private set; } = 260;
        /// <summary>
        /// 加热盘
        /// </summary>
        public bool HasHeatBed { get; private set; } = false;
        /// <summary>
        /// 支持的最大高度
        /// </summary>
        public double MaxLayerHeight { get; private set; } = 0.8;

        public int ExtruderCount { get; private set; } = 1;

        /// <summary>
        /// 双头切换等待
        /// </summary>
        public int ToolSwitchDelay { get; private set; }
        /// <summary>
        /// 起始代码
        /// </summary>
        public string StartCode { get; private set; }
        public string StartCode2 { get; private set; }


        public string StartCodeDual { get; private set; }
        /// <summary>
        /// 结束代码
        /// </summary>
        public string EndCode { get; private set; }

        /// <summary>
        /// 串口解析种类
        /// </summary>
        public GcodeType SerialType { get; private set; }

        /// <summary>
        /// True for both mixing firmware flavours from ParseGcodeType.
        /// </summary>
        public bool IsMixMachine()
        {
            return SerialType == GcodeType.RepRapMix || SerialType == GcodeType.RepRapMix2;
        }
        /// <summary>
        /// 渲染图片配置
        /// </summary>
        public ModelThumbnail Thumbnail { get; private set; }

        /// <summary>
        /// Stays as a WMachineLan with HasWlan false unless a wlan element is present.
        /// </summary>
        public WMachineLan WLan { get; private set; } = new WMachineLan();

        /// <summary>
        /// 串口参数配置
        /// </summary>
        public WSerialDriver SerialDriver { get; private set; }

        /// <summary>
        /// 打印头中心位置
        /// </summary>
        public Vector2 PrinterCenter { get; private set; } = Vector2.Zero;

        /// <summary>
        /// 打印机最大尺寸
        /// </summary>
        public Vector3 Size { get; private set; }

        /// <summary>
        /// 打印机床支持类型
        /// </summary>
        public BedShape bedShape { get; private set; }

        /// <summary>
        /// Prusa配置
        /// </summary>
        public Prusa Prusa { get; private set; } = null;

        public bool HasSilentMode { get; private set; } = false;

        public XmlMachine()
        {
            this.Name = "unkown";
        }

        public XmlMachine(string name, XmlNode node)
        {
            this.Name = name;

            // A non-empty list replaces the default array entirely; "m_pla,m_petg" gives two
            // entries, with any spaces kept.
            var materialstr = node["meterials"]?.InnerText;
            if (!string.IsNullOrEmpty(materialstr))
            {
                this.Materials = materialstr.Split(',');
            }
            var profilestr = node["profiles"]?.InnerText;
            if (!string.IsNullOrEmpty(profilestr))
            {
                this.Profiles = profilestr.Split(',');
            }

            var maxTP = node["maxExtruderTemperature"]?.InnerText;
            if (!string.IsNullOrEmpty(maxTP))
            {
                // Parsed in the current culture and truncated, so "265.9" gives 265; text that
                // does not parse throws.
                MaxExtruderT = (int)float.Parse(maxTP);
            }

            var maxHP = node["maxLayerHeight"]?.InnerText;
            if (!string.IsNullOrEmpty(maxHP))
            {
                // Parsed in the current culture; text that does not parse throws rather than
                // keeping 0.8.
                MaxLayerHeight = double.Parse(maxHP);
            }

            this.SerialType = ParseGcodeType(node["firmwareFlavor"]?.InnerText);
            this.PrinterCenter = ParseCenter(node["printerCenter"]?.InnerText);
            this.bedShape = ParseBedShape(node["bedShape"]?.InnerText);

            // A missing or non-numeric element leaves the delay at 0.
            if (int.TryParse(node["toolSwitchDelay"]?.InnerText, out int toolSwitch))
            {
                ToolSwitchDelay = toolSwitch;
            }

            foreach (XmlNode subNode in node)
            {
                if (subNode.Name is "geometry")
                {
                    // Axes that are missing or whose length does not parse stay 0. Without a
                    // geometry element, Size is never assigned.
                    Vector3 size = new Vector3();
                    foreach (XmlNode axisNode in subNode)
                    {
                        if (axisNode.Name is "axis")
                        {
                            // Every axis needs id and length attributes; one without them throws.
                            if (axisNode.Attributes["id"].Value is "x" && double.TryParse(axisNode.Attributes["length"].Value, out double X))
                            {
                                size.X = X;
                            }
                            if (axisNode.Attributes["id"].Value is "y" && double.TryParse(axisNode.Attributes["length"].Value, out double Y))
                            {
                                size.Y = Y;
                            }
                            if (axisNode.Attributes["id"].Value is "z" && double.TryParse(axisNode.Attributes["length"].Value, out double Z))
                            {
                                size.Z = Z;
                            }
                        }
                    }
                    this.Size = size;
                }
                else if (subNode.Name is "tools")
                {
                    foreach (XmlNode toolNode in subNode)
                    {
                        if (toolNode.Name is "tool")
                        {
                            // Any tool with heatedplatform exactly "true" sets the flag, and
                            // nothing clears it, so one heated tool is enough.
                            string hasBed = toolNode.Attributes["heatedplatform"]?.Value;
                            if (hasBed is "true")
                            {
                                this.HasHeatBed = true;
                            }
                        }

                        // extruderCount sits inside tools; non-numeric text keeps 1.
                        if (toolNode.Name is "extruderCount"&& int.TryParse(toolNode.InnerText, out int count))
                        {
                            ExtruderCount = count;
                        }
                    }
                }
                else if (subNode.Name is "wlan")
                {
                    // The presence of a wlan element alone marks the machine as networked. The
                    // camera flag needs the exact text "true".
                    bool hasWlan = true;
                    bool hasCamera = subNode["camera"]?.InnerText is "true";
                    var lanType = ParseLanType(subNode["type"]?.InnerText);
                    string flipAxis = subNode["flipAxis"]?.InnerText;
                    string typeCode = subNode["typeCode"]?.InnerText;
                    this.WLan = new WMachineLan(hasWlan, hasCamera, lanType, flipAxis, typeCode);

                }
                else if (subNode.Name is "thumbnail")
                {
                    // Without a thumbnail element, Thumbnail stays null.
                    var visible = subNode["visible"]?.InnerText is "true";

                    var type = subNode["type"]?.InnerText;

                    var size = subNode["size"]?.InnerText;
                    var rotateAngle = subNode["rotateAngle"]?.InnerText;
                    var bkColor = subNode["backgroundColor"]?.InnerText;

                    this.Thumbnail = new ModelThumbnail(visible, type, size, rotateAngle, bkColor);
                }
                else if (subNode.Name is "driver")
                {
                    // The type comes from the name attribute. Without a driver element,
                    // SerialDriver stays null.
                    var type = subNode.Attributes["name"]?.InnerText;

                    var rate = subNode["rate"]?.InnerText;

                    var flipAxis = subNode["flipAxis"]?.InnerText;

                    this.SerialDriver = new WSerialDriver(type, rate, flipAxis);
                }
                else if (subNode.Name is "appendGcode")
                {
                    // Each G-code child that is absent leaves its property null.
                    this.StartCode = subNode["startCode"]?.InnerText;
                    this.StartCode2 = subNode["startCode2"]?.InnerText;
                    this.StartCodeDual = subNode["startCodeDual"]?.InnerText;
                    this.EndCode = subNode["endCode"]?.InnerText;
                }
                else if (subNode.Name is "prusa")
                {
                    // Only the element's presence is used; its contents are not read, so Print and
                    // Filament stay null.
                    Prusa = new Prusa();
                }
            }

        }

        /// <summary>
        /// Case-insensitive; null, empty or unknown text gives ESP32, e.g. "OctoPrint" gives
        /// OctoPrint.
        /// </summary>
        public static WLanType ParseLanType(string typeStr)
        {
            var type = WLanType.ESP32;
            if (string.IsNullOrEmpty(typeStr))
            {
                return type;
            }
            switch (typeStr.ToLower())
            {
                case "wificam":
                    type = WLanType.WifiCam;
                    break;
                case "octoprint":
                    type = WLanType.OctoPrint;
                    break;
            }
            return type;
        }
        public static GcodeType ParseGcodeType(string typeStr)
        {
            var type = GcodeType.RepRap;
            if (string.IsNullOrEmpty(typeStr))
            {
                return type;
            }
            // Spaces are removed but case is kept, so "RepRap Mix 2" gives RepRapMix2 while
            // "repRapMix" falls back to RepRap.
            typeStr = typeStr.Replace(" ", "");
            if (typeStr == "RepRapMix")
            {
                type = GcodeType.RepRapMix;
            }
            else if (typeStr == "RepRapMix2")
            {
                type = GcodeType.RepRapMix2;
            }

            return type;
        }
        /// <summary>
        /// Needs exactly two comma-separated parts: "10,-5" gives (10, -5), while "10" or "1,2,3"
        /// gives zero. A part that does not parse stays 0, so "abc,5" gives (0, 5). Parsing uses
        /// the current culture.
        /// </summary>
        public static Vector2 ParseCenter(string str)
        {
            var center = Vector2.Zero;
            if (string.IsNullOrEmpty(str))
            {
                return center;
            }
            var strs = str.Split(',');
            if (strs.Length != 2)
            {
                return center;
            }
            if (double.TryParse(strs[0], out double x))
            {
                center.X = x;
            }
            if (double.TryParse(strs[1], out double y))
            {
                center.Y = y;
            }
            return center;
        }
        public static BedShape ParseBedShape(string str)
        {
            // Only the exact lowercase "circular" is matched; null and anything else give
            // Rectangular.
            if (str is "circular")
            {
                return BedShape.Circular;
            }
            return BedShape.Rectangular;
        }


    }
}
