/*
 * Modal warning window: the caller sets the text with setMessage, shows it with ShowDialog, and
 * the OK button closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    /// <summary>
    /// DlgWarning.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DlgWarning : Window
    {
        public DlgWarning()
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
            // Setting DialogResult closes the window, and ShowDialog then returns true.
            this.DialogResult = true;
        }
    }
}
