using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    public partial class PulsePatternItem : UserControl
    {
        /// <summary>
        /// Fills a horizontal gradient named PulseBar. The code-behind only loads markup.
        /// </summary>
        public PulsePatternItem()
        {
            InitializeComponent();
        }

        public void ShowPattern(int Count, byte[] Data)
        {
        }
    }
}
