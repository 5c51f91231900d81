// Stand-in for Windows.UI.Color and Windows.UI.Colors (UWP): ARGB colours and the named ones.
using System;
using System.Globalization;

namespace Windows.UI
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        /// <summary>
        /// Reads "#RRGGBB", "#AARRGGBB" or a name of Colors.
        /// </summary>
        public static Color Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#"))
            {
                var v = uint.Parse(s.Substring(1), NumberStyles.HexNumber);
                return FromArgb(s.Length == 9 ? (byte)(v >> 24) : (byte)0xFF, (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            var p = typeof(Colors).GetProperty(s, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.IgnoreCase);
            if (p == null)
                throw new FormatException("Unknown colour: " + s);
            return (Color)p.GetValue(null);
        }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public static class Colors
    {
        public static Color Black => Color.FromArgb(0xFF, 0, 0, 0);
        public static Color White => Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        public static Color Transparent => Color.FromArgb(0, 0xFF, 0xFF, 0xFF);
        public static Color Red => Color.FromArgb(0xFF, 0xFF, 0, 0);
        public static Color Green => Color.FromArgb(0xFF, 0, 0x80, 0);
        public static Color Gray => Color.FromArgb(0xFF, 0x80, 0x80, 0x80);
    }
}
