// Stand-in for Silverlight's System.Windows.Controls: the controls that the game's page holds, without drawing.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public static void SetRow(UIElement element, int value) { element.Row = value; }
        public static void SetColumn(UIElement element, int value) { element.Column = value; }
        public static int GetRow(UIElement element) { return element.Row; }
        public static int GetColumn(UIElement element) { return element.Column; }
    }

    public class StackPanel : Panel { }

    public class RowDefinition { }

    public class ColumnDefinition { }

    public class Button : FrameworkElement
    {
        public event RoutedEventHandler Click;
        public Brush Background { get; set; }

        // The plug-in's part: a click on the button.
        public void PerformClick()
        {
            Application.Raise(() => Click?.Invoke(this, new RoutedEventArgs()));
        }
    }

    public class Slider : FrameworkElement
    {
        /// <summary>
        /// Value is a plain property in this stub: no ValueChanged event is raised and it is not
        /// kept between Minimum and Maximum, unlike Silverlight's Slider.
        /// </summary>
        public double Value { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : FrameworkElement { }
}
