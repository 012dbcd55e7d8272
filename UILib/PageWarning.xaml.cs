/*
 * A page that loads its XAML content and adds no code-behind behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    public partial class PageWarning : Page
    {
        public PageWarning()
        {
            InitializeComponent();
        }
    }
}
