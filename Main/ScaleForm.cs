/*
 * Adapts WPF controls and tray menu items to the display scale so they keep their size in device
 * pixels, and shrinks whole windows or grids on narrow screens. Most methods read the
 * TransformToDevice matrix of Application.Current.MainWindow. Its M11 and M22 are the horizontal
 * and vertical device pixels per WPF unit, 1.0 at 96 DPI and 1.5 at 150%, and these methods do
 * nothing when both are 1.0. Otherwise they apply the inverse as a RenderTransform and divide the
 * margins, or divide font and size for Forms items. Nothing is cached, so the main window must
 * already have a window handle whenever a method that reads the matrix runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace Main
{
    class ScaleForm
    {
        /// <summary>
        /// Callers read M11 and M22 from the returned matrix separately, as NotifyIconObject does
        /// for its menu sizes.
        /// </summary>
        internal static Matrix Scale() {
            Visual UIRoot = Application.Current.MainWindow;
            // FromVisual returns null for a window that has no handle yet, and the next line then
            // throws a NullReferenceException.
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            return Source.CompositionTarget.TransformToDevice;
        }
        internal static void ScaleWindow(System.Windows.Window MainWindow, double size)
        {
            System.Windows.Forms.Screen PrimaryMonitor;
            PrimaryMonitor = System.Windows.Forms.Screen.PrimaryScreen;
            // Compares size with the primary monitor's full width as Forms reports it; at or below
            // it the window shrinks by 1.2, so 1200 by 900 becomes 1000 by 750, and each further
            // call on such a screen divides by 1.2 again.
            if (PrimaryMonitor.Bounds.Width <= size)
            {
                MainWindow.Width = MainWindow.Width / 1.2;
                MainWindow.Height = MainWindow.Height / 1.2;
            }

            return;

        }
        /// <summary>
        /// Undoes the display scale for one control: at 125% scaling M11 is 1.25, so ScaleX becomes
        /// 0.8, and a control 100 units wide is drawn 80 units wide, the same 100 device pixels it
        /// has at 100%.
        /// </summary>
        internal static void ScaleRadio(RadioButton Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                // A RenderTransform acts after layout, so the control still takes its unscaled
                // slot and shrinks toward its top-left corner, the default origin; any transform
                // set earlier is replaced.
                Control.RenderTransform = Transform;
                // Margins are divided as well, so a left margin of 10 becomes 8 at 1.25; they are
                // divided again on every call, so a control should go through this only once.
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M11, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        /// <summary>
        /// Same steps as ScaleRadio, but it accepts any WPF Control, not only labels.
        /// </summary>
        internal static void ScaleLabel(Control Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M11, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        /// <summary>
        /// Same steps as ScaleRadio, applied to a TextBox.
        /// </summary>
        internal static void ScaleTextBox(TextBox Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M11, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;

        }
        /// <summary>
        /// TextBlock is not a Control, so ScaleLabel cannot take it; the steps are the same as in
        /// ScaleRadio.
        /// </summary>
        internal static void ScaleTextBlock(TextBlock Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M11, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        /// <summary>
        /// Same steps as ScaleRadio, applied to a CheckBox.
        /// </summary>
        internal static void ScaleCheckBox(CheckBox Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M11, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        internal static void ScaleCombobox(ComboBox Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                // Unlike the methods above, the top margin here is divided by M22, the vertical
                // factor.
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M22, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        internal static void ScaleMenu(Menu Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Control.RenderTransform = Transform;
                // As in ScaleCombobox, the top margin uses M22 here.
                Control.Margin = new Thickness(Control.Margin.Left / Scalem.M11, Control.Margin.Top / Scalem.M22, Control.Margin.Right / Scalem.M11, Control.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        internal static void ScaleGrid(Grid Control, double size)
        {
            System.Windows.Forms.Screen PrimaryMonitor;
            PrimaryMonitor = System.Windows.Forms.Screen.PrimaryScreen;

            if (PrimaryMonitor.Bounds.Width <= size)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                // 5/6 equals 1/1.2, the same shrink ScaleWindow applies; as a RenderTransform it
                // leaves the grid's layout size alone and replaces any earlier transform, so
                // repeated calls do not compound.
                Transform.ScaleX = 5.0 / 6.0;
                Transform.ScaleY = 5.0 / 6.0;
                Control.RenderTransform = Transform;
            }

            return;
        }
        internal static void ScaleImage(Image Image)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ScaleTransform Transform = new System.Windows.Media.ScaleTransform();
                Transform.ScaleX = 1 / Scalem.M11;
                Transform.ScaleY = 1 / Scalem.M22;
                Image.RenderTransform = Transform;
                // The top margin uses M22 here, like ScaleCombobox and ScaleMenu.
                Image.Margin = new Thickness(Image.Margin.Left / Scalem.M11, Image.Margin.Top / Scalem.M22, Image.Margin.Right / Scalem.M11, Image.Margin.Bottom / Scalem.M22);
            }

            return;
        }
        /// <summary>
        /// Scales a Forms menu item rather than a WPF element: the font size and both dimensions
        /// are divided by M11 and truncated, so 12 pt at 1.25 becomes 9 pt and a 150 by 22 item
        /// becomes 120 by 17.
        /// </summary>
        internal static void ScaleFormContextMenuStrip(System.Windows.Forms.ToolStripItem Control)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                int FontSize;
                FontSize = (int)(Control.Font.Size / Scalem.M11);
                // The new Font is built from a name and a size only, so it is regular style
                // measured in points, whatever the old font's style was.
                Control.Font = new System.Drawing.Font(Control.Font.Name, FontSize);
                int W, H;
                W = (int)(Control.Width / Scalem.M11);
                // Height is divided by M11, the horizontal factor, like the width.
                H = (int)(Control.Height / Scalem.M11);
                Control.Size = new System.Drawing.Size(W, H);
            }

            return;

        }
        /// <summary>
        /// At 100% scaling no tooltip is assigned and the control keeps any tooltip it had;
        /// otherwise the tooltip's font is the control's font size divided by M11, so 15 at 1.5
        /// gives 10.
        /// </summary>
        internal static void ToolTipScale(TextBlock Control, string Data)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ToolTip tt = new ToolTip();
                tt.FontSize = Control.FontSize / Scalem.M11;
                // The text is taken at this moment, so later changes to the TextBlock do not reach
                // the tooltip.
                tt.Content = Control.Text;
                Control.ToolTip = tt;
            }
        }

        internal static void ToolTipScale(MenuItem Control, string Data)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ToolTip tt = new ToolTip();
                tt.FontSize = Control.FontSize / Scalem.M11;
                // Header must not be null here, since ToString is called on it; a header that is
                // not a string shows its ToString result.
                tt.Content = Control.Header.ToString();
                Control.ToolTip = tt;
            }
        }

        internal static void ToolTipScale(ListBoxItem Control, string Data)
        {
            Visual UIRoot = Application.Current.MainWindow;
            HwndSource Source = (HwndSource)PresentationSource.FromVisual(UIRoot);
            Matrix Scalem = Source.CompositionTarget.TransformToDevice;
            if (Scalem.M11 != 1.0 || Scalem.M22 != 1.0)
            {
                ToolTip tt = new ToolTip();
                tt.FontSize = Control.FontSize / Scalem.M11;
                // Content is passed as it is, not turned into text as in the MenuItem overload.
                tt.Content = Control.Content;
                Control.ToolTip = tt;
            }
        }
    }
}
