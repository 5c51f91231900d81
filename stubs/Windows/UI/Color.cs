// Stand-in for Windows.UI.Color and Windows.UI.Colors (UWP): ARGB colours and the named one the app
// uses.
namespace Windows.UI
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };


        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public static class Colors
    {
        public static Color White => Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
    }
}
