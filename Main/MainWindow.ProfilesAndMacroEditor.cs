/*
 * Runs the main window's handlers for stored profiles, the three DPI button pickers, the confirmed
 * factory reset, the macro editor with its delay steps, the device overlays, profile import and
 * pulse LED colour entry. A profile is a pair of files under Define.MYPROFILES, "<name>.P" with
 * the profile bytes and "<name>.L" with text lines. Renaming copies both to the new name and
 * deletes the old pair. A macro is saved as "<name>.M" under Define.MYCUSTOM: one step tag per
 * line, then the name, the picture path and the PMODE flag. SyncMacroInDevice then runs for each
 * button. StringTemp carries a profile's last committed name between the focus, key and
 * mouse-leave handlers, and TimeDelayItemAddress tells the delay editor which macro step it edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Main
{
    public partial class MainWindow : Window
    {
        private void PanelDropEvent(DragEventArgs e)
        {
            if (PPS_3.IsChecked == true)
            {
                Label name = e.Data.GetData(typeof(Label)) as Label;
                ImageBrush picture = name.Background as ImageBrush;
                // A favourite is stored as "<label content>.txt" holding one line "<tag>=<image
                // URI>". This happens only while PPS_3 is checked. List labels have a colour
                // brush, so they are stored with the custom icon.
                string image = picture != null ? picture.ImageSource.ToString() : "pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png";
                File.WriteAllText(Define.MYFAVORITES + name.Content.ToString() + ".txt", name.Tag.ToString() + "=" + image);
                // Called only after the file is written, so any listing it builds from disk
                // already sees the new favourite.
                this.GetMyFaList();
            }
        }

        /// <summary>
        /// The cycle, up and down pickers are kept apart. When one takes an index another already
        /// holds, the other is set back to 0. For example, with cycle on 3, choosing 3 for up sets
        /// cycle to 0. That assignment raises cycle's own SelectionChanged, which then runs for
        /// index 0.
        /// </summary>
        private void DPICYCLE_C_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string imagepath = DPI_IndexToPicture(this.DPICYCLE_C.SelectedIndex);
            // An index with no picture returns before the checks below, so it clears only this
            // image and never resets the other pickers.
            if (string.IsNullOrEmpty(imagepath))
            {
                this.DPICYCLE.Source = null;
                return;
            }

            if (this.DPICYCLE_C.SelectedIndex == this.DPIUP_C.SelectedIndex)
            {
                this.DPIUP_C.SelectedIndex = 0;
            }
            if (this.DPIDOWN_C.SelectedIndex == this.DPICYCLE_C.SelectedIndex)
            {
                this.DPIDOWN_C.SelectedIndex = 0;
            }
            LabelSet.BackGround(this.DPICYCLE, new Uri(imagepath));
        }

        private void DPIUP_C_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as the cycle picker, seen from the up picker: a clash with down or cycle
            // sends that picker to 0.
            string imagepath = DPI_IndexToPicture(this.DPIUP_C.SelectedIndex);
            if (string.IsNullOrEmpty(imagepath))
            {
                this.DPIUP.Source = null;
                return;
            }

            if (this.DPIDOWN_C.SelectedIndex == this.DPIUP_C.SelectedIndex)
            {
                this.DPIDOWN_C.SelectedIndex = 0;
            }
            if (this.DPIUP_C.SelectedIndex == this.DPICYCLE_C.SelectedIndex)
            {
                this.DPICYCLE_C.SelectedIndex = 0;
            }
            LabelSet.BackGround(this.DPIUP, new Uri(imagepath));
        }

        private void DPIDOWN_C_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule from the down picker: a clash with up or cycle sends that picker to 0.
            string imagepath = DPI_IndexToPicture(this.DPIDOWN_C.SelectedIndex);
            if (string.IsNullOrEmpty(imagepath))
            {
                this.DPIDOWN.Source = null;
                return;
            }

            if (this.DPIDOWN_C.SelectedIndex == this.DPIUP_C.SelectedIndex)
            {
                this.DPIUP_C.SelectedIndex = 0;
            }
            if (this.DPIDOWN_C.SelectedIndex == this.DPICYCLE_C.SelectedIndex)
            {
                this.DPICYCLE_C.SelectedIndex = 0;
            }
            LabelSet.BackGround(this.DPIDOWN, new Uri(imagepath));
        }

        /// <summary>
        /// Only opens the two-button confirmation. Nothing is reset here; RESET_ALL_SETTING does
        /// the work when the user confirms from Dialog2.
        /// </summary>
        private void F_RESET(object sender, RoutedEventArgs e)
        {
            WarningDialog2Text.Text = "This will clear all profiles and reset all sensor and mouse configuration settings back to default. Do you wish to continue?";
            WarngingDialog.Visibility = Visibility.Visible;
            Dialog1.Visibility = Visibility.Collapsed;
            Dialog2.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Writes default bytes from Properties.Resources.ProfileDefault into the current profile
        /// row, ProfileData[Define.Profile], for the aim, DPI, polling, LED, angle snap, lift-off
        /// and button settings, and pushes each group to its controls. Each load call comes after
        /// its data is written, so the controls read the new values.
        /// </summary>
        private void ResetUISettings()
        {
            ProfileData[Define.Profile][Define.DPI_SNIPER_X] = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_X];
            ProfileData[Define.Profile][Define.DPI_SNIPER_Y] = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_Y];
            // The slider shows only the X value; the Y value is reset in the data but has no
            // control of its own here.
            this.AIM_Slider.Value = Properties.Resources.ProfileDefault[Define.DPI_SNIPER_X];
            // The upper bound is inclusive and goes one past DPI4, so the entry just after DPI4 is
            // reset as well.
            for (int i = Define.DPILEVEL; i <= Define.DPI4 + 1; i++)
            {
                ProfileData[Define.Profile][i] = Properties.Resources.ProfileDefault[i];
            }
            this.loadDPISettings();
            ProfileData[Define.Profile][Define.POLLING] = Properties.Resources.ProfileDefault[Define.POLLING];
            ProfileData[Define.Profile][Define.RF_POLLING] = Properties.Resources.ProfileDefault[Define.RF_POLLING];
            this.loadPollingRateSettings();

            // Row 0 takes its first four columns from the defaults, with fixed numbers in columns
            // 4 and 5. Row 1 is set entirely from fixed numbers. Columns 1 to 3 are the red, green
            // and blue that the pulse colour boxes write.
            m_LEDParms[0][0] = Properties.Resources.ProfileDefault[Define.LOGOLED];
            m_LEDParms[0][1] = Properties.Resources.ProfileDefault[Define.LED_LOGO_R];
            m_LEDParms[0][2] = Properties.Resources.ProfileDefault[Define.LED_LOGO_G];
            m_LEDParms[0][3] = Properties.Resources.ProfileDefault[Define.LED_LOGO_B];
            m_LEDParms[0][4] = 16;
            m_LEDParms[0][5] = 8;
            m_LEDParms[1][0] = 246;
            m_LEDParms[1][1] = 255;
            m_LEDParms[1][2] = 0;
            m_LEDParms[1][3] = 0;
            m_LEDParms[1][4] = 13;
            m_LEDParms[1][5] = 8;
            // Only the row of the currently selected LED is shown; the other row changes in memory
            // without any control update.
            this.showLEDControlPanel(m_LEDParms[m_nSelLed]);
            // The speed column depends on the LED. Row 0 reads column 4 and other rows read column
            // 5, so after this reset both read their value 8 in column 5 would only apply to row
            // 1, and row 0 shows 16, converted by rainbowSpeedValue_Real2Ui.
            if (m_nSelLed == 0)
            {
                this.SpeedBar.Value = this.rainbowSpeedValue_Real2Ui(this.m_LEDParms[m_nSelLed][4]);
            }
            else
            {
                this.SpeedBar.Value = this.rainbowSpeedValue_Real2Ui(this.m_LEDParms[m_nSelLed][5]);
            }
            // Brightness comes straight from the defaults; m_LEDParms holds no brightness column,
            // so nothing else changes for it here.
            this.BrightBar.Value = this.brightValue_Real2Ui(Properties.Resources.ProfileDefault[Define.LED_BRIGHT]);

            LabelSet.BackGround(this.ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_off.png"));
            ProfileData[Define.Profile][Define.AngleSnap] = Properties.Resources.ProfileDefault[Define.AngleSnap];
            // The radio buttons are checked directly, not chosen from the default bytes just
            // copied, so they show off and mm2 whatever those bytes contain.
            this.ANS_OFF.IsChecked = true;
            ProfileData[Define.Profile][Define.LiftOff_Det] = Properties.Resources.ProfileDefault[Define.LiftOff_Det];
            this.mm2.IsChecked = true;
            // Copies 14 × 6 = 84 consecutive bytes starting at LBTNFUNC, the whole block of button
            // function settings.
            for (int i = 0; i < 14 * 6; i++)
            {
                ProfileData[Define.Profile][Define.LBTNFUNC + i] = Properties.Resources.ProfileDefault[Define.LBTNFUNC + i];
            }
            this.loadButtonFunctionSettings();
        }

        /// <summary>
        /// Only profiles 0 to 3 are handled. Any other Define.Profile returns at once, with nothing
        /// cleared, saved or reloaded.
        /// </summary>
        private void ResetAllSettings()
        {
            switch (Define.Profile)
            {
                case 0:
                    this.Profile0.Content = "";
                    break;
                case 1:
                    this.Profile1.Content = "";
                    break;
                case 2:
                    this.Profile2.Content = "";
                    break;
                case 3:
                    this.Profile3.Content = "";
                    break;
                default:
                    return;
            }
            // The stored name setting is built from the number, for example "Profile2Name" for
            // profile 2, and is blanked to match the cleared button caption.
            SetRegSetting("Profile"+ Define.Profile + "Name", "");
            this.ResetProfileData(Define.Profile);

            // Fixed values put back into m_RxSpeedData before the LED reset and the save, so the
            // save writes them along with the rest.
            m_RxSpeedData[1] = 8;
            m_RxSpeedData[2] = 4;
            this.resetLEDSettings();

            // Saving comes before InitProfileChange, so the profile is set up again from the data
            // just reset.
            this.SaveProfile();
            this.InitProfileChange();
        }

        private void ProfileList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the overlay closes the list. Clicks on the inner grid are stopped by
            // Grid_MouseLeftButtonDown.
            this.ProfileList.Visibility = Visibility.Collapsed;
        }

        private void Profile_B_Click(object sender, RoutedEventArgs e)
        {
            // The profile state is refreshed before the list is shown. Focusing the first entry
            // raises ProfileButton_IsKeyboardFocusedChanged, which records its text in StringTemp.
            // This cast needs the first child of ProfileList_W to be a TextBox.
            this.InitProfileChange();
            this.ProfileList.Visibility = Visibility.Visible;
            if (this.ProfileList_W.Children.Count > 0)
            {
                ((TextBox)this.ProfileList_W.Children[0]).Focus();
            }
        }

        private void Profile_List_Close(object sender, RoutedEventArgs e)
        {
            this.ProfileList.Visibility = Visibility.Collapsed;
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the click handled stops the routed event from bubbling to ancestor elements
            // and their MouseLeftButtonDown handlers.
            e.Handled = true;
        }

        private void Profile0_Click(object sender, RoutedEventArgs e)
        {
            // The handler is shared by buttons named "Profile" plus a number. For example,
            // "Profile2" becomes "2" and then byte 2. A name whose remainder is not a number makes
            // Convert.ToByte throw.
            Define.Profile = Convert.ToByte(((RadioButton)sender).Name.Replace("Profile", ""));
            IcGM.setCurrentProfile(Define.Profile, true);
        }

        private void ProfileButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((TextBox)sender).IsReadOnly = false;
        }

        private void ProfileButton_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Gaining focus makes the box read-only and records its text as the committed name.
            // Losing focus makes it editable and puts StringTemp back, which drops any uncommitted
            // typing. A double-click is what opens it for editing while it has focus.
            TextBox tb = (TextBox)sender;
            tb.IsReadOnly = (bool)e.NewValue;
            if ((bool)e.NewValue)
            {
                StringTemp = tb.Text;
            }
            else
            {
                tb.Text = StringTemp;
            }
        }

        /// <summary>
        /// Commits a rename when the mouse leaves a box that still has keyboard focus. Empty text
        /// reverts to the last committed name.
        /// </summary>
        private void ProfileButton_MouseLeave(object sender, MouseEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.IsKeyboardFocused)
            {
                tb.IsReadOnly = true;
                tb.Select(0, 0);
                if (tb.Text.Length == 0)
                {
                    tb.Text = StringTemp;
                }
                else
                {
                    try
                    {
                        // Renames by copying the .P and .L files to the new name and then deleting
                        // the old pair. For example, Default000 renamed to Work yields Work.P and
                        // Work.L. File.Copy does not overwrite, so an existing target throws. Any
                        // failure skips the remaining steps, and StringTemp keeps the old name.
                        File.Copy(Define.MYPROFILES + StringTemp + ".P", Define.MYPROFILES + tb.Text + ".P");
                        File.Copy(Define.MYPROFILES + StringTemp + ".L", Define.MYPROFILES + tb.Text + ".L");
                        File.Delete(Define.MYPROFILES + StringTemp + ".P");
                        File.Delete(Define.MYPROFILES + StringTemp + ".L");
                        // Updating StringTemp means the later focus-loss handler restores the new
                        // name rather than the old one.
                        StringTemp = tb.Text;
                    }
                    catch (SystemException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The same commit as ProfileButton_MouseLeave, run when Return is pressed.
        /// </summary>
        private void ProfileButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                TextBox tb = (TextBox)sender;
                tb.IsReadOnly = true;
                tb.Select(0, 0);
                if (tb.Text.Length == 0)
                {
                    tb.Text = StringTemp;
                }
                else
                {
                    try
                    {
                        File.Copy(Define.MYPROFILES + StringTemp + ".P", Define.MYPROFILES + tb.Text + ".P");
                        File.Copy(Define.MYPROFILES + StringTemp + ".L", Define.MYPROFILES + tb.Text + ".L");
                        File.Delete(Define.MYPROFILES + StringTemp + ".P");
                        File.Delete(Define.MYPROFILES + StringTemp + ".L");
                        StringTemp = tb.Text;
                    }
                    catch (SystemException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Creates the first free profile named "Default" plus a three-digit number, from
        /// Default000 to Default998. If every one of them exists, nothing is written.
        /// </summary>
        private void ProfileNew_Click(object sender, RoutedEventArgs e)
        {
            string ProfileName = "Default";

            string[] myprofiles = Directory.GetFiles(Define.MYPROFILES, "*.P", SearchOption.AllDirectories);
            for (int i = 0; i<myprofiles.Length; i++)
            {
                // Names are made relative by stripping the folder prefix and every ".P". Because
                // the search covers all subdirectories, a file in a subfolder keeps its subfolder
                // path in the name.
                myprofiles[i] = myprofiles[i].Replace(Define.MYPROFILES, "").Replace(".P", "");
            }
            for (int i = 0; i < 999; i++)
            {
                // Math.Max gives one pass when there are no profiles, and then j = 0 satisfies j
                // >= -1 below, so Default000 is written at once.
                for (int j = 0; j < Math.Max(myprofiles.Length, 1); j++)
                {
                    // "{0:000}" pads to three digits, so i = 7 gives "Default007".
                    string Test = ProfileName + String.Format("{0:000}", i);
                    if(j < myprofiles.Length && myprofiles[j] == Test)
                    {
                        // The name is taken, so move on to the next number. A file is written only
                        // once j reaches the last entry without a match, or at once when there is
                        // no profile yet.
                        break;
                    }
                    // With the profiles {Default000, Default001}: i = 0 matches at j = 0. For i =
                    // 1, j = 0 does not match and is not the last entry, then j = 1 matches. For i
                    // = 2, j = 1 is reached with no match, so Default002 is written.
                    if (j >= myprofiles.Length-1)
                    {
                        File.WriteAllBytes(Define.MYPROFILES + Test + ".P", Properties.Resources.ProfileDefault);
                        // The .P file gets the default profile bytes. The .L file gets four empty
                        // lines, since the array's null entries are written as blank lines.
                        File.WriteAllLines(Define.MYPROFILES + Test + ".L", new string[4]);
                        ListingProfiles();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the editor back to a blank macro. Unchecking Recordtime raises Recordtime_Unchecked
        /// only when it was checked, which stops a recording in progress.
        /// </summary>
        private void CUC_CREATE_Click(object sender, RoutedEventArgs e)
        {
            LabelSet.BackGround(this.CUS_PIC_BG, new Uri("pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png"));
            Recordtime.IsChecked = false;
            this.MacroName.Text = "";
            this.CUS_PANEL.Children.Clear();
            this.PMODE.IsChecked = false;
            this.CUSTOM_RECORD.Visibility = Visibility.Visible;
        }

        private void CUS_PIC_DELETE_Click(object sender, RoutedEventArgs e)
        {
            // A transparent colour brush is not an ImageBrush. CUS_OK_Click then finds no image
            // and saves the macro with no picture path.
            this.CUS_PIC_BG.Background = Brushes.Transparent;
        }

        private void CUS_PIC_BG_MouseEnter(object sender, MouseEventArgs e)
        {
            CUS_PIC_DELETE.Visibility = Visibility.Visible;
            TextABOUT.Text = HID.Language.LanguageArray[1][131];
        }

        private void CUS_PIC_BG_MouseLeave(object sender, MouseEventArgs e)
        {
            CUS_PIC_DELETE.Visibility = Visibility.Collapsed;
            TextABOUT.Text = "";
        }

        private void CUC_CANCEL_Click(object sender, RoutedEventArgs e)
        {
            this.CUS_PIC_BG.Background = null;
            this.CUSTOM_RECORD.Visibility = Visibility.Collapsed;
        }

        private void mouse_CUS_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void CUS_Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Toggling IsEnabled off and back on drops keyboard focus from inside the grid, because a
        /// disabled element cannot keep it. The key is also marked handled.
        /// </summary>
        private void CUS_Grid_KeyDown(object sender, KeyEventArgs e)
        {
            CUS_Grid.IsEnabled = false;
            CUS_Grid.IsEnabled = true;
            e.Handled = true;
        }

        private void mouse_CUS_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void CUS_Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = HID.Language.LanguageArray[1][132];
            // Focus moves to mouse_CUS so keystrokes reach its KeyDown handler, which marks them
            // handled.
            mouse_CUS.Focus();
        }

        private void mouse_CUS_MouseEnter_1(object sender, MouseEventArgs e)
        {
            mouse_CUS.Focus();
            TextABOUT.Text = HID.Language.LanguageArray[1][133];
        }

        private void mouse_CUS_MouseLeave(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = "";
        }

        private void CUS_Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handling the tunnelling preview for either Windows key keeps the bubbling KeyDown
            // for it from reaching the grid's handlers.
            if (e.Key == Key.LWin || e.Key == Key.RWin)
            {
                e.Handled = true;
            }
        }

        private void CUS_PIC_BG_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string[] filenames = HID.Functions.SelectPNGFile(true);
            // An empty first entry ends here and keeps the current picture.
            if (filenames[0] == "")
            {
                return;
            }
            LabelSet.BackGround(this.CUS_PIC_BG, new Uri(filenames[0]));
        }

        /// <summary>
        /// Saves the macro. For example, three steps give a six-line file: three step tags, then
        /// the name, the picture path, and "True", "False" or an empty line for PMODE. Then the
        /// file is synced to each button.
        /// </summary>
        private void CUS_OK_Click(object sender, RoutedEventArgs e)
        {
            if(this.MacroName.Text == "")
            {
                WarningDialog1Text.Text = "Name can't set to empty.";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Collapsed;
                return;
            }
            string[] macro = new string[this.CUS_PANEL.Children.Count + 3];
            for (int i = 0; i < this.CUS_PANEL.Children.Count; i++)
            {
                // Each panel item must be a Grid whose first child is a RadioButton. Its Tag
                // string, such as "Delay,250ms" for a delay, becomes one line of the file.
                RadioButton key = (RadioButton)((Grid)this.CUS_PANEL.Children[i]).Children[0];
                macro[i] = key.Tag.ToString();
            }
            ImageBrush brush = null;
            try
            {
                // A background that is not an ImageBrush makes the cast throw, and brush stays
                // null. The null is then met inside the next try, which skips the picture step.
                brush = (ImageBrush)this.CUS_PIC_BG.Background;
            }
            catch (Exception)
            {
            }
            string path = null;
            if (brush != null)
            {
                // A picture file is stored next to the macro as "<name>.png".
                path = Define.MYCUSTOM + this.MacroName.Text + ".png";
            }
            try
            {
                // Built-in pack images are not copied; their pack URI is stored as the path
                // instead.
                if (brush.ImageSource.ToString().Contains("pack://"))
                {
                    path = brush.ImageSource.ToString();
                }
                else
                {
                    File.Copy(brush.ImageSource.ToString().Replace("file:///", ""), Define.MYCUSTOM + this.MacroName.Text + ".png");
                }
            }
            catch (Exception)
            {
            }
            macro[this.CUS_PANEL.Children.Count] = this.MacroName.Text;
            macro[this.CUS_PANEL.Children.Count + 1] = path;
            macro[this.CUS_PANEL.Children.Count + 2] = this.PMODE.IsChecked.ToString();
            // A null path is written as an empty line, so the name and PMODE lines keep their
            // positions.
            File.WriteAllLines(Define.MYCUSTOM + this.MacroName.Text + ".M", macro);
            this.CUS_PIC_BG.Background = null;
            this.GetMyCUList();
            this.CUSTOM_RECORD.Visibility = Visibility.Collapsed;

            // The same macro name is passed with each of the ten button fields, one call per
            // button.
            SyncMacroInDevice(RKEY_N, MacroName.Text);
            SyncMacroInDevice(MKEY_N, MacroName.Text);
            SyncMacroInDevice(KEY4_N, MacroName.Text);
            SyncMacroInDevice(KEY5_N, MacroName.Text);
            SyncMacroInDevice(ROLLR_N, MacroName.Text);
            SyncMacroInDevice(KEYDPI_N, MacroName.Text);
            SyncMacroInDevice(KEYAIM_N, MacroName.Text);
            SyncMacroInDevice(ROLLL_N, MacroName.Text);
            SyncMacroInDevice(TILTL_N, MacroName.Text);
            SyncMacroInDevice(TILTR_N, MacroName.Text); 
        }

        private void ClearCUS_Click(object sender, RoutedEventArgs e)
        {
            this.CUS_PANEL.Children.Clear();
        }

        private void Recordtime_Checked(object sender, RoutedEventArgs e)
        {
            // Checking starts a recording and unchecking stops it, so CUC_CREATE_Click clearing
            // the check also ends one. Each change sets the button's caption from the language
            // table.
            HID.Macro.StartRecord(0);
            Recordtime.Content = HID.Language.LanguageArray[1][135];
        }

        private void Recordtime_Unchecked(object sender, RoutedEventArgs e)
        {
            HID.Macro.StopRecord();
            Recordtime.Content = HID.Language.LanguageArray[1][136];
        }

        private void ClearCUS_MouseEnter(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = HID.Language.LanguageArray[1][125];
        }

        private void ClearCUS_MouseLeave(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = "";
        }

        private void Recordtime_MouseEnter(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = HID.Language.LanguageArray[1][126];
        }

        private void Recordtime_MouseLeave(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = "";
        }

        private void CUS_Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = "";
        }

        private void MacroName_MouseEnter(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = HID.Language.LanguageArray[1][127];
        }

        private void MacroName_MouseLeave(object sender, MouseEventArgs e)
        {
            TextABOUT.Text = "";
        }

        private void NoDevice_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The main grid is hidden while the no-device overlay shows and comes back as soon as
            // the overlay hides.
            if ((bool)e.NewValue)
            {
                Main_G.Visibility = Visibility.Collapsed;
            }
            else
            {
                Main_G.Visibility = Visibility.Visible;
            }
        }

        private void PowerOff_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                Main_G.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Unlike the no-device case, hiding the power-off overlay brings the main grid
                // back only while at least one device is connected. Otherwise it stays collapsed.
                if (m_nConnectedDevices > 0)
                {
                    Main_G.Visibility = Visibility.Visible;
                }
            }
        }

        private void EditTimeButton_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            // Maps each preset caption to milliseconds, for example "1s" to "1000". A caption not
            // listed leaves the text as it was. Setting the text raises
            // TimeEdit_TextBox_TextChanged, which moves the slider.
            if (btn.Content.ToString() == "0ms")
            {
                this.TimeEdit_TextBox.Text = "0";
            }
            if (btn.Content.ToString() == "5ms")
            {
                this.TimeEdit_TextBox.Text = "5";
            }
            if (btn.Content.ToString() == "10ms")
            {
                this.TimeEdit_TextBox.Text = "10";
            }
            if (btn.Content.ToString() == "20ms")
            {
                this.TimeEdit_TextBox.Text = "20";
            }
            if (btn.Content.ToString() == "50ms")
            {
                this.TimeEdit_TextBox.Text = "50";
            }
            if (btn.Content.ToString() == "100ms")
            {
                this.TimeEdit_TextBox.Text = "100";
            }
            if (btn.Content.ToString() == "250ms")
            {
                this.TimeEdit_TextBox.Text = "250";
            }
            if (btn.Content.ToString() == "500ms")
            {
                this.TimeEdit_TextBox.Text = "500";
            }
            if (btn.Content.ToString() == "1s")
            {
                this.TimeEdit_TextBox.Text = "1000";
            }
            if (btn.Content.ToString() == "5s")
            {
                this.TimeEdit_TextBox.Text = "5000";
            }
            if (btn.Content.ToString() == "10s")
            {
                this.TimeEdit_TextBox.Text = "10000";
            }
        }

        private void TimeDelaySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider and the text box update each other. Each handler's write triggers the
            // other only when the value really changes, so the pair settles after one round.
            this.TimeEdit_TextBox.Text = ((int)this.TimeDelaySlider.Value).ToString();
        }

        private void TimeEdit_TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Empty text becomes "0". That assignment raises this handler again before the
                // current pass goes on.
                if (TimeEdit_TextBox.Text == "")
                {
                    this.TimeEdit_TextBox.Text = "0";
                }
                // Removes everything but digits, so "12a3" becomes "123".
                this.TimeEdit_TextBox.Text = new System.Text.RegularExpressions.Regex("[^0-9]").Replace(this.TimeEdit_TextBox.Text, "");
            }
            catch (Exception)
            {
                this.TimeEdit_TextBox.Text = "0";
            }
            this.TimeDelaySlider.Value = Convert.ToInt32(this.TimeEdit_TextBox.Text);
            // The slider limits the value to its own Minimum and Maximum, so writing its value
            // back shows the limited number. For example, with a Maximum of 10000, typing 20000
            // shows 10000.
            this.TimeEdit_TextBox.Text = ((int)this.TimeDelaySlider.Value).ToString();
        }

        private void Time_APLY_Click(object sender, RoutedEventArgs e)
        {
            // TimeDelayItemAddress picks the step being edited. A delay step, whose caption
            // contains "ms", is changed in place. Any other step gets a new delay inserted at its
            // index, which places the delay before it.
            Grid itemGrid = (Grid)this.CUS_PANEL.Children[TimeDelayItemAddress];
            for (int i = 0; i < itemGrid.Children.Count; i++)
            {
                if (itemGrid.Children[i] is RadioButton)
                {
                    RadioButton btn = (RadioButton)itemGrid.Children[i];
                    if (btn.Content.ToString().Contains("ms"))
                    {
                        // The caption shows the number above "ms". The tag is the form
                        // CUS_OK_Click writes to the file, for example "Delay,250ms".
                        btn.Content = TimeEdit_TextBox.Text + "\nms";
                        btn.Tag = "Delay," + TimeEdit_TextBox.Text + "ms";
                    }
                    else
                    {
                        this.CUS_PANEL.Children.Insert(TimeDelayItemAddress, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                    }
                }
            }
            Time_EDIT_G.Visibility = Visibility.Collapsed;
        }

        private void Time_APLY_ALL_Click(object sender, RoutedEventArgs e)
        {
            //remove the time delay that already exist
            for (int i = 0; i < this.CUS_PANEL.Children.Count; i++)
            {
                Grid itemGrid = (Grid)this.CUS_PANEL.Children[i];
                for (int child = 0; child < itemGrid.Children.Count; child++)
                {
                    if (itemGrid.Children[child] is RadioButton)
                    {
                        RadioButton btn = (RadioButton)itemGrid.Children[child];
                        if (btn.Content.ToString().Contains("ms"))
                        {
                            // Stepping i back makes the loop look again at the item that slid into
                            // this index after the removal.
                            this.CUS_PANEL.Children.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            // add delay between 2 key   
            for (int i = 0; i < this.CUS_PANEL.Children.Count; ++i)
            {
                Grid grid = (Grid)this.CUS_PANEL.Children[i];
                for (int child = 0; child < grid.Children.Count; child++)
                {
                    if (grid.Children[child] is RadioButton)
                    {
                        RadioButton key = (RadioButton)grid.Children[child];
                        // This second pass puts the delay before every key step. Assuming one
                        // RadioButton per item, the keys A, B, C become delay, A, delay, B, delay,
                        // C. Each i += 1 steps past the delay just inserted so that it is not seen
                        // as a new key.
                        if (i == 0)
                        {
                            this.CUS_PANEL.Children.Insert(i, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                            i += 1;
                        }
                        else
                        {
                            Grid previousGrid = (Grid)this.CUS_PANEL.Children[i - 1];
                            for (int previousChild = 0; previousChild < previousGrid.Children.Count; previousChild++)
                            {
                                if (previousGrid.Children[previousChild] is RadioButton)
                                {
                                    if (!key.Content.ToString().Contains("ms"))
                                    {
                                        this.CUS_PANEL.Children.Insert(i, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                                        i += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Time_EDIT_G.Visibility = Visibility.Collapsed;
        }

        private void Time_CANCEL_Click(object sender, RoutedEventArgs e)
        {
            Time_EDIT_G.Visibility = Visibility.Collapsed;
        }

        private void WarningDialog1_Button(object sender, RoutedEventArgs e)
        {
            WarngingDialog.Visibility = Visibility.Collapsed;
            Dialog1.Visibility = Visibility.Collapsed;
            Dialog2.Visibility = Visibility.Collapsed;
            // The flag is cleared before ledSync runs, so one request gives one sync when the
            // dialog closes.
            if (m_bNeedLedSync)
            {
                m_bNeedLedSync = false;
                IcGM.ledSync();
            }
        }

        private void RESET_ALL_SETTING(object sender, RoutedEventArgs e)
        {
            WarngingDialog.Visibility = Visibility.Collapsed;
            Dialog2.Visibility = Visibility.Collapsed;
            // The dialog is hidden first, then the current profile is reset, saved and loaded
            // again.
            this.ResetAllSettings();
        }

        private void ImportProfile(object sender, RoutedEventArgs e)
        {
            try
            {
                var dialog = new Microsoft.Win32.OpenFileDialog();

                dialog.DereferenceLinks = true;
                // The filter lets the user pick profile files only. The matching .L file is found
                // next to the chosen one.
                dialog.Filter = "Profile File (*.p)|*.p";
                dialog.ValidateNames = true;

                if (dialog.ShowDialog().Value)
                {
                    if (dialog.FileName != "")
                    {
                        try
                        {
                            // The file keeps its name inside the profile folder. Each copy has its
                            // own try, so an existing target or a missing .L does not stop the
                            // other copy.
                            File.Copy(dialog.FileName, Define.MYPROFILES + dialog.SafeFileName);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // Dropping the last two characters, ".p" or ".P", and adding ".L"
                            // finds the sibling. For example, "D:\x\Work.p" gives "D:\x\Work.L",
                            // copied as "Work.L".
                            File.Copy(dialog.FileName.Remove(dialog.FileName.Length - 2, 2) + ".L", Define.MYPROFILES + dialog.SafeFileName.Remove(dialog.SafeFileName.Length - 2, 2) + ".L");
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
            catch (SystemException)
            {
            }
            // The list is rebuilt whether the import worked, failed or was cancelled.
            this.ListingProfiles();
        }

        private void PULSE_ColorControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the press keeps it from bubbling further, and the colour is read once at
            // the press point.
            e.Handled = true;
            updateColorControlData();
        }

        private void PULSE_ColorControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The colour is updated on every move only while the left button is held, so a drag
            // updates continuously.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //Ui Change
                updateColorControlData();
            }
        }

        private void PULSE_ColorControl_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Reads the colour once more at release so the final position is kept.
            updateColorControlData();
        }

        private void PULSE_R_TextChanged(object sender, TextChangedEventArgs e)
        {
            e.Handled = true;
            // The number passed is the channel's column in the selected LED row: 1 for red, 2 for
            // green and 3 for blue.
            updateTextColor(sender, 1);
        }

        private void PULSE_G_TextChanged(object sender, TextChangedEventArgs e)
        {
            e.Handled = true;
            updateTextColor(sender, 2);
        }

        private void PULSE_B_TextChanged(object sender, TextChangedEventArgs e)
        {
            e.Handled = true;
            updateTextColor(sender, 3);
        }

        /// <summary>
        /// Unhooks the R, G and B handlers so that filling those boxes from the hex string below
        /// does not call updateTextColor for each channel. The handlers are attached again at the
        /// end, so every path through this method must reach those lines.
        /// </summary>
        private void PULSE_RGB_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.PULSE_R.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_R_TextChanged);
            this.PULSE_G.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_G_TextChanged);
            this.PULSE_B.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_B_TextChanged);
            TextBox RGB = (TextBox)sender;
            try
            {
                if (RGB.Text == "")
                {
                    RGB.Text = "000000";
                }
                // Removes everything but hex digits, so "#FF8000" becomes "FF8000". Setting Text
                // here raises this handler again as a nested pass.
                RGB.Text = new System.Text.RegularExpressions.Regex("[^A-Fa-f0-9]").Replace(RGB.Text, "");
            }
            catch (Exception)
            {
                RGB.Text = "000000";
            }
            // Only a full six-digit code fills the boxes, so "FF8000" gives 255, 128 and 0.
            // Shorter text leaves the R, G and B boxes as they were, and those values are stored
            // below.
            if (RGB.Text.Length == 6)
            {
                this.PULSE_R.Text = Convert.ToByte(RGB.Text.Substring(0, 2), 16).ToString();
                this.PULSE_G.Text = Convert.ToByte(RGB.Text.Substring(2, 2), 16).ToString();
                this.PULSE_B.Text = Convert.ToByte(RGB.Text.Substring(4, 2), 16).ToString();
            }
            // The boxes hold decimal text. A value outside 0 to 255 or non-numeric text makes
            // Convert.ToByte throw before the handlers are attached again.
            byte nr = Convert.ToByte(this.PULSE_R.Text);
            byte ng = Convert.ToByte(this.PULSE_G.Text);
            byte nb = Convert.ToByte(this.PULSE_B.Text);
            // Columns 1 to 3 of an LED row hold red, green and blue. These are the same indices
            // that the R, G and B handlers pass to updateTextColor.
            m_LEDParms[m_nSelLed][1] = nr;
            m_LEDParms[m_nSelLed][2] = ng;
            m_LEDParms[m_nSelLed][3] = nb;
            // A nested pass has attached them already, so they are detached first to stay single.
            this.PULSE_R.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_R_TextChanged);
            this.PULSE_G.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_G_TextChanged);
            this.PULSE_B.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(PULSE_B_TextChanged);
            this.PULSE_R.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_R_TextChanged);
            this.PULSE_G.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_G_TextChanged);
            this.PULSE_B.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_B_TextChanged);
        }
    }
}
