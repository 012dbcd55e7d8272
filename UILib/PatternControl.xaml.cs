/*
 * Draws a colour pattern as a gradient bar with up to ten point radio buttons spread along a
 * 392-pixel span. setPointCount is the entry point: it places the first C buttons and hides the
 * rest through setPointHidden, stores the clamped count in P, and hands the byte data to
 * ShowPattern. ShowPattern copies that data into GData and turns each consecutive RGB triplet into
 * one gradient stop. P and GData are what PointCount and GetData read back, and P1 to P10 expose
 * each button's check state. UncheckedRadio and checkedRadio work as a pair through Pchecked: the
 * first clears the checked point and remembers it, and the second checks it again.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using System;
namespace UILib
{
    /// <summary>
    /// Логика взаимодействия для PatternControl.xaml
    /// </summary>
    public partial class PatternControl : UserControl
    {
        /// <summary>
        /// Zero-based index of the point button that UncheckedRadio last cleared, so 0 means _1 and
        /// 9 means _10. Only UncheckedRadio writes it, with values 0 to 9, and checkedRadio reads
        /// it. Its default of 0 means that calling checkedRadio before UncheckedRadio checks _1.
        /// </summary>
        private Byte Pchecked;
        /// <summary>
        /// Current point count. setPointCount keeps it in 1..10 and compares the new count against
        /// its previous value, so the starting 10 means the first call with any count below 10
        /// selects a button.
        /// </summary>
        private Byte P = 10;
        /// <summary>
        /// Copy of the data most recently passed to ShowPattern. It stays empty until the first
        /// setPointCount call.
        /// </summary>
        private byte[] GData = new byte[0];



        public PatternControl()
        {
            // Must run before anything touches _1 to _10 or PulseBar, because the XAML loading
            // done here is what sets those fields.
            InitializeComponent();
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller that writes into it changes
        /// GData. ShowPattern replaces the array on each call rather than refilling it.
        /// </summary>
        public byte[] GetData
        {
            get { return GData; }
        }

        /// <summary>
        /// Reads 10 until the first setPointCount call, then the clamped count that call returned.
        /// </summary>
        public int PointCount
        {
            get { return P; }
        }
        /// <summary>
        /// P1 to P10 each map straight to the IsChecked of the button with the same number, and
        /// setting one raises that button's Checked or Unchecked event when the value changes. Each
        /// getter casts bool? to bool, which throws InvalidOperationException if IsChecked is null.
        /// </summary>
        public bool P1
        {
            set { _1.IsChecked = value; }
            get { return (Boolean)_1.IsChecked; }
        }

        public bool P2
        {
            set { _2.IsChecked = value; }
            get { return (Boolean)_2.IsChecked; }
        }

        public bool P3
        {
            set { _3.IsChecked = value; }
            get { return (Boolean)_3.IsChecked; }
        }

        public bool P4
        {
            set { _4.IsChecked = value; }
            get { return (Boolean)_4.IsChecked; }
        }

        public bool P5
        {
            set { _5.IsChecked = value; }
            get { return (Boolean)_5.IsChecked; }
        }

        public bool P6
        {
            set { _6.IsChecked = value; }
            get { return (Boolean)_6.IsChecked; }
        }

        public bool P7
        {
            set { _7.IsChecked = value; }
            get { return (Boolean)_7.IsChecked; }
        }

        public bool P8
        {
            set { _8.IsChecked = value; }
            get { return (Boolean)_8.IsChecked; }
        }

        public bool P9
        {
            set { _9.IsChecked = value; }
            get { return (Boolean)_9.IsChecked; }
        }

        public bool P10
        {
            set { _10.IsChecked = value; }
            get { return (Boolean)_10.IsChecked; }
        }


        /// <summary>
        /// Each flag is applied on its own to the button with the same number: true sets Hidden and
        /// false sets Visible. Hidden still takes layout space, so a hidden button keeps the margin
        /// it was last given. setPointCount always passes false for the first C flags and true for
        /// the rest.
        /// </summary>
        private void setPointHidden(Boolean S1, Boolean S2, Boolean S3, Boolean S4, Boolean S5, Boolean S6, Boolean S7, Boolean S8, Boolean S9, Boolean S10)
        {
            if (S1)
                _1.Visibility = Visibility.Hidden;
            else
                _1.Visibility = Visibility.Visible;
            if (S2)
                _2.Visibility = Visibility.Hidden;
            else
                _2.Visibility = Visibility.Visible;
            if (S3)
                _3.Visibility = Visibility.Hidden;
            else
                _3.Visibility = Visibility.Visible;
            if (S4)
                _4.Visibility = Visibility.Hidden;
            else
                _4.Visibility = Visibility.Visible;
            if (S5)
                _5.Visibility = Visibility.Hidden;
            else
                _5.Visibility = Visibility.Visible;
            if (S6)
                _6.Visibility = Visibility.Hidden;
            else
                _6.Visibility = Visibility.Visible;
            if (S7)
                _7.Visibility = Visibility.Hidden;
            else
                _7.Visibility = Visibility.Visible;
            if (S8)
                _8.Visibility = Visibility.Hidden;
            else
                _8.Visibility = Visibility.Visible;
            if (S9)
                _9.Visibility = Visibility.Hidden;
            else
                _9.Visibility = Visibility.Visible;
            if (S10)
                _10.Visibility = Visibility.Hidden;
            else
                _10.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// Builds one opaque gradient stop per point, reading red, green and blue from Data[3k],
        /// Data[3k+1] and Data[3k+2] for point k, with offsets running from 0 to 1. Data must hold
        /// at least 3 * Count bytes, or the indexing throws.
        /// </summary>
        private void ShowPattern(int Count, Byte[] Data)
        {
            // The copy is taken before any stops are built. A too-short Data array therefore
            // replaces GData and then throws while the stops are being read. A null Data throws
            // here before anything changes.
            GData = new byte[Data.Length];
            for (int i = 0; i < Data.Length; i++)
            { GData[i] = Data[i]; }

            GradientStopCollection GS = new GradientStopCollection();
            // A Count outside 1..10 matches no case, so an empty collection is assigned to the
            // bar.
            switch (Count)
            {
                case 1:
                    {
                        // A gradient with a single stop at offset 0 fills with that one colour.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                    } break;
                case 2:
                    {
                        // With two points the first colour sits at the left end and the second at
                        // the right, and the bar blends between them.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 1));
                    } break;
                case 3:
                    {
                        // Example: Data {255,0,0, 0,255,0, 0,0,255} gives red at 0, green at 0.5
                        // and blue at 1.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.5));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 1));
                    } break;
                case 4:
                    {
                        // The offsets in each case are hand-written values close to k / (Count -
                        // 1): 0.33 and 0.66 stand for thirds here, and 0.25 steps follow for five
                        // points.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.33));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.66));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 1));
                    } break;
                case 5:
                    {
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.25));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.5));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.75));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 1));
                    } break;
                case 6:
                    {
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.2));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.4));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.6));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.8));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 1));
                    } break;
                case 7:
                    {
                        // For seven points the offsets are rounded near sixths, for example 0.49
                        // and 0.65 against 3/6 = 0.5 and 4/6 ≈ 0.667.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.167));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.33));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.49));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.65));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.83));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 1));
                    } break;
                case 8:
                    {
                        // Eight points step in roughly 1/7 ≈ 0.143, truncated to two places.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.14));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.28));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.42));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.57));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.71));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.85));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 1));
                    } break;
                case 9:
                    {
                        // Nine points step exactly by 1/8 = 0.125.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.125));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.25));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.375));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.5));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.625));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.75));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.875));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 1));
                    } break;
                case 10:
                    {
                        // Ten points step by 1/9, truncated to three places: 0.111, 0.222 and so
                        // on.
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[0], Data[1], Data[2]), 0));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[3], Data[4], Data[5]), 0.111));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[6], Data[7], Data[8]), 0.222));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[9], Data[10], Data[11]), 0.333));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[12], Data[13], Data[14]), 0.444));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[15], Data[16], Data[17]), 0.555));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[18], Data[19], Data[20]), 0.666));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[21], Data[22], Data[23]), 0.777));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[24], Data[25], Data[26]), 0.888));
                        GS.Add(new GradientStop(Color.FromArgb(255, Data[27], Data[28], Data[29]), 1));
                    } break;
            }
            // Replaces the bar's whole stop collection, so no stops from an earlier pattern
            // remain.
            PulseBar.GradientStops = GS;
        }



        /// <summary>
        /// Sets how many points the control shows, positions and shows or hides the buttons, clamps
        /// the count into P, redraws the bar from Data and returns the count actually used.
        /// </summary>
        public Byte setPointCount(Byte C, byte[] Data)
        {

            // Because of this step, a request for one point shows two buttons, builds two stops
            // from six bytes and returns 2.
            if (C == 1) C = 2;//из-за того, что формула деления на одну точку неправильная
            // P still holds the previous count here, so a button is selected only when the count
            // shrinks. When the count grows, the check state is left alone.
            if (C < P)
            {
                switch (C)
                {
                    // Clearing the button first makes the following true a real change, so Checked
                    // is raised even if that button was already checked. The last visible point
                    // ends up checked.
                    case 1: { _1.IsChecked = false; _1.IsChecked = true; } break;
                    case 2: { _2.IsChecked = false; _2.IsChecked = true; } break;
                    case 3: { _3.IsChecked = false; _3.IsChecked = true; } break;
                    case 4: { _4.IsChecked = false; _4.IsChecked = true; } break;
                    case 5: { _5.IsChecked = false; _5.IsChecked = true; } break;
                    case 6: { _6.IsChecked = false; _6.IsChecked = true; } break;
                    case 7: { _7.IsChecked = false; _7.IsChecked = true; } break;
                    case 8: { _8.IsChecked = false; _8.IsChecked = true; } break;
                    case 9: { _9.IsChecked = false; _9.IsChecked = true; } break;
                    case 10: { _10.IsChecked = false; _10.IsChecked = true; } break;

                }
            }
            // Margins use integer division over a 392-pixel span. For example, C 4 gives 392/3 =
            // 130, so the points sit at 0, 130 and 260. The last point sits at 392, the right end;
            // 392/C*C gives that only for C 2, 4, 7 and 8, so the other counts use 392 directly.
            switch (C)
            {
                case 1:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        setPointHidden(false, true, true, true, true, true, true, true, true, true);
                    } break;
                case 2:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        // 392 / 2 * 2 = 392, which places the second point at the right end.
                        _2.Margin = new Thickness(392/(C)*(C), 16, 0, 0);
                        setPointHidden(false, false, true, true, true, true, true, true, true, true);
                    } break;
                case 3:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392, 16, 0, 0);
                        setPointHidden(false, false, false, true, true, true, true, true, true, true);
                    } break;
                case 4:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        // 392 / 4 * 4 = 392, which puts the fourth point at the right end, after
                        // 0, 130 and 260.
                        _4.Margin = new Thickness(392/(C)*(C), 16, 0, 0);
                        setPointHidden(false, false, false, false, true, true, true, true, true, true);
                    } break;
                case 5:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392, 16, 0, 0);
                        setPointHidden(false, false, false, false, false, true, true, true, true, true);
                    } break;
                case 6:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392 / (C - 1) * 4, 16, 0, 0);
                        _6.Margin = new Thickness(392, 16, 0, 0);
                        setPointHidden(false, false, false, false, false, false, true, true, true, true);
                    } break;
                case 7:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392 / (C - 1) * 4, 16, 0, 0);
                        _6.Margin = new Thickness(392 / (C - 1) * 5, 16, 0, 0);
                        // 392 / 7 * 7 = 56 * 7 = 392. The six middle points use 392 / 6 = 65,
                        // giving 65, 130 and so on up to 325.
                        _7.Margin = new Thickness(392/(C)*(C), 16, 0, 0);
                        setPointHidden(false, false, false, false, false, false, false, true, true, true);
                    } break;
                case 8:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392 / (C - 1) * 4, 16, 0, 0);
                        _6.Margin = new Thickness(392 / (C - 1) * 5, 16, 0, 0);
                        _7.Margin = new Thickness(392 / (C - 1) * 6, 16, 0, 0);
                        // 392 / 8 * 8 = 49 * 8 = 392. The middle points step by 392 / 7 = 56.
                        _8.Margin = new Thickness(392/(C)*(C), 16, 0, 0);
                        setPointHidden(false, false, false, false, false, false, false, false, true, true);
                    } break;
                case 9:
                    {
                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392 / (C - 1) * 4, 16, 0, 0);
                        _6.Margin = new Thickness(392 / (C - 1) * 5, 16, 0, 0);
                        _7.Margin = new Thickness(392 / (C - 1) * 6, 16, 0, 0);
                        _8.Margin = new Thickness(392 / (C - 1) * 7, 16, 0, 0);
                        // For nine points the step is 392 / 8 = 49, so point 8 sits at 343 and
                        // point 9 at 392.
                        _9.Margin = new Thickness(392, 16, 0, 0);
                        setPointHidden(false, false, false, false, false, false, false, false, false, true);
                    } break;
                case 10:
                    {

                        _1.Margin = new Thickness(0, 16, 0, 0);
                        _2.Margin = new Thickness(392 / (C - 1), 16, 0, 0);
                        _3.Margin = new Thickness(392 / (C - 1) * 2, 16, 0, 0);
                        _4.Margin = new Thickness(392 / (C - 1) * 3, 16, 0, 0);
                        _5.Margin = new Thickness(392 / (C - 1) * 4, 16, 0, 0);
                        _6.Margin = new Thickness(392 / (C - 1) * 5, 16, 0, 0);
                        _7.Margin = new Thickness(392 / (C - 1) * 6, 16, 0, 0);
                        _8.Margin = new Thickness(392 / (C - 1) * 7, 16, 0, 0);
                        _9.Margin = new Thickness(392 / (C - 1) * 8, 16, 0, 0);
                        _10.Margin = new Thickness(392, 16, 0, 0);
                        // Point 10 is placed at 392 here, where the XAML puts it.
                        setPointHidden(false, false, false, false, false, false, false, false, false, false);
                    } break;

            }
            // A C of 0 or above 10 matched no case above and leaves the buttons as they were, but
            // it still sets P to 1 or 10. Example: C = 15 gives P = 10 and a ten-stop pattern.
            if (C > 10)
                P = 10;
            else if (C < 1)
                P = 1;
            else P = C;
            // The pattern is drawn with the clamped count, so Data must hold at least 3 * P bytes,
            // for example 12 bytes for four points.
            ShowPattern(P, Data);
            return P;
        }

        /// <summary>
        /// On the preview left mouse-down, checks the pressed button before the normal click
        /// handling runs. e.Handled is not set, so the click still goes on to the button.
        /// </summary>
        private void RadioButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a RadioButton.
            RadioButton R = (RadioButton)sender;
            // The button is chosen by matching its name from _10 down to _1. A sender with any
            // other name changes nothing.
            if (R.Name == "_10") _10.IsChecked = true;
            else
                if (R.Name == "_9") _9.IsChecked = true;
                else
                    if (R.Name == "_8") _8.IsChecked = true;
                    else
                        if (R.Name == "_7") _7.IsChecked = true;
                        else
                            if (R.Name == "_6") _6.IsChecked = true;
                            else
                                if (R.Name == "_5") _5.IsChecked = true;
                                else
                                    if (R.Name == "_4") _4.IsChecked = true;
                                    else
                                        if (R.Name == "_3") _3.IsChecked = true;
                                        else
                                            if (R.Name == "_2") _2.IsChecked = true;
                                            else
                                                if (R.Name == "_1") _1.IsChecked = true;



        }


        /// <summary>
        /// Clears the first checked button in order from _1 to _10 and records its zero-based index
        /// in Pchecked for checkedRadio. Only that first checked button is cleared. If no button is
        /// checked, Pchecked keeps its earlier value.
        /// </summary>
        public void UncheckedRadio()
        {
            if (_1.IsChecked == true) { Pchecked = 0; _1.IsChecked = false; }
            else if (_2.IsChecked == true) { Pchecked = 1; _2.IsChecked = false; }
            else if (_3.IsChecked == true) { Pchecked = 2; _3.IsChecked = false; }
            else if (_4.IsChecked == true) { Pchecked = 3; _4.IsChecked = false; }
            else if (_5.IsChecked == true) { Pchecked = 4; _5.IsChecked = false; }
            else if (_6.IsChecked == true) { Pchecked = 5; _6.IsChecked = false; }
            else if (_7.IsChecked == true) { Pchecked = 6; _7.IsChecked = false; }
            else if (_8.IsChecked == true) { Pchecked = 7; _8.IsChecked = false; }
            else if (_9.IsChecked == true) { Pchecked = 8; _9.IsChecked = false; }
            else if (_10.IsChecked == true) { Pchecked = 9; _10.IsChecked = false; }

        }


        /// <summary>
        /// Checks the button whose zero-based index is in Pchecked, for example 3 checks _4. Called
        /// after UncheckedRadio, it restores the point that call cleared.
        /// </summary>
        public void checkedRadio()
        {
            // Pchecked is private and only set to 0..9, so one of these cases always runs.
            switch (Pchecked)
            {
                case 0: { _1.IsChecked = true; } break;
                case 1: { _2.IsChecked = true; } break;
                case 2: { _3.IsChecked = true; } break;
                case 3: { _4.IsChecked = true; } break;
                case 4: { _5.IsChecked = true; } break;
                case 5: { _6.IsChecked = true; } break;
                case 6: { _7.IsChecked = true; } break;
                case 7: { _8.IsChecked = true; } break;
                case 8: { _9.IsChecked = true; } break;
                case 9: { _10.IsChecked = true; } break;

            }

        }
    }
}
