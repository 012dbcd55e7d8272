/*
 * Defines a test window holding twelve solid brushes in grey and red shades; the constructor only
 * builds the XAML content, and the Loaded handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using System.Net.Sockets;
using System.Windows.Media.Animation;

namespace UILib
{
    /// <summary>
    /// Interaction logic for Test.xaml
    /// </summary>
    public partial class Test : Window
    {
        SolidColorBrush Color1 = new SolidColorBrush(Color.FromRgb(141, 141, 141));
        SolidColorBrush Color2 = new SolidColorBrush(Color.FromRgb( 198,  198,  198));
        SolidColorBrush Color3 = new SolidColorBrush(Color.FromRgb( 255,  255,  255));
        SolidColorBrush Color4 = new SolidColorBrush(Color.FromRgb( 102,  18,  13));
        SolidColorBrush Color5 = new SolidColorBrush(Color.FromRgb( 212, 48, 39));
        /// <summary>
        /// Same RGB value as Color5.
        /// </summary>
        SolidColorBrush Color6 = new SolidColorBrush(Color.FromRgb(212, 48, 39));
        SolidColorBrush Color7 = new SolidColorBrush(Color.FromRgb(210, 210, 210));
        SolidColorBrush Color8 = new SolidColorBrush(Color.FromRgb(57, 57, 57));
        SolidColorBrush Color9 = new SolidColorBrush(Color.FromRgb(184, 48, 39));
        SolidColorBrush Color10 = new SolidColorBrush(Color.FromRgb(223, 51, 39));
        SolidColorBrush Color11 = new SolidColorBrush(Color.FromRgb(142, 19, 11));
        SolidColorBrush Color12 = new SolidColorBrush(Color.FromRgb(64, 11, 7));

        /// <summary>
        /// Message is accepted but not read, so the window shows only what its XAML defines.
        /// </summary>
        public Test(string Message)
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        

    }
}
