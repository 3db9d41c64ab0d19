// Stands for the part that Silverlight's XAML build generates from App.xaml.
using System;
using System.Windows;

namespace SilverTorpedo
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverTorpedo;component/App.xaml", UriKind.Relative));
        }
    }
}
