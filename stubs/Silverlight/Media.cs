// Stand-in for Silverlight's System.Windows.Media: colours, brushes and clip shapes kept as values; nothing is drawn.
namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Cyan { get; } = new Color(255, 0, 255, 255);
        public static Color Brown { get; } = new Color(255, 165, 42, 42);
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class Geometry { }

    public class EllipseGeometry : Geometry
    {
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Storyboard is empty here, so nothing animates; Silverlight's Storyboard runs its animations
    /// over time.
    /// </summary>
    public class Storyboard { }
}

namespace System.Windows.Media.Effects
{
    public class Effect { }
}
