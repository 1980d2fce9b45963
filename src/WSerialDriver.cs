/*
 * Describes a machine's serial driver: the protocol type, the offered baud rates and the mirrored
 * axes, which FlipVector turns into a sign vector through WMachineLan.GetFlipAxis.
 */
using MatterHackers.VectorMath;

namespace Belraren
{
    public class WSerialDriver
    {
        public Vector3Float FlipVector
        {
            get
            {
                return WMachineLan.GetFlipAxis(FlipAxisStr);
            }
        }
        public SerialDriverType Type;
        public string[] BaudRate;
        public string FlipAxisStr { get; private set; }

        public WSerialDriver(string typeStr, string rateStr, string flipAxisStr)
        {
            this.Type = ParseDriverType(typeStr);
            if (string.IsNullOrEmpty(rateStr))
            {
                BaudRate = new string[] { "115200" };
            }
            else
            {
                // Split on commas only, so "115200,250000" gives two rates and any spaces stay in
                // the entries.
                BaudRate = rateStr.Split(',');
            }
            FlipAxisStr = flipAxisStr;
        }

        /// <summary>
        /// Case-insensitive match: "MightyBoard" gives S3G, "WMarlin6" gives WMarlin6, anything
        /// else StandardRepRap.
        /// </summary>
        public static SerialDriverType ParseDriverType(string typeStr)
        {
            var type = SerialDriverType.StandardRepRap;
            if (string.IsNullOrEmpty(typeStr))
            {
                return type;
            }
            if (typeStr.ToLower() == "mightyboard")
            {
                type = SerialDriverType.S3G;
            }
            else if (typeStr.ToLower() == "wmarlin6")
            {
                type = SerialDriverType.WMarlin6;
            }
            return type;
        }
    }
}
