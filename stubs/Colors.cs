// Stand-in for the host's colour types and colour dialog: a packed colour value (method in the
// top byte) turned into RGB, colour indexes through the standard 256-entry index palette.
using System;

namespace Autodesk.AutoCAD.Colors
{
    public struct EntityColor
    {
        private const byte ByAci = 0xC3;
        private static readonly int[] firstIndexes = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
        private static readonly double[] shadeValues = { 1.0, 1.0, 0.8, 0.8, 0.6, 0.6, 0.5, 0.5, 0.3, 0.3 };

        private readonly int value;

        public EntityColor(int value)
        {
            this.value = value;
        }

        internal int Rgb
        {
            get { return (byte)(value >> 24) == ByAci ? LookUpRgb((byte)value) : value & 0xFFFFFF; }
        }

        /// <summary>
        /// 1 to 9 are the named colours, 250 to 255 greys, and 10 to 249 run through 24 hues of 15
        /// degrees, ten shades each: even shades at full saturation, odd ones at half.
        /// </summary>
        public static int LookUpRgb(byte colorIndex)
        {
            if (colorIndex < 10)
            {
                return firstIndexes[colorIndex];
            }
            if (colorIndex >= 250)
            {
                int grey = 51 + (colorIndex - 250) * 204 / 5;
                return grey << 16 | grey << 8 | grey;
            }
            double hue = (colorIndex / 10 - 1) * 15 / 60.0;
            int shade = colorIndex % 10;
            double top = shadeValues[shade] * 255;
            double bottom = shade % 2 == 0 ? 0 : top / 2;
            double[] rgb = new double[3];
            for (int channel = 0; channel < 3; channel++)
            {
                // Red peaks at 0 degrees, green at 120 and blue at 240.
                double distance = Math.Abs((hue - channel * 2 + 9) % 6 - 3);
                rgb[channel] = bottom + (top - bottom) * Math.Max(0, Math.Min(1, 2 - distance));
            }
            return (int)Math.Round(rgb[0]) << 16 | (int)Math.Round(rgb[1]) << 8 | (int)Math.Round(rgb[2]);
        }
    }

    public class Color
    {
        private readonly System.Drawing.Color colorValue;

        private Color(int rgb)
        {
            colorValue = System.Drawing.Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        public System.Drawing.Color ColorValue { get { return colorValue; } }

        public static Color FromEntityColor(EntityColor color)
        {
            return new Color(color.Rgb);
        }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class ColorDialog
    {
        public bool IncludeByBlockByLayer { get; set; }

        public Autodesk.AutoCAD.Colors.Color Color { get; set; }
    }
}
