/*
 * Implements a colour picker: a hue slider picks a base colour sampled from the colorbar resource,
 * and a 153×151 field is painted from it, darker toward black down the rows and paler toward white
 * leftward across the columns. Clicking or dragging on the field reads the pixel under the pointer
 * into Red, Green and Blue, and a marker circle shows the picked point. The bitmap is the shared
 * state: slider_ValueChanged writes it, and the mouse handlers read it. FindColorPoint replays the
 * painting formula in reverse to find an RGB triple, then moves the slider and marker to the first
 * match.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows.Input;
using System.Net.Sockets;

namespace UILib
{
    /// <summary>
    /// Interaction logic for ColorControl.xaml
    /// </summary>
    public partial class ColorControl : UserControl
    {
        /// <summary>
        /// Holds the generated field; only columns 1 to 152 and rows 0 to 150 are written, which is
        /// the range cursorPositionAdjust clamps to.
        /// </summary>
        System.Drawing.Bitmap ColorBitmap = new System.Drawing.Bitmap(153, 151);
        private byte R, G, B;
        /// <summary>
        /// Three bytes per colorbar column in R, G, B order, so 453 bytes cover 151 columns; slider
        /// values index it as value*3.
        /// </summary>
        private byte[] colorarray = new byte[453];
        /// <summary>
        /// Scratch values for FindColorPoint's replay of the painting formula.
        /// </summary>
        private double R1 = 255;
        private double G1 = 255;
        private double B1 = 255;
        private Point posXY = new Point();
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        //需要滑条实例化需要用此函数实现
        public ColorControl()
        {
            InitializeComponent();
            slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(slider_ValueChanged);

            for (int i = 0; i < UILib.Properties.Resources.colorbar.Width; i++)
            {
                // Each column of the bar is sampled on pixel row 2.
                colorarray[i * 3] = UILib.Properties.Resources.colorbar.GetPixel(i, 2).R;
                colorarray[i * 3 + 1] = UILib.Properties.Resources.colorbar.GetPixel(i, 2).G;
                colorarray[i * 3 + 2] = UILib.Properties.Resources.colorbar.GetPixel(i, 2).B;
            }
            // The table is filled first because setting the value raises ValueChanged, which reads
            // colorarray to paint the initial field.
            slider.Value = slider.Maximum;
        }
        #region 设置与读取颜色控件的red,green,blue值
        /// <summary>
        /// Plain accessors: setting Red, Green or Blue neither repaints the field nor moves the
        /// marker.
        /// </summary>
        public byte Red
        {
            get { return this.R; }
            set { this.R = value; }
        }
        public byte Green
        {
            get { return this.G; }
            set { this.G = value; }
        }
        public byte Blue
        {
            get { return this.B; }
            set { this.B = value; }
        }
        public int ColorSliderValue
        {
            get { return (int)slider.Value; }
            set
            {
                slider.Value = value;
                // Called directly so the field repaints even when the value is unchanged and the
                // slider raises no ValueChanged.
                slider_ValueChanged(null, null);
            }
        }
        
        public Point ColorPosition
        {
            get { return this.posXY; }
            // Moves the marker circle and stores the point, so the getter returns it.
            set 
            {
                this.posXY = value;
                this.Circle.Margin = new Thickness(value.X-10, value.Y-10, -10, -10);
            }
        }
        #endregion

        //滑条动作时color控件跟随变化
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Base colour for this hue; the (int) cast truncates the slider value to a table
            // column.
            double R = colorarray[(int)slider.Value * 3];
            double G = colorarray[(int)slider.Value * 3 + 1];
            double B = colorarray[(int)slider.Value * 3 + 2];
            double R2 = 255;
            double G2 = 255;
            double B2 = 255;
            for (int i = 0; i < 151; i++)//change value and color in control
            {
                // The row factor runs from 1 at row 0 to 0 at row 150, so the bottom row starts
                // black; for example R=255 at row 75 gives 127.5.
                R2 = R * ((150 - i) / 150.0);
                G2 = G * ((150 - i) / 150.0);
                B2 = B * ((150 - i) / 150.0);
                // Walking leftward from column 152, each step closes 1/152 of the gap to 255, so
                // columns further left are paler; for example 127.5 becomes about 128.34 at column
                // 152, drawn as 128. Column 0 is not written.
                for (int j = 152; j > 0; j--)
                {
                    R2+= ((255 - R2) / 152);
                    G2 += ((255 - G2) / 152);
                    B2 += ((255 - B2) / 152);
                    ColorBitmap.SetPixel(j, i, System.Drawing.Color.FromArgb((int)R2, (int)G2, (int)B2));
                }
            }
            //让color控件跟随滑条颜色变化
            ImageBrush image = new ImageBrush();
            IntPtr hBitmap = ColorBitmap.GetHbitmap();
            image.ImageSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
         IntPtr.Zero,
         Int32Rect.Empty,
         BitmapSizeOptions.FromEmptyOptions());
            this.colorbg.Background = image;
            // The BitmapSource holds its own copy, so the HBITMAP from GetHbitmap is released here
            // and no GDI handle is left behind.
            DeleteObject(hBitmap);
            image = null;
            // Stores the unshaded hue colour, not any pixel of the field.
            this.Red = (byte)R;
            this.Green = (byte)G;
            this.Blue = (byte)B;
        }
        //color move event
        private void colorbg_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag with the left button held updates the colour; plain hovering leaves it
            // unchanged.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point XY = cursorPositionAdjust();
                this.Red = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).R;
                this.Green = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).G;
                this.Blue = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).B;
            }
        }
        //clolor depressed event
        private void colorbg_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The button is down now, so this takes the colour at the pointer, as a drag and the
            // release do; a host reading Red/Green/Blue on the press gets the clicked colour.
            colorbg_MouseMove(sender, e);
            // The marker stays hidden while the button is down and reappears on release or when
            // the pointer leaves the field.
            this.Circle.Visibility = Visibility.Hidden;
        }
        //color release event
        private void colorbg_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Point XY = cursorPositionAdjust();
            this.Red = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).R;
            this.Green = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).G;
            this.Blue = ColorBitmap.GetPixel((int)XY.X, (int)XY.Y).B;
            this.Circle.Visibility = Visibility.Visible;
            // Written to the field directly because the marker margin was already moved by
            // cursorPositionAdjust.
            this.posXY = XY;
        }
        //cursor position adjust to color control bitmap lengh
        private Point cursorPositionAdjust()
        {
            // Clamps X to 1..152 and Y to 0..150 so GetPixel always lands on a painted pixel of
            // the bitmap, then places the marker with a 10-unit offset.
            Point XY = Mouse.GetPosition(this.colorbg);
            if (XY.X < 1) XY.X = 1;
            if (XY.Y < 0) XY.Y = 0;
            if (XY.X>=152) XY.X=152;
            if (XY.Y>=150) XY.Y=150;
            this.Circle.Margin = new Thickness(XY.X - 10, XY.Y - 10, -10, -10);

            return XY;
        }
        //新函数
        private Point drawingCursorCircle(Point XY)
        {
            // Same clamping and marker placement as cursorPositionAdjust, but for a given point
            // instead of the mouse position.
            if (XY.X < 1) XY.X = 1;
            if (XY.Y < 0) XY.Y = 0;
            if (XY.X >= 152) XY.X = 152;
            if (XY.Y >= 150) XY.Y = 150;
            this.Circle.Margin = new Thickness(XY.X - 10, XY.Y - 10, -10, -10);

            return XY;
        }
        //color mousemove leave event
        private void colorbg_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Circle.Visibility = Visibility.Visible;
        }
        //color slider release event
        private void slider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Red, Green and Blue already hold the slider colour set by slider_ValueChanged, so
            // this reassigns the same values.
            this.Red = R;
            this.Green = G;
            this.Blue = B;
        }
        //color slider move event
        private void slider_MouseMove(object sender, MouseEventArgs e)
        {
            this.Red = R;
            this.Green = G;
            this.Blue = B;
        }
        //search the same color postion in whole rgb bitmap
        public void FindColorPoint(byte RR, byte RG, byte RB)
        {
            R = RR; G = RG; B = RB;
            int index = 0;
            bool found = false;
            //find whole rgb bitmap
            for (int hue = 0; hue < this.slider.Maximum + 1; hue++)
            {
                // Hue runs from 0 to slider.Maximum inclusive and reads colorarray at hue*3, so
                // Maximum must stay at or below 150 to remain inside the 453-byte table.
                double R = colorarray[hue * 3];
                double G = colorarray[hue * 3 + 1];
                double B = colorarray[hue * 3 + 2];
                for (int i = 0; i < 151; i++)
                {
                    // After a match, every remaining row of every hue is skipped, so the first
                    // match in hue, row, column order wins.
                    if (!found)
                    {
                    R1 = R * ((150 - i) / 150.0);
                    G1 = G * ((150 - i) / 150.0);
                    B1 = B * ((150 - i) / 150.0);
                    // The unlightened value is compared before any column step, and a match there
                    // places the marker at column 152.
                    if ((int)R1 == RR && (int)G1 == RG && (int)B1 == RB)
                    {
                        found = true;
                        index = hue;
                        ColorPosition = new Point(152, i);
                        break;
                    }
                    for (int j = 152; j > 0; j--)
                    {
                        R1 += ((255 - R1) / 152);
                        G1 += ((255 - G1) / 152);
                        B1 += ((255 - B1) / 152);
                        // Uses the same truncation as the painted pixels, so a match is a colour
                        // the field actually shows.
                        if ((int)R1 == RR && (int)G1 == RG && (int)B1 == RB)
                        {
                            found = true;
                            index = hue;
                            ColorPosition = new Point(j, i);
                            break ;
                        }
                    }
                    }
                }
            }
            // Assigning the slider repaints the field and overwrites Red/Green/Blue with the
            // matched hue, so the requested color is set again; the marker was moved to the match.
            if (found&&slider.Value!=index) slider.Value = index;
            // With no match, the slider and marker are left where they were and only the stored
            // colour changes.
            R = RR; G = RG; B = RB;
        }
    }
}
