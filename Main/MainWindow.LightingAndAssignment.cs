/*
 * Handles the LED and button-assignment parts of the main window. The LED side keeps the row
 * m_LEDParms[m_nSelLed] in step with the color text boxes and the effect combo box. Choosing a row
 * (1 or 0) rebuilds the effect list, and the selected list position picks a mode code that goes
 * into the low four bits of byte 0. The macro side reads a macro's text file and packs it into a
 * 2048-byte block holding a header, the name and at most 2000 code bytes, then sends it with
 * IcGM.writeMacro to slot 14 * Define.Profile plus the button number. Button assignment sets the
 * chosen function's label and writes its kind and value bytes into ProfileData for the current
 * profile.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Main
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Updates the color control data.
        /// </summary>
        private void updateColorControlData()
        {
            // Detaches the four text handlers before filling the boxes, so these assignments do
            // not run them and feed the written text back. They are attached again only at the
            // end, after m_LEDParms has been updated.
            PULSE_R.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.PULSE_R_TextChanged);
            PULSE_G.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.PULSE_G_TextChanged);
            PULSE_B.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.PULSE_B_TextChanged);
            PULSE_RGB.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(this.PULSE_RGB_TextChanged);

            PULSE_R.Text = this.PULSE_ColorControl.Red.ToString();
            PULSE_G.Text = this.PULSE_ColorControl.Green.ToString();
            PULSE_B.Text = this.PULSE_ColorControl.Blue.ToString();
            // Each channel becomes two uppercase hex digits, e.g. Red 255, Green 128, Blue 0 gives
            // "FF8000".
            PULSE_RGB.Text = string.Format("{0:X2}", this.PULSE_ColorControl.Red) + string.Format("{0:X2}", this.PULSE_ColorControl.Green) + string.Format("{0:X2}", this.PULSE_ColorControl.Blue);

            // Bytes 1, 2 and 3 of the selected row hold red, green and blue. Byte 0 holds the
            // effect mode (see LEDEFFECT_SelectionChanged), and bytes 4 and 5 feed the speed bar.
            this.m_LEDParms[m_nSelLed][1] = this.PULSE_ColorControl.Red;
            this.m_LEDParms[m_nSelLed][2] = this.PULSE_ColorControl.Green;
            this.m_LEDParms[m_nSelLed][3] = this.PULSE_ColorControl.Blue;

            PULSE_R.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.PULSE_R_TextChanged);
            PULSE_G.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.PULSE_G_TextChanged);
            PULSE_B.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.PULSE_B_TextChanged);
            PULSE_RGB.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.PULSE_RGB_TextChanged);
        }

        /// <summary>
        /// 更新颜色文字.
        /// </summary>
        private void updateTextColor(object sender, ushort colorPos)
        {
            // The cast happens before the try block, so a sender that is not a TextBox throws
            // here. colorPos is the index in the selected row that receives the value.
            TextBox textBox = (TextBox)sender;

            try
            {
                // Keeps digits only. If nothing is left, or the number is above 255, the box
                // shows "0" and returns before m_LEDParms is written.
                textBox.Text = new System.Text.RegularExpressions.Regex("[^0-9]").Replace(textBox.Text, "");
                if (textBox.Text == "")
                {
                    textBox.Text = "0";
                    return;
                }
                // Example: typing "2x5" is filtered to "25", and 25 is stored at colorPos.
                this.m_LEDParms[m_nSelLed][colorPos] = Convert.ToByte(textBox.Text);
            }
            catch (Exception)
            {
                textBox.Text = "0";
                return;
            }
        }

        /// <summary>
        /// LED控制区按钮按下.
        /// </summary>
        private void LEDPAD_Clicked(object sender, RoutedEventArgs e)
        {
            // m_nSelLed is set first because rebuildLEDControlMethod and the effect handler both
            // branch on it. Row 1 gets the four-entry effect list.
            this.m_nSelLed = 1;
            rebuildLEDControlMethod();
            showLEDControlPanel(this.m_LEDParms[this.m_nSelLed]);
        }

        /// <summary>
        /// LED控制区按鍮按下.
        /// </summary>
        private void LEDMOUSE_Clicked(object sender, RoutedEventArgs e)
        {
            // Row 0 gets the five-entry effect list. The order of steps is the same as in
            // LEDPAD_Clicked, and for the same reason.
            this.m_nSelLed = 0;
            rebuildLEDControlMethod();
            showLEDControlPanel(this.m_LEDParms[this.m_nSelLed]);
        }

        /// <summary>
        /// Smaller the string.
        /// </summary>
        internal static string SmallerString(string Data, int SmallerLength = 28)
        {
            // Shortens by UTF-16 byte count, not by characters: Encoding.Unicode uses two bytes
            // per code unit, so the default 28 keeps 14 units. Example: a 20-character name is 40
            // bytes, loses its last 6 characters, and comes back as 14 characters plus "...". A
            // string already within the limit, including an empty one, is returned as is.
            string FileName = string.Empty;
            byte[] fn = System.Text.Encoding.Unicode.GetBytes(Data);
            if (fn.Length > SmallerLength)
            {
                while (fn.Length > SmallerLength)
                {
                    // Drops one character per pass and re-encodes, so the loop stops at the first
                    // length whose byte count is at or below the limit.
                    Data = Data.Remove(Data.Length - 1);
                    fn = System.Text.Encoding.Unicode.GetBytes(Data);
                }
                FileName = Data + "...";
            }
            else
            {
                FileName = Data;
            }
            return FileName;
        }

        /// <summary>
        /// Prepares the UI combo box item.
        /// </summary>
        public System.Windows.Controls.ComboBoxItem prepareUIComboBoxItem(string name)
        {
            // DataContext and ToolTip keep the full name, while Content is cut to 40 bytes: 20
            // UTF-16 units, plus "..." for longer names. The untruncated name therefore stays
            // available through DataContext.
            System.Windows.Controls.ComboBoxItem tmpComboBox = new System.Windows.Controls.ComboBoxItem();

            tmpComboBox.DataContext = name;
            tmpComboBox.Content = MainWindow.SmallerString(name, 40);
            tmpComboBox.ToolTip = name;

            return tmpComboBox;
        }

        /// <summary>
        /// 重制LED控制区项目(有LED/无LED).
        /// </summary>
        private void rebuildLEDControlMethod()
        {
            // The position of each entry matters, because LEDEFFECT_SelectionChanged maps
            // SelectedIndex to a mode code separately for each row. This list and that mapping
            // must change together.
            if (this.m_nSelLed == 1)
            {//键盘
                this.LEDEFFECT.Items.Clear();
                this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][43]));//Off
                this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][44]));//Constantly On
                this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][159]));//Pulse
                this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][160]));//Rolling Rainbow
                return;
            }

            // For row 0, the entry from LanguageArray[1][46] sits at index 2, which moves Pulse
            // and Rolling Rainbow to indexes 3 and 4.
            this.LEDEFFECT.Items.Clear();
            this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][43]));//Off
            this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][44]));//Constantly On
            this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][46]));
            this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][159]));//Pulse
            this.LEDEFFECT.Items.Add(this.prepareUIComboBoxItem(HID.Language.LanguageArray[1][160]));//Rolling Rainbow
        }

        /// <summary>
        /// Handles the SelectionChanged event of the LEDEFFECT control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void LEDEFFECT_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Mode codes written below: row 1 indexes 0 to 3 give 1, 2, 4 and 6, and row 0 indexes
            // 0 to 4 give 1, 2, 3, 4 and 6. Any other index, such as -1 with no selection, returns
            // without touching m_LEDParms.
            byte ledMode = 0;

            if (this.m_nSelLed == 1)
            {//鍵盤
                if (this.LEDEFFECT.SelectedIndex == 0)
                {
                    // Index 0 hides the speed control and does not refresh SpeedBar, while
                    // brightness and the color panel stay visible.
                    this.Speed.Visibility = Visibility.Hidden;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Visible;
                    ledMode = 1;
                }
                else if (this.LEDEFFECT.SelectedIndex == 1)//Constantly On
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Visible;
                    ledMode = 2;
                    // The speed bar is loaded from byte 4 of the row through speedValue_Real2Ui,
                    // so it shows the stored value rather than the last one on screen.
                    this.SpeedBar.Value = speedValue_Real2Ui(this.m_LEDParms[1][4]);
                }
                else if (this.LEDEFFECT.SelectedIndex == 2)//呼吸
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    // The color panel is hidden for this mode and for the rainbow mode.
                    this.LEDPANEL.Visibility = Visibility.Hidden;
                    ledMode = 4;
                    this.SpeedBar.Value = speedValue_Real2Ui(this.m_LEDParms[1][4]);
                }
                else if (this.LEDEFFECT.SelectedIndex == 3)//鍵盤七彩回圈
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Hidden;
                    ledMode = 6;
                    // The rainbow mode keeps its own speed in byte 5 and converts it with
                    // rainbowSpeedValue_Real2Ui, so switching modes shows each mode's stored
                    // speed.
                    this.SpeedBar.Value = rainbowSpeedValue_Real2Ui(this.m_LEDParms[1][5]);
                }
                else
                {
                    return;
                }
            }
            else//滑鼠
            {
                if (this.LEDEFFECT.SelectedIndex == 0)
                {
                    this.Speed.Visibility = Visibility.Hidden;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Visible;
                    ledMode = 1;
                }
                else if (this.LEDEFFECT.SelectedIndex == 1)//Constantly On
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Visible;
                    ledMode = 2;
                    this.SpeedBar.Value = speedValue_Real2Ui(this.m_LEDParms[0][4]);
                }
                else if (this.LEDEFFECT.SelectedIndex == 2)//電池顯示
                {
                    // In row 0, index 2 hides the speed control but still loads SpeedBar from byte
                    // 4.
                    this.Speed.Visibility = Visibility.Hidden;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Visible;
                    ledMode = 3;
                    this.SpeedBar.Value = speedValue_Real2Ui(this.m_LEDParms[0][4]);
                }
                else if (this.LEDEFFECT.SelectedIndex == 3)//呼吸
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Hidden;
                    ledMode = 4;
                    this.SpeedBar.Value = speedValue_Real2Ui(this.m_LEDParms[0][4]);
                }
                else if (this.LEDEFFECT.SelectedIndex == 4)//鍵盤七彩回圈
                {
                    this.Speed.Visibility = Visibility.Visible;
                    this.Bright.Visibility = Visibility.Visible;
                    this.LEDPANEL.Visibility = Visibility.Hidden;
                    ledMode = 6;
                    this.SpeedBar.Value = rainbowSpeedValue_Real2Ui(this.m_LEDParms[0][5]);
                }
                else
                {
                    return;
                }
            }

            // Only the low four bits carry the mode, and the high four bits of byte 0 are kept.
            // Example: byte 0 = 0x31 with mode 4 gives (0x31 & 0xF0) | 4 = 0x34.
            this.m_LEDParms[m_nSelLed][0] = (byte)((this.m_LEDParms[m_nSelLed][0] & 0xF0) | ledMode);
        }

        /// <summary>
        /// Syncs the macro in device.
        /// </summary>
        private void SyncMacroInDevice(System.Windows.Controls.Label Key, string MacroName)
        {
            // Only a button label that currently shows this macro's name is re-sent; for any other
            // label the call does nothing.
            if (Key.Content.ToString() != MacroName)
            {
                return;
            }

            // Each profile spans 14 button slots. Example: profile 2, KEY4_N (slot 3) gives 14*2+3 = 31.
            int recIndex = (14 * Define.Profile) + buttonNo_Ui2Real(Key.Name.Replace("_N", ""));
            // The block is rebuilt from the macro's file on every call, so the device gets the
            // file's current contents.
            byte[] writeBuf = this.translatingMacroFileToBlock(MacroName);
            IcGM.writeMacro(recIndex, writeBuf, 0, null);

            return;
        }

        /// <summary>
        /// Translatings the macro file to block.
        /// </summary>
        private byte[] translatingMacroFileToBlock(string MacroName)
        {
            // Block layout: bytes 0 to 2 are a fixed header, bytes 3 and 4 hold the code length
            // low byte first, byte 5 the name byte count, bytes 6 to 25 the name, and code starts
            // at byte 48. The size 2048 equals 48 plus the 2000-byte code cap, so code writes stay
            // inside the array.
            byte[] outputBlock = new byte[2048];
            for (int i = 0; outputBlock.Length > i; i++)
            {
                outputBlock[i] = 0;
            }

            // Nothing here catches a failure of ReadAllLines on the path built from
            // Define.MYCUSTOM, so such an exception reaches the caller before any block is sent.
            string[] MacroFile = System.IO.File.ReadAllLines(Define.MYCUSTOM + MacroName + ".M");
            outputBlock[0] = 1;
            outputBlock[1] = 1;
            outputBlock[2] = 0;

            byte[] nTmpBytes = new byte[20];
            // The name passes through a 20-byte buffer, so bytes 6 to 25 get the name's bytes
            // followed by zeros. Example: "AB" gives 4 name bytes and 16 zeros.
            byte[] nNameBytes = System.Text.Encoding.Unicode.GetBytes(MacroName);
            for (int i = 0; nNameBytes.Length > i; i++)
            {
                nTmpBytes[i] = nNameBytes[i];
            }
         
            for (int i = 0; nTmpBytes.Length > i; i++)
            {
                outputBlock[6 + i] = nTmpBytes[i];//macro name只取前20碼(修改name时会check)
            }

            // Byte 5 holds the name's full byte count, which assignToMacroFunction uses to decide
            // how many name bytes to copy.
            outputBlock[5] = (byte)nNameBytes.Length;
          
            ushort wRealCodeLen = 0;
            int nLength = 48;
            // The last three lines of the file are left out of the action loop. With fewer than
            // three lines the count is zero or negative, and no code is written.
            int macroFileLineCount = MacroFile.Length - 3;//所有动作,各1或2个
            for (int i = 0; i < macroFileLineCount; i++)
            {
                // A Delay line carries its duration in the second field; a key line supplies
                // fields 0 to 3, which are read below.
                string[] actionCodeArray = MacroFile[i].Split(',');

                // The comma key is saved as ",,Key down,33,188", which splits into five fields. The
                // lines below rebuild the 4-field layout: Button ",", Action, Kcode, VisualKcode.
                if (actionCodeArray.Length == 5)//出现5个表示含有大小写切换码且当前动作是组合码,消除大小写后与4个组合一致
                {
                    actionCodeArray[0] = ",";
                    actionCodeArray[1] = actionCodeArray[2];
                    actionCodeArray[2] = actionCodeArray[3];
                    actionCodeArray[3] = actionCodeArray[4];
                }
                if (actionCodeArray[0] == "Delay")
                {
                    // A delay that would pass the 2000 code bytes is left out.
                    if (wRealCodeLen > 1997)
                    {
                        break;
                    }
                    // A delay is opcode 1 followed by the milliseconds as two little-endian bytes,
                    // keeping only the low 16 bits. Example: "Delay,300ms" gives 1, 0x2C, 0x01 and
                    // adds 3 to the code length.
                    int delayms = Convert.ToInt32(actionCodeArray[1].Replace("ms", ""));
                    outputBlock[nLength++] = 1;
                    outputBlock[nLength++] = (byte)(delayms & 0xFF);
                    outputBlock[nLength++] = (byte)((delayms >> 8) & 0xFF);
                    wRealCodeLen += 3;

                }
                else if (Convert.ToInt32(actionCodeArray[3]) < 300)
                {
                    //[0]Mode,[1]",",[2]ValueString,[3]ValueInt,[4]0x
                    outputBlock[nLength++] = HID.Macro.GetKeyScanCode(actionCodeArray[0], actionCodeArray[1], Convert.ToInt32(actionCodeArray[2], 16));
                    wRealCodeLen += 1;

                }
                else //[0]Mode,[1]",",[2]ValueString,[3]ValueInt,[4]0x
                {
                    outputBlock[nLength++] = HID.Macro.GetKeyScanCode(actionCodeArray[0], actionCodeArray[1], Convert.ToInt32(actionCodeArray[2], 16));
                    wRealCodeLen += 1;
                }

                // Checked after every action, so the code stops at exactly 2000 bytes and the
                // remaining lines are dropped.
                if (wRealCodeLen >= 2000)//Macro最大2000bytes
                {
                    break;
                }
            }

            // The final code length goes into bytes 3 and 4, low byte first. Example: 1234
            // (0x04D2) is stored as 0xD2, 0x04.
            outputBlock[3 + 0] = (byte)(wRealCodeLen & 0xFF);
            outputBlock[3 + 1] = (byte)((wRealCodeLen >> 8) & 0xFF);

            return (outputBlock);
        }

        /// <summary>
        /// 指定macro function给各个使用macro的function.
        /// </summary>
        private bool assignToMacroFunction(Label B, int nButtonPos, string Name)
        {
            // A label whose Tag is not "Macro" returns false with nothing changed.
            if (B.Tag.ToString() != "Macro")
            {
                return false;
            }

            // The *_N label that matches Name shows the macro name from B.Content. An unknown Name
            // changes no label, but the macro is still built and written below.
            if (Name == "LKEY")
            {
                this.LKEY_N.Content = B.Content;
            }
            else if (Name == "RKEY")
            {
                this.RKEY_N.Content = B.Content;
            }
            else if (Name == "MKEY")
            {
                this.MKEY_N.Content = B.Content;
            }
            else if (Name == "KEY4")
            {
                this.KEY4_N.Content = B.Content;
            }
            else if (Name == "KEY5")
            {
                this.KEY5_N.Content = B.Content;
            }
            else if (Name == "ROLLR")
            {
                this.ROLLR_N.Content = B.Content;
            }
            else if (Name == "KEYDPI")
            {
                this.KEYDPI_N.Content = B.Content;
            }
            else if (Name == "KEYAIM")
            {
                this.KEYAIM_N.Content = B.Content;
            }
            else if (Name == "ROLLL")
            {
                this.ROLLL_N.Content = B.Content;
            }
            else if (Name == "TILTL")
            {
                this.TILTL_N.Content = B.Content;
            }
            else if (Name == "TILTR")
            {
                this.TILTR_N.Content = B.Content;
            }

            // The macro file is named by the label's content. The block goes to device slot 14 *
            // Define.Profile + nButtonPos, the same per-profile spacing that SyncMacroInDevice
            // uses.
            byte[] wBuf = this.translatingMacroFileToBlock(B.Content.ToString());
            IcGM.writeMacro((14 * Define.Profile) + nButtonPos, wBuf, 0, null);

            // Each button's record is 6 bytes wide, starting at Define.LBTNFUNC, and kind 6 marks
            // it as a macro. Example: nButtonPos 3 writes 6 at LBTNFUNC + 18.
            int offset = Define.LBTNFUNC + (nButtonPos * 6);
            this.ProfileData[Define.Profile][offset] = 6;
            // The button's MacroNameData gets 42 bytes: the first wBuf[5] name bytes from the
            // block, then zeros.
            for (int i = 0; i < 42; i++)
            {//macroname
                if (i < wBuf[5])
                {
                    this.MacroNameData[nButtonPos][i] = wBuf[6 + i];
                }
                else
                {
                    this.MacroNameData[nButtonPos][i] = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// 仅单击可指定的按键.
        /// </summary>
        private bool isAOnlyLClickFunction(Label NewFunction, string TargetName)
        {
            // Returns true when the assignment is refused: the target shows "Left Click" and
            // CheckLeftButton returns 1 or less. In that case only the target's line stroke is
            // reset to LineA0A0A0, and the label keeps "Left Click". Otherwise the label takes
            // NewFunction.Tag, and false is returned.
            if (TargetName == "LKEY")
            {
                if (this.LKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K1L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.LKEY_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "RKEY")
            {
                if (this.RKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K2L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.RKEY_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "MKEY")
            {
                if (this.MKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K3L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.MKEY_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "KEY4")
            {
                if (this.KEY4_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K5L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.KEY4_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "KEY5")
            {
                if (this.KEY5_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K4L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.KEY5_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "ROLLR")
            {
                if (this.ROLLR_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K6L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.ROLLR_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "KEYDPI")
            {
                if (this.KEYDPI_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K7L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.KEYDPI_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "KEYAIM")
            {
                if (this.KEYAIM_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K8L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.KEYAIM_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "ROLLL")
            {
                if (this.ROLLL_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    K9L.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.ROLLL_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "TILTR")
            {
                if (this.TILTR_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    TLR.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.TILTR_N.Content = NewFunction.Tag;
            }
            else if (TargetName == "TILTL")
            {
                if (this.TILTL_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1) //原来功能是左键且左键只有1个，不能设别的
                {
                    TLL.Stroke = this.LineA0A0A0;
                    return true;
                }
                this.TILTL_N.Content = NewFunction.Tag;
            }
            // An unrecognised TargetName also ends here, returning false with no label changed.
            return false;
        }

        /// <summary>
        /// 指定mouse function给各个使用mouse的function.
        /// </summary>
        private bool assignToMouseFunction(string functionName, int offset)
        {
            // Writes the kind byte at offset and, for some kinds, a value at offset + 1, in the
            // current profile. Kind 1 is a button whose value is a single bit: left 1, right 2,
            // scroll click 4, backward 8, forward 16.
            if (functionName == "Scroll Click")
            {
                this.ProfileData[Define.Profile][offset] = 1;
                this.ProfileData[Define.Profile][offset + 1] = 4;
            }
            else if (functionName == "Left Click")
            {
                this.ProfileData[Define.Profile][offset] = 1;
                this.ProfileData[Define.Profile][offset + 1] = 1;
            }
            else if (functionName == "Right Click")
            {
                this.ProfileData[Define.Profile][offset] = 1;
                this.ProfileData[Define.Profile][offset + 1] = 2;
            }
            else if (functionName == "Backward")
            {
                this.ProfileData[Define.Profile][offset] = 1;
                this.ProfileData[Define.Profile][offset + 1] = 8;
            }
            else if (functionName == "Forward")
            {
                this.ProfileData[Define.Profile][offset] = 1;
                this.ProfileData[Define.Profile][offset + 1] = 16;
            }
            else if (functionName == "Scroll Up")
            {
                // Kind 0 is scrolling, with value 0 for up and 1 for down.
                this.ProfileData[Define.Profile][offset] = 0;
                this.ProfileData[Define.Profile][offset + 1] = 0;
            }
            else if (functionName == "Scroll Down")
            {
                this.ProfileData[Define.Profile][offset] = 0;
                this.ProfileData[Define.Profile][offset + 1] = 1;
            }
            else if (functionName == "Tilt Left")
            {
                // Tilt and DPI kinds write only the byte at offset; the byte at offset + 1 keeps
                // whatever it held before.
                this.ProfileData[Define.Profile][offset] = 7;
            }
            else if (functionName == "Tilt Right")
            {
                this.ProfileData[Define.Profile][offset] = 8;
            }
            else if (functionName == "DPI UP")
            {
                // The DPI hotkeys are kinds 9, 10 and 11 alone, as SetButtonFunction writes them.
                this.ProfileData[Define.Profile][offset] = 9;
            }
            else if (functionName == "DPI DOWN")
            {
                this.ProfileData[Define.Profile][offset] = 10;
            }
            else if (functionName == "DPI CYCLE")
            {
                this.ProfileData[Define.Profile][offset] = 11;
            }
            else
            {
                // An unknown name returns false and leaves ProfileData unchanged.
                return false;
            }
            return true;
        }
    }
}
