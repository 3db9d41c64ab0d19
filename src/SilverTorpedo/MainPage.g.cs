// Stands for the part that Silverlight's XAML build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace SilverTorpedo
{
    public partial class MainPage : UserControl
    {
        internal Grid sajat;
        internal Grid Palya;
        internal Slider also;
        internal Slider oldalso;
        internal TextBlock HDB;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverTorpedo;component/MainPage.xaml", UriKind.Relative));
            this.sajat = (Grid)this.FindName("sajat");
            this.Palya = (Grid)this.FindName("Palya");
            this.also = (Slider)this.FindName("also");
            this.oldalso = (Slider)this.FindName("oldalso");
            this.HDB = (TextBlock)this.FindName("HDB");
        }
    }
}
