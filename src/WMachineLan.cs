/*
 * Holds a machine's network settings: whether it has WLAN and a camera, the network type, a type
 * code and which axes are mirrored.
 */
using MatterHackers.VectorMath;
using Belraren.connector;

namespace Belraren
{
    public class WMachineLan
    {
        public bool HasWlan { get; private set; }

        public bool HasCamera { get; private set; }

        public WLanType LanType { get; private set; }

        public Vector3Float FlipVector
        {
            get
            {
                return GetFlipAxis(FlipAxisStr);
            }
        }
        public string FlipAxisStr { get; private set; }

        public string TypeCode { get; private set; }
        /// <summary>
        /// Each lowercase letter in the text sets that axis to -1 and the others stay 1, so "xz"
        /// gives (-1, 1, -1). The match is case-sensitive, so "X" flips nothing, and null gives (1,
        /// 1, 1).
        /// </summary>
        public static Vector3Float GetFlipAxis(string flipStr)
        {
            double x = 1;
            double y = 1;
            double z = 1;
            if (flipStr != null)
            {
                if (flipStr.Contains("x"))
                {
                    x = -1;
                }
                if (flipStr.Contains("y"))
                {
                    y = -1;
                }
                if (flipStr.Contains("z"))
                {
                    z = -1;
                }
            }
            return new Vector3Float(x, y, z);
        }
        /// <summary>
        /// The default describes a machine without WLAN, so TypeCode stays null.
        /// </summary>
        public WMachineLan()
        {
            HasWlan = false;
            HasCamera = false;
            LanType = WLanType.ESP32;
            FlipAxisStr = "";
        }
        public WMachineLan(bool hasWLan, bool hasCamera, WLanType lanType, string flipAxisStr, string typeCode)
        {
            HasWlan = hasWLan;
            HasCamera = hasCamera;
            LanType = lanType;
            FlipAxisStr = flipAxisStr;
            TypeCode = typeCode;
        }
    }
}
