/*
 * Parses fixed two-digit hex pairs into channels from 0 to 1, with alpha 1 when no fourth pair is
 * given.
 */
using System.Globalization;
using UnityEngine;

public class ColorUtil
{
    /// <summary>
    /// "rrggbbaa" (or "rrggbb") in hex to a Color.
    /// </summary>
    public static Color HexToColor(string hex)
    {
        float r = int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber) / 255f;
        float g = int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber) / 255f;
        float b = int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber) / 255f;
        // E.g. "ff8000" gives r 1, g 128/255, b 0 and a 1.
        float a = hex.Length >= 8 ? int.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) / 255f : 1f;
        return new Color(r, g, b, a);
    }
}
