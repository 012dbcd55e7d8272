/*
 * Modal message window whose buttons share one click handler, which picks a true or false result
 * for ShowDialog by the clicked button's name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace UILib
{
    /// <summary>
    /// SensorCalibration.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SensorCalibration : Window
    {
        public SensorCalibration()
        {
            InitializeComponent();

        }

        public void setMessage(string strMessage)
        {
            WarningMsg.Text = strMessage;

        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void WarningOK_Clicked(object sender, RoutedEventArgs e)
        {
            // The cast needs the sender to be a Button; any other sender type throws
            // InvalidCastException.
            Button button = (Button)sender;
            // A button with some other name leaves DialogResult unset, so the window stays open.
            if (button.Name == "DlgBtnOK")
            {
                this.DialogResult = true;
            }
            else if (button.Name == "DlgBtnCancel")
            {
                this.DialogResult = false;
            }
            
        }

    }
}
