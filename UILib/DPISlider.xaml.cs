/*
 * A user control with three sliders, XY, X and Y, of which EnableXY shows either the XY slider
 * alone or the X and Y pair. Every slider change goes through one handler, which snaps the value
 * to a whole number, moves that slider's label along the track and sets its text to the value
 * times the number in SliderMinL. The handler then stores the value in the integer fields and
 * raises OnValueChanged. The property setters write both the slider and its field, so the fields
 * stay in step whichever side starts the change.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace UILib
{
    public partial class DPISlider : UserControl
    {
        /// <summary>
        /// Integer copies of the slider positions that the getters return; a change on XY writes
        /// all three, while X or Y write only their own.
        /// </summary>
        private int XYValue;
        private int YValue;
        private int XValue;
        private double Min;
        /// <summary>
        /// Starts at 10, the Slider default Maximum, so the label margin stays finite before
        /// SliderMax is set.
        /// </summary>
        private double Max = 10;
        /// <summary>
        /// Kept beside the label text, but the getters read the label content and not this field.
        /// </summary>
        private string MiL = "0";
        private string MaL = "0";
        private bool enXY;

        public delegate void ChangeEventHandler();

        /// <summary>
        /// Raised after each slider change, including changes made through the setters below.
        /// </summary>
        public event ChangeEventHandler OnValueChanged;

        public string SliderMinL
        {
            get => MinL.Content.ToString();
            set
            {
                MiL = value;
                MinL.Content = MiL;
            }
        }

        public string SliderMaxL
        {
            get => MaxL.Content.ToString();
            set
            {
                MaL = value;
                MaxL.Content = MaL;
            }
        }

        public double SliderMin
        {
            get => Min;
            set
            {
                Min = value;
                X.Minimum = Min;
                Y.Minimum = Min;
                XY.Minimum = Min;
            }
        }

        public double SliderMax
        {
            get => Max;
            set
            {
                Max = value;
                X.Maximum = Max;
                Y.Maximum = Max;
                XY.Maximum = Max;
            }
        }

        /// <summary>
        /// Writes all three sliders, and each slider whose value changes raises ValueChanged, so
        /// listeners may be called up to three times for one set.
        /// </summary>
        public int SliderXY
        {
            get => XYValue;
            set
            {
                XY.Value = value;
                XYValue = value;

                X.Value = value;
                XValue = value;

                Y.Value = value;
                YValue = value;
            }
        }

        public int SliderX
        {
            get => XValue;
            set
            {
                X.Value = value;
                XValue = value;
            }
        }

        public int SliderY
        {
            get => YValue;
            set
            {
                Y.Value = value;
                YValue = value;
            }
        }

        /// <summary>
        /// Hides all six elements first so that exactly one set is visible afterwards: X and Y with
        /// their labels when true, XY with its label when false.
        /// </summary>
        public bool EnableXY
        {
            get => enXY;
            set
            {
                enXY = value;

                XL.Visibility = Visibility.Hidden;
                X.Visibility = Visibility.Hidden;
                YL.Visibility = Visibility.Hidden;
                Y.Visibility = Visibility.Hidden;
                XYL.Visibility = Visibility.Hidden;
                XY.Visibility = Visibility.Hidden;

                if (enXY)
                {
                    XL.Visibility = Visibility.Visible;
                    X.Visibility = Visibility.Visible;
                    YL.Visibility = Visibility.Visible;
                    Y.Visibility = Visibility.Visible;
                }
                else
                {
                    XYL.Visibility = Visibility.Visible;
                    XY.Visibility = Visibility.Visible;
                }
            }
        }

        public DPISlider()
        {
            InitializeComponent();

            // One handler serves all three sliders and tells them apart by the slider's Name.
            XY.ValueChanged += Slider_ValueChanged;
            X.ValueChanged += Slider_ValueChanged;
            Y.ValueChanged += Slider_ValueChanged;
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = (Slider)sender;

            // Truncates toward zero, so 3.7 becomes 3; setting Value again raises ValueChanged
            // once more and re-enters this handler with 3, which no longer changes anything and
            // ends the loop.
            slider.Value = (int)slider.Value;

            if (slider.Name == "XY")
            {
                // Places the label at 33 plus (276 / Max) per step: with Max 10 and value 5 the
                // left margin is 33 + 27.6 × 5 = 171.
                XYL.Margin = new Thickness(33 + (276 / Max) * slider.Value, 3, 0, 0);
                // Text in SliderMinL that is not an integer makes Convert.ToInt32 throw here; with
                // "100" and value 8 the label shows 800.
                XYL.Content = Convert.ToInt32(SliderMinL) * slider.Value;
                XYValue = (int)slider.Value;
                XValue = (int)slider.Value;
                YValue = (int)slider.Value;
            }
            else if (slider.Name == "X")
            {
                XL.Margin = new Thickness(33 + (276 / Max) * slider.Value, 3, 0, 0);
                XL.Content = Convert.ToInt32(SliderMinL) * slider.Value;

                XValue = (int)slider.Value;
            }
            else if (slider.Name == "Y")
            {
                // A top margin of 33 instead of 3 puts the Y label on a lower row than the X
                // label.
                YL.Margin = new Thickness(33 + (276 / Max) * slider.Value, 33, 0, 0);
                YL.Content = Convert.ToInt32(SliderMinL) * slider.Value;

                YValue = (int)slider.Value;
            }

            // With no subscriber the call throws, and this catch swallows that exception as well
            // as any thrown by the subscribers.
            try
            {
                OnValueChanged();
            }
            catch (Exception)
            {
            }
        }
    }
}
