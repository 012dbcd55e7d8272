using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    public partial class PulsePatternItem : UserControl
    {
        /// <summary>
        /// Fills a horizontal gradient named PulseBar with the pulse preview that ShowPattern builds.
        /// </summary>
        public PulsePatternItem()
        {
            InitializeComponent();
        }

        public void ShowPattern(int Count, byte[] Data)
        {
            PulseBar.GradientStops = Functions.PULSE_PATTERN_ITEMSET(Count, Data);
        }
    }
}
