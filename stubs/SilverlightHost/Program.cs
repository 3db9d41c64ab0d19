// Does the Silverlight plug-in's part: starts App, shows its page as text and turns typed lines into clicks.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace SilverlightHost
{
    static class Program
    {
        static UserControl page;

        static void Main()
        {
            var app = new SilverTorpedo.App();
            bool exited = false;
            app.Exit += delegate { exited = true; };
            app.Start();
            page = (UserControl)app.RootVisual;
            Show();
            string line;
            while (!exited && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    // Input is only these typed commands; any line it cannot carry out, including
                    // one whose handler exception is left unhandled, prints ? and skips redrawing,
                    // where the plug-in would take mouse and keyboard input on the drawn page.
                    if (words is ["click", var button])
                        ((Button)page.FindName(button)).PerformClick();
                    else if (words is ["click", var grid, var row, var column])
                        Cell((Grid)page.FindName(grid), int.Parse(row), int.Parse(column)).PerformClick();
                    else if (words is ["set", var slider, var value])
                        ((Slider)page.FindName(slider)).Value = double.Parse(value, CultureInfo.InvariantCulture);
                    else
                        throw new FormatException();
                }
                catch (Exception)
                {
                    Console.WriteLine("?");
                    continue;
                }
                Show();
            }
        }

        static Button Cell(Grid grid, int row, int column)
        {
            return grid.Children.OfType<Button>().LastOrDefault(b => Grid.GetRow(b) == row && Grid.GetColumn(b) == column);
        }

        static void Show()
        {
            foreach (string name in new[] { "sajat", "Palya" })
            {
                var grid = (Grid)page.FindName(name);
                for (int row = 0; row < grid.RowDefinitions.Count; row++)
                {
                    string cells = "";
                    for (int column = 0; column < grid.ColumnDefinitions.Count; column++)
                    {
                        Button b = Cell(grid, row, column);
                        char cell = b == null ? '.' : b.Clip is EllipseGeometry ? 'o' : b.Clip is RectangleGeometry ? 'x' : '#';
                        cells += (b?.Background as SolidColorBrush)?.Color == Colors.Brown ? char.ToUpper(cell) : cell;
                    }
                    Console.WriteLine(cells);
                }
                Console.WriteLine();
            }
            Console.WriteLine("HDB: " + ((TextBlock)page.FindName("HDB")).Text);
        }
    }
}
