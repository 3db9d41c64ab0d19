/*
 * Plays the game only through its named page elements: each test starts its own App, clicks
 * buttons or grid cells, moves the two sliders, and checks the grids' buttons, their clips and
 * brushes, the HDB text and the lifetime objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace SilverTorpedo.Tests
{
    // Each test starts App as the host does and plays through its page.
    public class GameTests
    {
        /// <summary>
        /// xUnit builds a new GameTests for every test, so no App or page is shared between tests.
        /// </summary>
        readonly App app = new App();
        readonly UserControl page;

        public GameTests()
        {
            app.Start();
            page = (UserControl)app.RootVisual;
        }

        T Find<T>(string name) { return (T)page.FindName(name); }

        Button[] Buttons(string grid) { return Find<Grid>(grid).Children.Cast<Button>().ToArray(); }

        Button Cell(string grid, int row, int column)
        {
            // Single throws unless exactly one button sits at the cell, so a cell covered twice or
            // left empty fails the test.
            return Buttons(grid).Single(b => Grid.GetRow(b) == row && Grid.GetColumn(b) == column);
        }

        void Fire(int row, int column)
        {
            Find<Slider>("oldalso").Value = row;
            Find<Slider>("also").Value = column;
            Find<Button>("Tuz").PerformClick();
        }

        [Fact]
        public void StartLaysOwnGridAndTenShips()
        {
            Assert.Equal(100, Buttons("sajat").Length);
            Assert.Empty(Buttons("Palya"));
            Assert.Equal("10", Find<TextBlock>("HDB").Text);
            // WebContextBase's constructor stores itself in Current, so this passes only when the
            // single lifetime object is the last WebContextBase built.
            Assert.Same(app.ApplicationLifetimeObjects.Single(), WebContext.Current);
        }

        [Fact]
        public void PlacedShipIsMarkedOnOwnGrid()
        {
            Cell("sajat", 3, 4).PerformClick();
            Assert.IsType<EllipseGeometry>(Cell("sajat", 3, 4).Clip);
        }

        [Fact]
        public void FiringAtEveryCellFindsTenShipsAndNinetyMisses()
        {
            foreach (Button own in Buttons("sajat"))
                own.PerformClick();
            // Each cell is aimed at twice: i = 37 and i = 137 both give row 3, column 7, since 137
            // / 10 % 10 is 3.
            for (int i = 0; i < 200; i++)
                Fire(i / 10 % 10, i % 10);
            Assert.Equal("0", Find<TextBlock>("HDB").Text);
            Button[] shots = Buttons("Palya");
            Assert.Equal(100, shots.Length);
            Assert.Equal(10, shots.Count(b => b.Clip is EllipseGeometry && ((SolidColorBrush)b.Background).Color == Colors.Brown));
            Assert.Equal(90, shots.Count(b => b.Clip is RectangleGeometry));
        }

        [Fact]
        public void RestartEmptiesTheGridsAndLaysThemAnew()
        {
            Cell("sajat", 0, 0).PerformClick();
            Fire(0, 0);
            Find<Button>("Ujra").PerformClick();
            Assert.Empty(Buttons("Palya"));
            Assert.Equal(100, Buttons("sajat").Length);
            Assert.Equal("10", Find<TextBlock>("HDB").Text);
        }

        [Fact]
        public void ExitButtonRaisesExit()
        {
            bool exited = false;
            app.Exit += delegate { exited = true; };
            Find<Button>("Exitb").PerformClick();
            Assert.True(exited);
        }

        [Fact]
        public void HandlerExceptionIsReportedToThePage()
        {
            // The stub HtmlWindow writes each evaluated script to standard error, so redirecting
            // it captures what the page was asked to run; the double quotes in the message come
            // out as single quotes.
            var browser = new StringWriter();
            Console.SetError(browser);
            Find<Button>("Cel").Click += delegate { throw new InvalidOperationException("a \"b\""); };
            Find<Button>("Cel").PerformClick();
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'", browser.ToString());
        }
    }
}
