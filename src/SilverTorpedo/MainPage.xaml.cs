/*
 * Runs a one-sided torpedo game: the computer hides ships at random on one grid while the player
 * clicks another grid to mark their own ships and fires with two sliders. Feltolt builds both
 * boards and resets all shared arrays, so it must run on load and again on every restart.
 * Tuz_Click and Hajo_Hozza then read and change those arrays, and the remaining ship count is kept
 * only in the HDB text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace SilverTorpedo
{
    public partial class MainPage : UserControl
    {

        /// <summary>
        /// Serves both as the side length of each board and as the number of hidden ships, so
        /// changing it changes both.
        /// </summary>
        const int hajodb = 10;


        Random rand = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Cells hold 0 for water, 1 for a hidden ship and 2 for a ship already hit.
        /// </summary>
        int[,] Tenger = new int[hajodb, hajodb];
        int[,] SajatTenger = new int[hajodb, hajodb];
        /// <summary>
        /// These buttons are not placed on Palya here; each one is added only when its cell is
        /// first fired at, so unfired cells stay hidden.
        /// </summary>
        Button[,] tgombok = new Button[hajodb, hajodb];
        Button[,] sgombok = new Button[hajodb, hajodb];
        public MainPage()
        {
            InitializeComponent();
        }
        private void Feltolt()
        {
            for (int i = 0; i < hajodb; i++)
                for (int j = 0; j < hajodb; j++)
                {
                    tgombok[i, j] = new Button();
                    tgombok[i, j].Background = new SolidColorBrush(Colors.Cyan);
                    Tenger[i, j] = 0;
                    SajatTenger[i, j] = 0;

                    sgombok[i, j] = new Button();
                    // Encodes the cell as one number, so that Hajo_Hozza can decode it: row 3,
                    // column 7 becomes "37".
                    sgombok[i, j].Tag = (hajodb * i + j).ToString();
                    sgombok[i, j].Click += new RoutedEventHandler(Hajo_Hozza); 
                    sajat.Children.Add(sgombok[i, j]);
                    Grid.SetRow(sgombok[i, j], i);
                    Grid.SetColumn(sgombok[i, j], j);
                }
            int tt = 0, r, c;
            // Redraws until it finds empty cells, so the ships always land on distinct cells and
            // the count is exactly hajodb.
            while (tt < hajodb)
            {
                r = rand.Next() % hajodb;
                c = rand.Next() % hajodb;
                if (Tenger[r, c] == 0)
                {
                    Tenger[r, c] = 1;
                    tgombok[r, c].Background = new SolidColorBrush(Colors.Brown);
                    tt++;
                }
            }
            HDB.Text = hajodb.ToString();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Feltolt();
        }

        private void Hajo_Hozza(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            int row = int.Parse(b.Tag.ToString()) / hajodb;
            int column = int.Parse(b.Tag.ToString()) % hajodb;
            SajatTenger[row, column] = 1;
            b.Clip = new EllipseGeometry
            {
                Center = new Point(12, 12),
                RadiusX = 10,
                RadiusY = 10
            };
        }

        private void Tuz_Click(object sender, RoutedEventArgs e)
        {
            // The modulo keeps a slider value of 10 or more inside the board; for example, 10 maps
            // back to row 0.
            int row = (int)oldalso.Value % hajodb;
            int column = (int)also.Value % hajodb;
            int ht = int.Parse(HDB.Text);
            // A cell already at 2 matches neither branch, so firing on it again changes neither
            // the count nor the clip.
            if (Tenger[row, column] == 1)
            {
                ht--;
                Tenger[row, column] = 2;
                tgombok[row, column].Clip = new EllipseGeometry
                {
                    Center = new Point(12, 12),
                    RadiusX = 10,
                    RadiusY = 10
                };
                HDB.Text = ht.ToString();
            }
            else if (Tenger[row, column] == 0)
            {
                tgombok[row, column].Clip = new RectangleGeometry
                {
                    Rect = new Rect(5, 5, 15, 15)
                };
            }
            if (!Palya.Children.Contains(tgombok[row, column]))
            {
                Palya.Children.Add(tgombok[row, column]);
                Grid.SetRow(tgombok[row, column], row);
                Grid.SetColumn(tgombok[row, column], column);
            }
        }

        private void Ujra_Click(object sender, RoutedEventArgs e)
        {
            // Both grids must be emptied first, because Feltolt adds a fresh set of buttons and
            // would otherwise stack them on the old ones.
            sajat.Children.Clear();
            Palya.Children.Clear();
            Feltolt();
        }

        private void Exitb_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Close();
        }
    }
}
