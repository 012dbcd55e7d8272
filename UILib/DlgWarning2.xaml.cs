/*
 * Warning window with two outcomes: after setMessage and ShowDialog, OK closes it with a true
 * result and cancel with a false one.
 */
using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    /// <summary>
    /// DlgWarning2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DlgWarning2 : Window
    {
        public DlgWarning2()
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
            this.DialogResult = true;
        }

        private void CANCEL_Click(object sender , RoutedEventArgs e)
        {
            // ShowDialog then returns false, so the caller can tell cancel apart from OK.
            this.DialogResult = false;
        }
    }
}
