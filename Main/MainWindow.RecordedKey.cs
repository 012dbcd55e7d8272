/*
 * Adds to the main window a single static Macrox instance, created when the class is first
 * initialized.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using static HID.Macro;
using Main.Properties;

namespace Main
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Because it is static, every MainWindow instance shares this one object and any state
        /// kept in it.
        /// </summary>
        private static Macrox KeyData = new Macrox();
    }
}
