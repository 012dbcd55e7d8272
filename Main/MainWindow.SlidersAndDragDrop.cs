/*
 * Handles the main window's profile-editing events and writes their results as bytes into the
 * current profile's row, ProfileData[Define.Profile]. Sliders, radio buttons and reset buttons
 * each pick their branch by control name. Dropping a function label onto a button label rewrites a
 * 6-byte slot in the button table that starts at Define.LBTNFUNC, and the delete buttons put
 * single slots back to fixed bytes. Hover and drag-over handlers swap a label's image between
 * HOT_O and HOT_N and recolor the connector line paired with it. The file handlers load, delete
 * and relist macro and favorite files under Define.MYCUSTOM and Define.MYFAVORITES.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Interop;

namespace Main
{
    using Application = System.Windows.Application;
    using DataFormats = System.Windows.DataFormats;
    using DragDropEffects = System.Windows.DragDropEffects;
    using MessageBox = System.Windows.MessageBox;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// One handler is shared by every slider and branches on the slider's Name. Each branch
        /// writes into the current profile or the selected LED's parameter row, so the matching
        /// profile or LED must already be selected.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = (Slider)sender;
            // Truncating Value raises ValueChanged again, once, with the whole number, because a
            // WPF dependency property only raises the event when its value changes. The nested
            // call does the writes, then the outer call repeats them with the same whole value.
            // For example, 3.7 becomes 3 and both passes write the bytes for 3.
            s.Value = (int)s.Value;
            if (s.Name == "BrightBar")
            {
                // Clearing the high four bits first keeps the low four bits of byte 0. The
                // converted brightness is then ORed in, so it replaces the old value instead of
                // being merged with it.
                m_LEDParms[m_nSelLed][0] &= (0x0f);
                m_LEDParms[m_nSelLed][0] |= brightValue_Ui2Real((int)BrightBar.Value);
            }
            else if (s.Name == "SpeedBar")
            {
                // Only two combinations store speed in byte 5 through the rainbow converter: LED 1
                // with effect index 3, and LED 0 with effect index 4. Every other LED and effect
                // pair stores it in byte 4 through speedValue_Ui2Real.
                if (m_nSelLed == 1 && LEDEFFECT.SelectedIndex == 3)
                    m_LEDParms[m_nSelLed][5] = rainbowSpeedValue_Ui2Real((int)SpeedBar.Value);
                else if (m_nSelLed == 0 && LEDEFFECT.SelectedIndex == 4)
                    m_LEDParms[m_nSelLed][5] = rainbowSpeedValue_Ui2Real((int)SpeedBar.Value);
                else
                    m_LEDParms[m_nSelLed][4] = speedValue_Ui2Real((int)SpeedBar.Value);
                // The preview timer ticks every 8 ms times (value + 1). For example, bar value 4
                // gives 40 ms and bar value 0 gives 8 ms.
                LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(8f * (SpeedBar.Value + 1)));
            }
            else if (s.Name == "DPIBar")
            {
                // The low four bits of DPILEVEL choose which of the four DPI stages the bar edits.
                // RadioButton_Click sets them to 0 to 3. Each stage has two consecutive bytes, and
                // both get the same bar value. A low nibble of 4 to 15 matches no case, so no byte
                // changes but the label below still moves.
                switch ((ProfileData[Define.Profile][Define.DPILEVEL] & 0xF))
                {
                    case 0: ProfileData[Define.Profile][Define.DPI1] = (byte)(DPIBar.Value);
                        ProfileData[Define.Profile][Define.DPI1 + 1] = (byte)(DPIBar.Value); break;
                    case 1: ProfileData[Define.Profile][Define.DPI2] = (byte)(DPIBar.Value);
                        ProfileData[Define.Profile][Define.DPI2 + 1] = (byte)(DPIBar.Value); break;
                    case 2: ProfileData[Define.Profile][Define.DPI3] = (byte)(DPIBar.Value);
                        ProfileData[Define.Profile][Define.DPI3 + 1] = (byte)(DPIBar.Value); break;
                    case 3: ProfileData[Define.Profile][Define.DPI4] = (byte)(DPIBar.Value);
                        ProfileData[Define.Profile][Define.DPI4 + 1] = (byte)(DPIBar.Value); break;
                }

                // The value label follows the thumb, and its text is (value + 1) × 100. For
                // example, value 15 puts the label at left margin 11 + 15 × 2.72 = 51.8 and shows
                // 1600.
                DPIValue.Margin = new Thickness(11 + DPIBar.Value * 2.72, 238, 0, 0);
                DPIValue.Content = (DPIBar.Value + 1) * 100;
            }
            else if (s.Name == "PollingBar")
            {
                // Each of the four bar steps writes one byte to both POLLING and RF_POLLING, so
                // the two fields always match. Step 0 writes 0x8 and step 3 writes 0x1. Any other
                // value returns without writing.
                switch ((int)(s.Value))
                {
                    case 0: ProfileData[Define.Profile][Define.POLLING] = 0x8;
                        ProfileData[Define.Profile][Define.RF_POLLING] = 0x8; break;
                    case 1: ProfileData[Define.Profile][Define.POLLING] = 0x4;
                        ProfileData[Define.Profile][Define.RF_POLLING] = 0x4; break;
                    case 2: ProfileData[Define.Profile][Define.POLLING] = 0x2;
                        ProfileData[Define.Profile][Define.RF_POLLING] = 0x2; break;
                    case 3: ProfileData[Define.Profile][Define.POLLING] = 0x1;
                        ProfileData[Define.Profile][Define.RF_POLLING] = 0x1; break;
                    default: return;
                }
            }
            else if (s.Name == "AIM_Slider")
            {
                // The aim slider's single value is written to both the X and Y bytes, so the two
                // axes always get the same setting from here.
                ProfileData[Define.Profile][Define.DPI_SNIPER_X] = (byte)(s.Value);
                ProfileData[Define.Profile][Define.DPI_SNIPER_Y] = (byte)(s.Value);

                // Uses the same placement and text formula as the DPI label. For example, value 7
                // gives margin 30.04 and text 800.
                AIMValue.Margin = new Thickness(11 + AIM_Slider.Value * 2.72, 238, 0, 0);
                AIMValue.Content = (AIM_Slider.Value + 1) * 100;
            }
        }


        /// <summary>
        /// Hides all six PS panels, then sets the background and shows the one panel that belongs
        /// to the chosen tab. Tabs 5 and 6 only change the background, and PS_6 is only ever hidden
        /// in this handler.
        /// </summary>
        private void Profile_child_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PS_1.Visibility = Visibility.Hidden;
            PS_2.Visibility = Visibility.Hidden;
            PS_3.Visibility = Visibility.Hidden;
            PS_4.Visibility = Visibility.Hidden;
            PS_5.Visibility = Visibility.Hidden;
            PS_6.Visibility = Visibility.Hidden;
            if (Profile_child.SelectedIndex == 0)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background3.png"));
                PS_1.Visibility = Visibility.Visible;
                // DPI settings are loaded after PS_1 is shown. For tab 3, loadPollingRateSettings
                // runs before PS_4 is made visible.
                loadDPISettings();
            }
            else if (Profile_child.SelectedIndex == 1)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                PS_2.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 2)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background3.png"));
                PS_3.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 3)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                loadPollingRateSettings();
                PS_4.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 4)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                PS_5.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 5)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
            }
            else if (Profile_child.SelectedIndex == 6)
            {
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
            }
        }

        /// <summary>
        /// Radio buttons are grouped by name: DPI stages, function-list tabs, lift-off choices and
        /// angle-snap on/off. Each group writes its own profile byte or toggles its own panels.
        /// </summary>
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Name == "DPI1" || rb.Name == "DPI2" || rb.Name == "DPI3" || rb.Name == "DPI4")
            {
                // The DPILEVEL byte is rebuilt each time: 0x40, ORed with the stage number. For
                // example, DPI3 gives 0x42. Slider_ValueChanged later reads only its low four
                // bits.
                ProfileData[Define.Profile][Define.DPILEVEL] = 0x40;

                if (rb.Name == "DPI1")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] |= 0x00;
                    // Setting DPIBar.Value fires Slider_ValueChanged when the value actually
                    // changes. That handler then writes the stage's first byte back into both
                    // bytes of the same stage.
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI1];
                }
                else if (rb.Name == "DPI2")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] |= 0x01;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI2];
                }
                else if (rb.Name == "DPI3")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] |= 0x02;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI3];
                }
                else if (rb.Name == "DPI4")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] |= 0x03;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI4];
                }
                
                DPIValue.Margin = new Thickness(11 + DPIBar.Value * 2.72, 238, 0, 0);
                DPIValue.Content = (DPIBar.Value + 1) * 100;
            }
            else if (rb.Name == "PPS_1" || rb.Name == "PPS_2" || rb.Name == "PPS_3" || rb.Name == "PPS_4")
            {
                // All four function panels are hidden first so that only the tab just clicked
                // stays visible.
                SHORTCUTS.Visibility = Visibility.Hidden;
                KEYS.Visibility = Visibility.Hidden;
                FAVORITES.Visibility = Visibility.Hidden;
                CUSTOM.Visibility = Visibility.Hidden;

                if (rb.Name == "PPS_1")
                    SHORTCUTS.Visibility = Visibility.Visible;
                else if (rb.Name == "PPS_2")
                    KEYS.Visibility = Visibility.Visible;
                else if (rb.Name == "PPS_3")
                    FAVORITES.Visibility = Visibility.Visible;
                else if (rb.Name == "PPS_4")
                    CUSTOM.Visibility = Visibility.Visible;
            }
            else if (rb.Name == "mm2" || rb.Name == "mm3")
            {
                // Each lift-off choice writes its own fixed byte into LiftOff_Det. LODRESET in
                // RESET restores the default byte and checks mm2.
                if (rb.Name == "mm2")
                    ProfileData[Define.Profile][Define.LiftOff_Det] = 0x10;
                else if (rb.Name == "mm3")
                    ProfileData[Define.Profile][Define.LiftOff_Det] = 0x11;
                else
                    ProfileData[Define.Profile][Define.LiftOff_Det] = 0x00;
            }
            else if (rb.Name == "ANS_ON" || rb.Name == "ANS_OFF")
            {
                // The angle-snap image and the AngleSnap byte change together, so the picture
                // matches the stored setting.
                if (rb.Name == "ANS_ON")
                {
                    LabelSet.BackGround(ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_on.png"));
                    ProfileData[Define.Profile][Define.AngleSnap] = 0x80;
                }
                else if (rb.Name == "ANS_OFF")
                {
                    LabelSet.BackGround(ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_off.png"));
                    ProfileData[Define.Profile][Define.AngleSnap] = 0x00;
                }
            }
        }


        /// <summary>
        /// Records the pressed label as the drag source, then starts the drag through
        /// DraggableAdorner and removes its adorner layer before checking where the pointer is.
        /// </summary>
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            m_draggedSource = sender as FrameworkElement;
            DraggableAdorner.Drag_MouseDown(sender, e, Main, 0, 0, 0, 0);
            DraggableAdorner.removeAdornerLayer();

            // The macro file is loaded only while the pointer is still over the label and the
            // custom tab PPS_4 is checked. The label's text names the file.
            if (m_draggedSource.IsMouseOver)
            {
                if (PPS_4.IsChecked == true)
                {
                    Recordtime.IsChecked = false;
                    MacroName.Text = "";
                    // The recorder's controls are cleared before loading, so icons from an earlier
                    // macro do not stay in the panel.
                    CUS_PANEL.Children.Clear();
                    PMODE.IsChecked = false;
                    CUSTOM_RECORD.Visibility = Visibility.Visible;

                    Label f = (Label)sender;
                    string[] MacroEvents = File.ReadAllLines(Define.MYCUSTOM + f.Content.ToString() + ".M");
                    LabelSet.BackGround(CUS_PIC_BG, new Uri(MacroEvents[MacroEvents.Length - 2]));
                    MacroName.Text = MacroEvents[MacroEvents.Length - 3];
                    

                    for (int index = 0; MacroEvents.Length - 3 > index; index++)
                        CUS_PANEL.Children.Add(ListCUS_KEYICON(MacroEvents[index]));
                }
            }
        }

        /// <summary>
        /// Shows the hover image on the target label and paints its connector line in LineFF0000.
        /// Note the crossover: KEY4 maps to K5L and KEY5 maps to K4L. The same mapping is used by
        /// LKEY_DragLeave and HoverIndicatedColor.
        /// </summary>
        private void LKEY_DragEnter(object sender, DragEventArgs e) // 드래그 Label 에 올라왔을 때 콜백
        {
            Label destination = (Label)sender;
            LabelSet.BackGround(destination, new Uri("pack://application:,,,/Resources/Share/HOT_O.png"));
            
            if (destination.Name == "LKEY") K1L.Stroke = LineFF0000;
            else if (destination.Name == "RKEY") K2L.Stroke = LineFF0000;
            else if (destination.Name == "MKEY") K3L.Stroke = LineFF0000;
            else if (destination.Name == "KEY4") K5L.Stroke = LineFF0000;
            else if (destination.Name == "KEY5") K4L.Stroke = LineFF0000;
            else if (destination.Name == "ROLLR") K6L.Stroke = LineFF0000;
            else if (destination.Name == "KEYDPI") K7L.Stroke = LineFF0000;
            else if (destination.Name == "KEYAIM") K8L.Stroke = LineFF0000;
            else if (destination.Name == "ROLLL") K9L.Stroke = LineFF0000;
            else if (destination.Name == "TILTR") TLR.Stroke = LineFF0000;
            else if (destination.Name == "TILTL") TLL.Stroke = LineFF0000;
        }

        /// <summary>
        /// Undoes LKEY_DragEnter by restoring the HOT_N image and the LineA0A0A0 stroke, using the
        /// same name-to-line mapping.
        /// </summary>
        private void LKEY_DragLeave(object sender, DragEventArgs e)
        {
            Label destination = (Label)sender;
            LabelSet.BackGround(destination, new Uri("pack://application:,,,/Resources/Share/HOT_N.png"));
            
            if (destination.Name == "LKEY") K1L.Stroke = LineA0A0A0;
            else if (destination.Name == "RKEY") K2L.Stroke = LineA0A0A0;
            else if (destination.Name == "MKEY") K3L.Stroke = LineA0A0A0;
            else if (destination.Name == "KEY4") K5L.Stroke = LineA0A0A0;
            else if (destination.Name == "KEY5") K4L.Stroke = LineA0A0A0;
            else if (destination.Name == "ROLLR") K6L.Stroke = LineA0A0A0;
            else if (destination.Name == "KEYDPI") K7L.Stroke = LineA0A0A0;
            else if (destination.Name == "KEYAIM") K8L.Stroke = LineA0A0A0;
            else if (destination.Name == "ROLLL") K9L.Stroke = LineA0A0A0;
            else if (destination.Name == "TILTL") TLL.Stroke = LineA0A0A0;
            else if (destination.Name == "TILTR") TLR.Stroke = LineA0A0A0;
        }
        /// <summary>
        /// Restores the normal image before anything else, so the highlight is removed even if the
        /// drop is then refused.
        /// </summary>
        private void LKEY_Drop(object sender, DragEventArgs e) // 드래그 Label 을 Drop한 후 콜백
        {
            Label destinationLabel = (Label)sender;
            LabelSet.BackGround(destinationLabel, new Uri("pack://application:,,,/Resources/Share/HOT_N.png"));
            // The label's name gives its slot in the button table; 255 marks a label with no slot.
            int button = buttonNo_Ui2Real(destinationLabel.Name);
            
            // Only slots 0 to 13 exist in the table. Any name mapped to 14 or higher ends the drop
            // with no byte changed.
            if (14 <= button) 
                return;

            // For example, slot 3 starts at LBTNFUNC + 18 and covers six bytes up to LBTNFUNC +
            // 23.
            int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산

            if (e.Data.GetDataPresent(typeof(Label))) // 정상적인 타입인지 확인함
            {
                Label sourceLabel = e.Data.GetData(typeof(Label)) as Label;
             
                // When isAOnlyLClickFunction reports true, the drop is refused before the slot is
                // cleared, so the old assignment stays.
                if (isAOnlyLClickFunction(sourceLabel, destinationLabel.Name))
                    return;

                // The target's border takes the source label's background color. The six slot
                // bytes are zeroed so that any byte the chosen assigner does not write stays 0.
                destinationLabel.BorderBrush = sourceLabel.Background;
                for (int i = 0; i < 6; i++)
                    ProfileData[Define.Profile][destAddr + i] = 0;

                // The assigners are tried in order: macro, then mouse function, then hotkey. The
                // first one that returns true wins, and hotkey assignment is the fallback with no
                // check.
                if (assignToMacroFunction(sourceLabel, button, destinationLabel.Name))
                {
                    // Macro Key 코드
                }
                else if (assignToMouseFunction(sourceLabel.Tag.ToString(), destAddr))
                {
                    // Mouse Key 코드
                }
                else assignToHotkeyFunction(sourceLabel.Tag.ToString(), destAddr);
            }
        }
        
        /// <summary>
        /// Each delete button puts one slot back to fixed bytes. B1–B5 map to slots 0–4, B8 to 5,
        /// B7 to 6, TR to 8, TL to 9, B6 to 12 and B9 to 13. No button here maps to slots 7, 10 or
        /// 11.
        /// </summary>
        private void Function_Delete(object sender, RoutedEventArgs e) // Key 입력 값들을 초기화 시킴.
        {
            // A sender that is not a Button skips every write but still reaches
            // loadButtonFunctionSettings. A Button with any other name returns without reloading.
            if (sender is System.Windows.Controls.Button)
            {
                System.Windows.Controls.Button btn = (System.Windows.Controls.Button)sender;

                if (btn.Name == "B1_D")
                {
                    int button = 0;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    // For B1–B5, byte 1 holds one bit, 1 shifted left by the slot number. For
                    // example, B4 in slot 3 gets 0x08.
                    ProfileData[Define.Profile][destAddr + 0] = 0x01; ProfileData[Define.Profile][destAddr + 1] = 0x01;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B2_D")
                {
                    int button = 1;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x01; ProfileData[Define.Profile][destAddr + 1] = 0x02;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B3_D")
                {
                    int button = 2;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x01; ProfileData[Define.Profile][destAddr + 1] = 0x04;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B4_D")
                {
                    int button = 3;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x01; ProfileData[Define.Profile][destAddr + 1] = 0x08;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B5_D")
                {
                    int button = 4;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x01; ProfileData[Define.Profile][destAddr + 1] = 0x10;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B8_D")
                {
                    int button = 5;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x10; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B7_D")
                {
                    int button = 6;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x0B; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "TR_D")
                {
                    int button = 8;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x07; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "TL_D")
                {
                    int button = 9;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x08; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B6_D")
                {
                    int button = 12;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x07; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else if (btn.Name == "B9_D")
                {
                    int button = 13;
                    int destAddr = Define.LBTNFUNC + button * 6; //버튼 offset 계산
                    ProfileData[Define.Profile][destAddr + 0] = 0x08; ProfileData[Define.Profile][destAddr + 1] = 0x00;
                    ProfileData[Define.Profile][destAddr + 2] = 0x00; ProfileData[Define.Profile][destAddr + 3] = 0x00;
                    ProfileData[Define.Profile][destAddr + 4] = 0x00; ProfileData[Define.Profile][destAddr + 5] = 0x00;
                }
                else
                    return;
            }

            // Runs loadButtonFunctionSettings after the slot's bytes are rewritten.
            loadButtonFunctionSettings();
        }
        void Button_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute lets the shell open the main.cpl Control Panel file, which cannot be
            // started as a plain executable.
            Process.Start(new ProcessStartInfo("main.cpl") { UseShellExecute = true });
        }

        /// <summary>
        /// Each reset button copies the matching bytes from Properties.Resources.ProfileDefault
        /// into the current profile, then updates the controls that show them.
        /// </summary>
        private void RESET(object sender, RoutedEventArgs e)
        {
            string btn = ((System.Windows.Controls.Button)sender).Name;

            if (btn == "AIMRESET")
            {
                ProfileData[Define.Profile][Define.DPI_SNIPER_X] = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_X];
                ProfileData[Define.Profile][Define.DPI_SNIPER_Y] = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_Y];
                // Setting the slider fires Slider_ValueChanged when the value changes. That writes
                // the X default into both X and Y and moves the aim label.
                AIM_Slider.Value = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_X];
            }
            else if (btn == "DPIRESET")
            {
                // The inclusive loop copies every byte from DPILEVEL through the second byte of
                // stage 4. This relies on DPILEVEL coming before DPI4 in the profile layout.
                for (int index = Define.DPILEVEL; index <= Define.DPI4 + 1; index++)
                    ProfileData[Define.Profile][index] = Properties.Resources.ProfileDefault[index];

                loadDPISettings();
            }
            else if (btn == "POLLINGRESET")
            {
                ProfileData[Define.Profile][Define.POLLING] = Properties.Resources.ProfileDefault[Define.POLLING];
                ProfileData[Define.Profile][Define.RF_POLLING] = Properties.Resources.ProfileDefault[Define.RF_POLLING];
                loadPollingRateSettings();
            }
            else if (btn == "LED_RESET")
            {
                restoreLEDUISettings();
            }
            else if (btn == "ANGLERESET")
            {
                LabelSet.BackGround(ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_off.png"));
                ProfileData[Define.Profile][Define.AngleSnap] = Properties.Resources.ProfileDefault[Define.AngleSnap];
                // Setting IsChecked in code does not raise Click, so RadioButton_Click does not
                // run. That is why the image and byte are set directly above.
                ANS_OFF.IsChecked = true;
            }
            else if (btn == "LODRESET")
            {
                ProfileData[Define.Profile][Define.LiftOff_Det] = Properties.Resources.ProfileDefault[Define.LiftOff_Det];
                // As with angle snap, checking mm2 here does not raise Click. The byte comes from
                // the defaults, not from mm2's branch.
                mm2.IsChecked = true;
            }
            else if (btn == "T1_RESET" || btn == "DPISWRESET")
            {
                // Both buttons restore the whole button table, the 14 slots of 6 bytes from
                // LBTNFUNC.
                for (int index = 0; index < 14 * 6; index++)
                {
                    ProfileData[Define.Profile][Define.LBTNFUNC + index] = Properties.Resources.ProfileDefault[Define.LBTNFUNC + index];
                }

                loadButtonFunctionSettings();
            }
            else if (btn == "ProfileListClear")
            {
                // Clears the name label of the current profile. A profile number outside 0–3
                // clears no label.
                switch (Define.Profile)
                {
                    case 0: Profile0.Content = "";
                        break;
                    case 1: Profile1.Content = "";
                        break;
                    case 2: Profile2.Content = "";
                        break;
                    case 3: Profile3.Content = "";
                        break;
                }

                // The setting name is built from the profile number. For example, profile 2 uses
                // "Profile2Name", passed with an empty value.
                SetRegSetting("Profile" + Define.Profile + "Name", "");

                // The whole row is reset before SaveProfile runs, so the save sees default data.
                // The dialog is then shown, and InitProfileChange runs last.
                ResetProfileData(Define.Profile);
                SaveProfile();

                WarningDialog1Text.Text = "Profile applied";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
                InitProfileChange();
            }
        }

        /// <summary>
        /// Copies every default byte into the given profile's row. The row must be at least as long
        /// as ProfileDefault, or the indexing throws.
        /// </summary>
        private void ResetProfileData(int nProfile)
        {
            for (int i = 0; i < Properties.Resources.ProfileDefault.Length; i++)
                ProfileData[nProfile][i] = Properties.Resources.ProfileDefault[i];
        }

        /// <summary>
        /// Passes feedback to DraggableAdorner, clears the window's own cursor, and marks the event
        /// handled so it does not route further.
        /// </summary>
        private void Item_GiveFeedBack(object sender, GiveFeedbackEventArgs e)
        {
            DraggableAdorner.Drag_GiveFeedbackEvent(sender, e);
            this.Cursor = null;
            e.Handled = true;
        }

        /// <summary>
        /// A single Label is highlighted directly. For a Grid, its labels are highlighted and its
        /// buttons are shown.
        /// </summary>
        private void LKEY_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Label)
                HoverIndicatedColor(sender, true);
            else if (sender is Grid)
            {
                Grid g = (Grid)sender;

                for (int i = 0; i < g.Children.Count; i++)
                {
                    if (g.Children[i] is Label)
                    {
                        Label l = (Label)(g).Children[i];
                        HoverIndicatedColor(l, true);
                        // Stops at the first label with no border or a Transparent border, so the
                        // grid's buttons appear only when the slot shows an assigned color. Labels
                        // after that one are not highlighted.
                        if (l.BorderBrush == null || l.BorderBrush == Brushes.Transparent)
                            return;
                    }
                }

                // Makes every Button child of the grid visible.
                for (int i = 0; i < g.Children.Count; i++)
                    if (g.Children[i] is System.Windows.Controls.Button)
                        g.Children[i].Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Unlike LKEY_MouseEnter, this has no border check: every Button child is hidden and every
        /// Label child is restored.
        /// </summary>
        private void LKEY_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is Label)
                HoverIndicatedColor(sender, false);
            else if (sender is Grid)
            {
                Grid g = (Grid)sender;

                for (int i = 0; i < g.Children.Count; i++)
                {
                    if (g.Children[i] is System.Windows.Controls.Button)
                        g.Children[i].Visibility = Visibility.Hidden;
                    else if (g.Children[i] is Label)
                    {
                        Label l = (Label)(g).Children[i];
                        HoverIndicatedColor(l, false);
                    }
                }
                
            }
        }

        /// <summary>
        /// Swaps the label between the HOT_O and HOT_N images and sets the label's connector line
        /// to the matching brush, using the same name-to-line mapping as the drag handlers. Any
        /// sender that is not a Label is ignored.
        /// </summary>
        private void HoverIndicatedColor(object sender, bool isMouseOver)
        {
            if (sender is Label)
            {
                Label l = (Label)sender;
                Brush b;
                if (isMouseOver)
                {
                    LabelSet.BackGround(l, new Uri("pack://application:,,,/Resources/Share/HOT_O.png"));
                    b = LineFF0000;
                }
                else
                {
                    LabelSet.BackGround(l, new Uri("pack://application:,,,/Resources/Share/HOT_N.png"));
                    b = LineA0A0A0;
                }

                if (l.Name == "LKEY") K1L.Stroke = b;
                else if (l.Name == "RKEY") K2L.Stroke = b;
                else if (l.Name == "MKEY") K3L.Stroke = b;
                else if (l.Name == "KEY4") K5L.Stroke = b;
                else if (l.Name == "KEY5") K4L.Stroke = b;
                else if (l.Name == "ROLLR") K6L.Stroke = b;
                else if (l.Name == "KEYDPI") K7L.Stroke = b;
                else if (l.Name == "KEYAIM") K8L.Stroke = b;
                else if (l.Name == "ROLLL") K9L.Stroke = b;
                else if (l.Name == "TILTL") TLL.Stroke = b;
                else if (l.Name == "TILTR") TLR.Stroke = b;
            }
        }

        private void PPS_3_DragEnter(object sender, DragEventArgs e)
        {
            // Checking PPS_3 in code does not raise Click, so the panel switch from
            // RadioButton_Click is repeated here: all panels are hidden, then FAVORITES is shown.
            PPS_3.IsChecked = true;
            SHORTCUTS.Visibility = Visibility.Hidden;
            KEYS.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Hidden;
            CUSTOM.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The panel drop and the favorites drop both accept only Label data and pass it on to
        /// PanelDropEvent.
        /// </summary>
        private void WrapPanel_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
                PanelDropEvent(e);
        }

        private void FAVORITES_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
                PanelDropEvent(e);
        }

        private void DELETE_FAVORITE_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag names a favorite, which is stored as a .txt file and an .M file
            // under MYFAVORITES.
            string FAVORITE = Define.MYFAVORITES + ((System.Windows.Controls.Button)sender).Tag.ToString();
            try
            {
                // Both deletions share one try block, so an exception while deleting the .txt file
                // skips deleting the .M file. Errors are swallowed and the list is rebuilt either
                // way.
                if (File.Exists(FAVORITE + ".txt"))
                    File.Delete(FAVORITE + ".txt");

                if (File.Exists(FAVORITE + ".M"))
                    File.Delete(FAVORITE + ".M");
            }
            catch (Exception) { }
            GetMyFaList();
        }

        private void DELETE_MACROICON_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag names a custom macro stored as a .png file and an .M file under
            // MYCUSTOM.
            string CUSTOM = Define.MYCUSTOM + ((System.Windows.Controls.Button)sender).Tag.ToString();
            try
            {
                if (File.Exists(CUSTOM + ".png"))
                    File.Delete(CUSTOM + ".png");
            }
            catch (Exception) { }

            // A separate try block lets the .M file still be deleted when deleting the .png fails.
            try
            {
                if (File.Exists(CUSTOM + ".M"))
                    File.Delete(CUSTOM + ".M");
            }
            catch (Exception) { }

            // GetMyCUList runs after both deletion attempts, whether or not they succeeded.
            GetMyCUList();
        }

        /// <summary>
        /// The grid's second child must be a Button. The cast throws for any other layout.
        /// G_MouseLeave relies on the same layout.
        /// </summary>
        private void G_MouseEnter(object sender, MouseEventArgs e)
        {
            ((System.Windows.Controls.Button)((Grid)sender).Children[1]).Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the button that G_MouseEnter showed.
        /// </summary>
        private void G_MouseLeave(object sender, MouseEventArgs e)
        {
            ((System.Windows.Controls.Button)((Grid)sender).Children[1]).Visibility = Visibility.Hidden;
        }
    }
}
