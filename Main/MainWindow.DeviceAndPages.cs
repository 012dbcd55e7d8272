/*
 * Runs the main window's device life cycle and page navigation. A recurring tick counts connected
 * devices and chooses the no-device, power-on or loading screen. It may run the firmware updater
 * once, then starts a background read of the current profile, the LED values and the macro names.
 * On completion the LED preview animation starts, and the window is marked ready so later ticks
 * skip the reload. Button, tab and menu handlers edit the shared ProfileData buffer for
 * Define.Profile, apply it through SaveProfile, and switch which settings page and background are
 * visible.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Threading;
using System.ComponentModel;
using Microsoft.Win32;
using HID;
using System.Linq;


namespace Main
{
    partial class MainWindow
    {
        #region Anime
        /// <summary>
        /// Runs on every LightAnime tick to preview the logo LED mode in LightArea. LightCount
        /// ramps from 0 up to 31 and back down to 0, with LightRes holding the direction. Modes 2
        /// and 3 scale the red channel by that count.
        /// </summary>
        private void LightAnime_Tick(object sender, EventArgs e)
        {
            // The mode byte comes from the current profile. Any value outside 1 to 4 leaves the
            // previous colour in place while the counter keeps moving.
            switch (ProfileData[Define.Profile][Define.LOGOLED])
            {
                case 1:
                    // Steady red whose level depends only on brightness, e.g. brightness 2 gives
                    // 126.
                    LightColor.Color = Color.FromRgb((byte)(63 * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    break;
                case 2:
                    // Breathing: red follows the ramp, e.g. count 15 at brightness 1 gives 30. The
                    // result is cast to byte, so large products wrap.
                    LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    break;
                case 3:
                    // Reactive mode: any pressed mouse button restarts the glow at count 30 and
                    // restores the speed-based interval.
                    if (Mouse.LeftButton == MouseButtonState.Pressed || Mouse.RightButton == MouseButtonState.Pressed ||
                       Mouse.MiddleButton == MouseButtonState.Pressed || Mouse.XButton1 == MouseButtonState.Pressed ||
                       Mouse.XButton2 == MouseButtonState.Pressed)
                    {
                        // Same interval formula ReadProgressComplete uses: 8 ms per speed step
                        // plus 8, e.g. SpeedBar 4 gives 40 ms.
                        LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(8 * (SpeedBar.Value + 1)));
                        // From 30 the counter still rises to 31, flips LightRes and then fades
                        // down to 0.
                        LightCount = 30;
                        LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    }
                    else if (LightCount != 0)
                    {
                        LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    }
                    else if (LightCount == 0)
                    {
                        // At zero the method returns before the counter update, so the area stays
                        // dark and is polled every millisecond until the next press.
                        LightAnime.Interval = new TimeSpan(0, 0, 0, 0, 1);
                        LightColor.Color = Color.FromRgb(0, 0, 0);
                        LightArea.Background = LightColor;
                        return;
                    }
                    break;
                case 4:
                    // Blink: red for the half of the ramp above 15, black for the rest.
                    if (LightCount > 15)
                    {
                        LightColor.Color = Color.FromRgb(255, 0, 0);
                    }
                    else
                    {
                        LightColor.Color = Color.FromRgb(0, 0, 0);
                    }
                    break;
            }
            LightArea.Background = LightColor;

            // The direction flips only after the counter has reached 31, so the peak value is
            // shown once before the fall.
            if (LightCount > 30)
            {
                LightRes = true;
            }

            if (LightCount == 0)
            {
                LightRes = false;
            }

            if (LightRes)
            {
                LightCount--;
            }
            else
            {
                LightCount++;
            }

        }
        #endregion

        #region Device&Initialization
        /// <summary>
        /// Device poll. It stops its own timer first, and only the power-off and firmware branches
        /// start it again here.
        /// </summary>
        private void StartListDevice_Tick(object sender, EventArgs e)
        {
            StartListDevice.Stop();
            // The interval is reset to the default period each tick. The power-off branch below
            // overrides it to 5 seconds.
            StartListDevice.Interval = new TimeSpan(0, 0, 0, Define.TM_DF_Systick);

            int numOfConnectedDevices = IcGM.scaningConnectedDevices();
            // Returns early only when the count is unchanged and negative. Any other result is
            // stored and rechecked.
            if ((numOfConnectedDevices == m_nConnectedDevices) && (m_nConnectedDevices < 0))
            {
                return;
            }
            m_nConnectedDevices = numOfConnectedDevices;

            // No device, or neither activation call succeeded: reset the data, stop the loading
            // animation, show the no-device panel and clear both device flags so the next device
            // gets a full reload.
            if ((m_nConnectedDevices == 0) || ((IcGM.activatingAIR() == false) && (IcGM.activatingAIRWireless() == false)))
            {
                InitData();
                MainAnime.Stop();
                AnimeArea.Opacity = 0;
                AnimeCount = 0;
                Main.Opacity = 100;
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background.png"));

                Main.Visibility = Visibility.Visible;
                Anime.Visibility = Visibility.Hidden;
                NoDevice.Visibility = Visibility.Visible;
                PowerOnDevice.Visibility = Visibility.Hidden;
                m_bIsDeviceReady = false;
                m_bIsDevicePlugged = false;
                return;
            }

            // The updater is looked up beside the working directory, not the executable.
            string filePath = System.Environment.CurrentDirectory + "\\UpdateFirmware.exe";
            // m_bIsFirmwareUpdated stops the updater from being run again until
            // ReadProgressComplete clears it after a successful load.
            if (m_bIsFirmwareUpdated == false && IcGM.isNewerFirmwareVersionExist() == true && File.Exists(filePath) == true)
            {
                StartListDevice.Stop();
                m_bIsFirmwareUpdating = true;
                Functions.CallUpdateFirmwareEXE();
                m_bIsFirmwareUpdating = false;
                // The call runs on the timer's thread, so this pause and the updater call both
                // hold up this tick.
                Thread.Sleep(500);
                StartListDevice.Start();
                m_bIsFirmwareUpdated = true;
            }

            // Device present but powered off: show the power-on hint and poll again in 5 seconds.
            // m_bIsDeviceReady is not cleared here.
            if (IcGM.isMouseDevicePowerOn(-1) == false)
            {
                InitData();
                MainAnime.Stop();
                AnimeArea.Opacity = 0;
                AnimeCount = 0;
                Main.Opacity = 100;
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background.png"));
                Main.Visibility = Visibility.Visible;
                Anime.Visibility = Visibility.Hidden;
                NoDevice.Visibility = Visibility.Hidden;
                PowerOnDevice.Visibility = Visibility.Visible;
                StartListDevice.Interval = new TimeSpan(0, 0, 0, 5);
                StartListDevice.Start();
                return;
            }

            // Load only once per connection. ReadProgressComplete sets m_bIsDeviceReady, so later
            // ticks fall through without rereading.
            if (m_bIsDeviceReady == false)
            {
                Main.Visibility = Visibility.Visible;
                Anime.Visibility = Visibility.Visible;
                NoDevice.Visibility = Visibility.Hidden;
                PowerOnDevice.Visibility = Visibility.Hidden;
                ReadData = null;
                // A new worker is built for each load, so handlers are never attached twice to the
                // same instance.
                ReadData = new BackgroundWorker();
                ReadData.WorkerReportsProgress = true;
                ReadData.WorkerSupportsCancellation = true;
                ReadData.DoWork += new DoWorkEventHandler(ReadDataProgress);
                ReadData.ProgressChanged += new ProgressChangedEventHandler(ReadProgressChanged);
                ReadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadProgressComplete);
                // ReadDataProgress runs off the UI thread. The UI is hidden (opacity 0) behind the
                // loading animation until ReadProgressComplete shows it.
                ReadData.RunWorkerAsync();
                AnimeCount = 0;
                Main.Opacity = 0;
                // The background during loading matches the page the user was on, using the same
                // images as the tab and sub-page handlers.
                if (T_2.IsChecked == true && (PS_1.Visibility == Visibility.Visible || PS_3.Visibility == Visibility.Visible))
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background3.png"));
                }
                else if (T_4.IsChecked == true)
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background2.png"));
                }
                else
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                }
                AnimeArea.Opacity = 0;
                Anime.Visibility = Visibility.Visible;
                MainAnime.Start();
            }
        }

        private static bool IsWindows10()
        {
            // Reads the OS product name from the registry and reports whether it starts with
            // "Windows 10".
            string ProductName = (string) Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("ProductName");

            return ProductName.StartsWith("Windows 10");
        }

        /// <summary>
        /// Worker body. It fills ProfileData, m_LEDParms, the pad buffers and MacroNameData from
        /// the device, and touches no controls.
        /// </summary>
        private void ReadDataProgress(object sender, DoWorkEventArgs e)
        {
            // Only profiles 0 to 3 exist. A larger value is replaced by 0, both locally and on the
            // device.
            Define.Profile = (byte) IcGM.getCurrentProfile();
            if (Define.Profile > 3)
            {
                Define.Profile = 0;
                IcGM.setCurrentProfile(0, false);
            }

            // Only the active profile is read from the device. The other three slots are reset to
            // defaults.
            for (int i = 0; i < 4; i++)
            {
                if (i == Define.Profile)
                {
                    IcGM.readProfile(i, ProfileData[i], Define.ProfileLength, null);
                }
                else
                {
                    ResetProfileData(i);
                }
            }

            // Row 0 of m_LEDParms mirrors the mouse LED bytes in the order mode, R, G, B, speed,
            // step. SaveProfile copies them back in the same order.
            m_LEDParms[0][0] = ProfileData[Define.Profile][Define.LOGOLED];
            m_LEDParms[0][1] = ProfileData[Define.Profile][Define.LED_LOGO_R];
            m_LEDParms[0][2] = ProfileData[Define.Profile][Define.LED_LOGO_G];
            m_LEDParms[0][3] = ProfileData[Define.Profile][Define.LED_LOGO_B];
            m_LEDParms[0][4] = ProfileData[Define.Profile][Define.LED_SPEED];
            m_LEDParms[0][5] = ProfileData[Define.Profile][Define.LED_RAINBOWSTEP];

            // Row 1 is filled only when the connected device type is the pad. Otherwise it keeps
            // its earlier values.
            m_bIsRxConnected = IcGM.getConnectedDeviceType(-1) == IcGM.C_DEVICE_PAD;
            if (m_bIsRxConnected == true)
            {
                IcGM.readRxMemoryDWord(0, m_RxData);
                // The pad's speed word lives at memory address 48. Its elements 0 and 3 map to LED
                // slots 4 and 5, matching saveRxSettings.
                IcGM.readRxMemoryDWord(48, m_RxSpeedData);
                m_LEDParms[1][0] = m_RxData[0];
                m_LEDParms[1][1] = m_RxData[1];
                m_LEDParms[1][2] = m_RxData[2];
                m_LEDParms[1][3] = m_RxData[3];
                m_LEDParms[1][4] = m_RxSpeedData[0];
                m_LEDParms[1][5] = m_RxSpeedData[3];
            }
            m_nSelLed = 0;


            // Button records start at LBTNFUNC and take 6 bytes each, the first byte being the
            // function code. 14 records are walked.
            int offset = Define.LBTNFUNC;
            for (int i = 0; i < 14; i++)
            {
                // Only buttons whose function code is 6 or 20 have a macro record to read.
                if (ProfileData[Define.Profile][offset] == 6 || ProfileData[Define.Profile][offset] == 20)
                {
                    // Macro records are numbered 14 per profile, e.g. profile 2, button 3 gives
                    // record 31.
                    int recIndex = Define.Profile * 14 + i;
                    byte[] RecData = new byte[2048];
                    IcGM.readMacro(recIndex, RecData, 0, null);

                    for (int j = 0; j < 42; j++)
                    {
                        // Byte 5 of the record is the name length and the name starts at byte 6.
                        // E.g. length 10 copies bytes 6 to 15 and zeroes entries 10 to 41. Only 42
                        // bytes are kept.
                        if (j < RecData[5])
                        {
                            MacroNameData[i][j] = RecData[j + 6];
                        }
                        else
                        {
                            MacroNameData[i][j] = 0;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < 42; j++)
                    {
                        MacroNameData[i][j] = 0;
                    }
                }

                offset += 6;
            }
        }

        /// <summary>
        /// Copies the LED editor values into the current profile, writes it to the device, then
        /// saves the pad settings and, if the profile has a stored name, a local copy of the bytes.
        /// </summary>
        private void SaveProfile()
        {
            ProfileData[Define.Profile][Define.LOGOLED] = m_LEDParms[0][0];
            ProfileData[Define.Profile][Define.LED_LOGO_R] = m_LEDParms[0][1];
            ProfileData[Define.Profile][Define.LED_LOGO_G] = m_LEDParms[0][2];
            ProfileData[Define.Profile][Define.LED_LOGO_B] = m_LEDParms[0][3];
            ProfileData[Define.Profile][Define.LED_RAINBOWSTEP] = m_LEDParms[0][5];
            ProfileData[Define.Profile][Define.LED_SPEED] = m_LEDParms[0][4];
            // Fixed values are written into these three LED bytes on every save, whatever the
            // profile held.
            ProfileData[Define.Profile][Define.LED_TM_HOH] = 0x01;
            ProfileData[Define.Profile][Define.LED_TM_HOL] = 0x02;
            ProfileData[Define.Profile][Define.LED_TM_STEP] = 0x10;

            // The device's current profile is switched only after a successful write.
            bool Ret = IcGM.writeProfile(Define.Profile, ProfileData[Define.Profile], Define.ProfileLength, null);
            if (Ret == true)
            {
                IcGM.setCurrentProfile(Define.Profile, false);
            }

            // The pad settings are saved even when the profile write failed.
            saveRxSettings();

            if (Ret == true)
            {
                // A profile with a registry name is also saved as a .P file named after it, and
                // its name is added to the list if not already there.
                string MyProfileName = GetRegSetting("Profile" + Define.Profile + "Name");
                if (MyProfileName != "")
                {
                    File.WriteAllBytes(Define.MYPROFILES + MyProfileName + ".P", ProfileData[Define.Profile]);
                    addProfileNameToList(MyProfileName);
                }
            }
        }

        /// <summary>
        /// Writes row 1 of m_LEDParms to the pad only where it differs from what was last read or
        /// written, and returns whether anything changed. Without a pad it returns false and writes
        /// nothing.
        /// </summary>
        private bool saveRxSettings()
        {
            bool isModified = false;

            if (m_bIsRxConnected == true)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Only the first four elements are compared. They are the ones mirrored into
                    // m_LEDParms[1][0..3].
                    if (m_RxData[i] != m_LEDParms[1][i])
                    {
                        isModified = true;
                        break;
                    }
                }

                if (isModified == true)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        m_RxData[i] = m_LEDParms[1][i];
                    }

                    int addr = 0;
                    // Writes the m_RxData buffer at 11 addresses, 0 to 40 in steps of 4, trying
                    // each address at most twice with a 20 ms pause after every attempt. A second
                    // failure is not reported.
                    for (int i = 0; i < 11; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            bool retVal = IcGM.writeRxMemoryDWord(addr, m_RxData, false);
                            Thread.Sleep(20);
                            if (retVal == true)
                            {
                                break;
                            }
                        }
                        addr += 4;
                    }
                }

                // The speed word at address 48 is compared only on elements 0 and 3, the two that
                // map to LED slots 4 and 5.
                if ((m_RxSpeedData[0] != m_LEDParms[1][4]) || (m_RxSpeedData[3] != m_LEDParms[1][5]))
                {
                    m_RxSpeedData[0] = m_LEDParms[1][4];
                    m_RxSpeedData[3] = m_LEDParms[1][5];
                    for (int i = 0; i < 2; i++)
                    {
                        bool isSuccessful = IcGM.writeRxMemoryDWord(48, m_RxSpeedData, false);
                        Thread.Sleep(20);
                        if (isSuccessful == true)
                        {
                            break;
                        }
                    }
                    isModified = true;
                }

                // The write-back call runs once after all writes. m_bNeedLedSync is raised for
                // code outside this method.
                if (isModified == true)
                {
                    IcGM.writebackRxMemory();
                    Thread.Sleep(20);
                    m_bNeedLedSync = true;
                }
            }

            return isModified;
        }

        /// <summary>
        /// Adds a profile name to ProfileList_W unless an entry with exactly the same text
        /// (case-sensitive) exists. Returns false for a duplicate. Every child is assumed to be a
        /// TextBox.
        /// </summary>
        private bool addProfileNameToList(string name)
        {
            for (int i = 0; i < ProfileList_W.Children.Count; i++)
            {
                TextBox tmpText = (TextBox)ProfileList_W.Children[i];
                if (string.Equals(tmpText.Text, name) == true)
                {
                    return false;
                }
            }

            ProfileList_W.Children.Add(createProfileNameItem(name));
            return true;
        }

        private void ReadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void ReadProgressComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Taken after loading, so the LED editor can revert to what the device held. It reads
            // the colour control, so it runs here on the UI thread, not in ReadDataProgress.
            backupLEDUISettings();

            // The pad LED option is only usable when ReadDataProgress found a pad. The pad or
            // plain mouse picture is shown to match, and the mouse LED tab is selected.
            PADLED.IsEnabled = m_bIsRxConnected;
            if (m_bIsRxConnected == true)
            {
                MOUSE_W.Visibility = Visibility.Visible;
                MOUSE_U.Visibility = Visibility.Hidden;
            }
            else
            {
                MOUSE_W.Visibility = Visibility.Hidden;
                MOUSE_U.Visibility = Visibility.Visible;
            }
            MOUSELED.IsChecked = true;


            // If no tab is selected, the first is checked, which through RadioButton_Checked shows
            // the programming page.
            if (T_1.IsChecked == false && T_2.IsChecked == false && T_3.IsChecked == false && T_4.IsChecked == false)
            {
                T_1.IsChecked = true;
            }

            Main.Opacity = 1;
            Anime.Visibility = Visibility.Hidden;
            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(8 * (SpeedBar.Value + 1)));

            // Starts the LED preview and LinkProgram after the data exists. m_bIsDeviceReady stops
            // StartListDevice_Tick from loading again.
            LightAnime.Start();
            LinkProgram.Start();
            m_bIsFirmwareUpdated = false;
            m_bIsDeviceReady = true;
        }
        #endregion

        #region Button Click&MouseEvent

        /// <summary>
        /// Drags the window only when the last cursor position from Window_MouseMove lies in the
        /// title strip. DragMove throws InvalidOperationException when the left button is no longer
        /// down, and that is ignored.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (WindowMouseXY.X < Width && WindowMouseXY.Y < C_TITLEBAR_HEIGHT)
                {
                    DragMove();
                }
            }
            catch (InvalidOperationException) { }
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }

        /// <summary>
        /// Removes the tray icon when the window really closes. The close button only hides the
        /// window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            NotifyIconObject.CloseNotifyIcon();
        }

        private void Mini_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// Tab handler: hides all four pages, then shows the one for the checked tab. Other radio
        /// buttons that share this handler fall outside the name check and do nothing here.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton tmpB = (RadioButton)sender;

            if (tmpB.Name == "T_1" || tmpB.Name == "T_2" || tmpB.Name == "T_3"  || tmpB.Name == "T_4")
            {
                PROGRAMMING.Visibility = Visibility.Hidden;
                SETTINGS.Visibility = Visibility.Hidden;
                CHAMELEON.Visibility = Visibility.Hidden;
                SUPPORT.Visibility = Visibility.Hidden;
                if (tmpB.Name == "T_1")
                {
                    InitProfileChange();
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                    PROGRAMMING.Visibility = Visibility.Visible;
                }
                else if (tmpB.Name == "T_2")
                {
                    // Setting -1 and then 0 makes the selection change fire even when item 0 was
                    // already selected, so the first settings page is rebuilt.
                    Profile_child.SelectedIndex = -1;
                    Profile_child.SelectedIndex = 0;
                    loadPollingRateSettings();
                    SETTINGS.Visibility = Visibility.Visible;
                }
                else if (tmpB.Name == "T_3")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                    CHAMELEON.Visibility = Visibility.Visible;
                }
                else if (tmpB.Name == "T_4")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background2.png"));
                    SUPPORT.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Picks a web address by button name, with the first one as the default for other names.
        /// It opens it through the shell, which a plain URL needs to start at all.
        /// </summary>
        private void CU_Click(object sender, RoutedEventArgs e)
        {
            Button tmpB = (Button)sender;
            string Link = @"http://www.vendor.example/";
            if (tmpB.Name == "CU")
            {
                Link = @"http://www.vendor.example/index.php?action=contact";
            }
            else if (tmpB.Name == "Download")
            {
                Link = @"http://www.vendor.example/index.php?action=downloads";
            }
            else if (tmpB.Name == "UpdateFirmware")
            {
                Link = @"http://www.vendor.example/index.php?action=downloads";
            }
            else if (tmpB.Name == "FB")
            {
                Link = @"https://www.facebook.com/Vendor.Global/";
            }

            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Link) { UseShellExecute = true });
        }

        /// <summary>
        /// Apply buttons. The listed names, including an unnamed button, only save. AIM_APPLY first
        /// binds a function to a button. ProfileListAPPLY loads a stored profile file into the
        /// current profile first.
        /// </summary>
        private void APPLY_Button(object sender, RoutedEventArgs e)
        {
            Button tmpB = (Button)sender;
            if (tmpB.Name == "" || tmpB.Name == "T1_APPLY" || tmpB.Name == "DPISWAPPLY" ||
                tmpB.Name == "DAPPLY1" || tmpB.Name == "DAPPLY2" || tmpB.Name == "DAPPLY3" || tmpB.Name == "DPI_APPLY" ||
                 tmpB.Name == "LED_APPLY")
            {

                SaveProfile();
                if (tmpB.Name == "LED_APPLY")
                {
                    // After an LED apply the editor's backup is refreshed, so a later revert
                    // returns to the applied values.
                    backupLEDUISettings();
                }

                WarningDialog1Text.Text = "Profile applied";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
            }
            else if (tmpB.Name == "AIM_APPLY")
            {
                // Button position 5 gets function 16 with its five parameter bytes zeroed, and its
                // picture is refreshed before saving.
                SetButtonFunction(5, 16);
                GetButtonImage(KEYAIM, KEYAIM_N, false);
                SaveProfile();

                WarningDialog1Text.Text = "Profile applied";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;

            }
            else if (tmpB.Name == "ProfileListAPPLY")
            {
                byte[] fData = null;
                string[] strLinkProg = null;

                TextBox tmpLB = null;
                int i;
                // Looks for the list entry with keyboard focus. If none has it, the first entry is
                // focused and becomes the target.
                for (i = 0; i < ProfileList_W.Children.Count; i++)
                {
                    tmpLB = (TextBox)ProfileList_W.Children[i];
                    if(tmpLB.IsKeyboardFocused == true)
                    {
                        break;
                    }
                }
                if (i >= ProfileList_W.Children.Count && ProfileList_W.Children.Count > 0)
                {
                    ProfileList_W.Children[0].Focus();
                }

                for (int j = 0; j < ProfileList_W.Children.Count; j++)
                {
                    tmpLB = (TextBox)ProfileList_W.Children[j];
                    if (tmpLB.IsKeyboardFocused == true)
                    {
                        // Stored profiles are .P files named after the entry text. A file that
                        // cannot be read leaves fData null.
                        string newPath = Define.MYPROFILES + tmpLB.Text + ".P";
                        if (File.Exists(newPath) == true)
                        {
                            try
                            {
                                fData = File.ReadAllBytes(newPath);
                            }
                            catch (Exception) { }
                        }
                        // The matching .L file holds linked program lines written to the registry
                        // for the current profile. This happens before the .P check below, so it
                        // can take effect even when no profile bytes load.
                        string newProgramPath = Define.MYPROFILES + tmpLB.Text + ".L";
                        if (File.Exists(newProgramPath) == true)
                        {
                            try
                            {
                                strLinkProg = File.ReadAllLines(newProgramPath);
                                OSRegistry.writeLinkProgram(Define.Profile, strLinkProg, Define.Product, Define.Company);
                            }
                            catch (Exception) { }
                        }
                        break;
                    }
                }

                if (fData == null)
                {
                    return;
                }

                // The file bytes overwrite the current profile from the start. A shorter file
                // leaves the remaining bytes as they were.
                for (i = 0; i < fData.Length; i++)
                {
                    ProfileData[Define.Profile][i] = fData[i];
                }

                // The name is stored before SaveProfile so that method writes the .P copy under it
                // and keeps the list entry.
                SetRegSetting("Profile" + Define.Profile + "Name", tmpLB.Text);
                SaveProfile();
                InitProfileChange();

                WarningDialog1Text.Text = "Profile applied";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Converts the window's texts from the stored language to the chosen one, then rebuilds
        /// the lists and the tray icon built from those texts.
        /// </summary>
        private void LanguageCom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int oldLanCode;
            if (LanguageCom.SelectedIndex != -1)
            {
                // The registry string is converted to a number, so the stored value must be
                // numeric.
                oldLanCode = Convert.ToInt32(GetRegSetting("Language"));
                int newLanCode = GetLanguageCodeFromIndex(LanguageCom.SelectedIndex);
                // When the language is unchanged (the stored code selects the same item, e.g. 1036
                // and 12), the text is converted from the English base instead.
                if(GetIndexFromLanguageCode(oldLanCode) == LanguageCom.SelectedIndex)
                {
                    oldLanCode = 1033; //English
                }
                HID.Language.SetLanguage(Main1.Children, oldLanCode, newLanCode);
                GetMyFaList();
                GetMyCUList();
                ListingProfiles();
                NotifyIconObject.CloseNotifyIcon();
                NotifyIconObject.StartNotifyIcon(this);
            }
        }

        /// <summary>
        /// Maps a language list position to the code stored in the registry. Unknown positions fall
        /// back to 1033, like position 0.
        /// </summary>
        public static int GetLanguageCodeFromIndex(int index)
        {
            switch (index)
            {
                case 1: //French
                    return 12;
                case 2: //German
                    return 1031;
                case 3: //Chinese (Simplified)
                    return 2052;
                case 0: //English
                default:
                    return 1033;
            }
        }
        /// <summary>
        /// Inverse of GetLanguageCodeFromIndex, accepting several codes per list entry. E.g. 1036
        /// maps to 1, and 1 maps back to 12, so a stored 1036 becomes 12 after a change. Unknown
        /// codes give 0.
        /// </summary>
        public static int GetIndexFromLanguageCode(int Lan)
        {
            int lanIndex;
            switch (Lan)
            {
                case 2052:
                    lanIndex = 3;
                    break;
                case 12:
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                    lanIndex = 1;
                    break;
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    lanIndex = 2;
                    break;
                case 1033:
                default:
                    lanIndex = 0;
                    break;
            }

            return lanIndex;
        }

        /// <summary>
        /// Frees a function from every button of the current profile. Each 6-byte record holding it
        /// is restored from the default profile. If the default record has the same function too,
        /// its function byte becomes 0xFF, so no button keeps the function.
        /// </summary>
        private void ReplaceFunctionToDefault(byte ButtonFunction)
        {

            int offset = Define.LBTNFUNC;
            for (int i = 0; i < 14; i++)
            {
                if (ProfileData[Define.Profile][offset] == ButtonFunction)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        // ProfileDefault uses the same layout as ProfileData, so the same offsets
                        // apply.
                        ProfileData[Define.Profile][offset + j] = Properties.Resources.ProfileDefault[offset + j];
                    }
                    if (ProfileData[Define.Profile][offset] == ButtonFunction)
                    {
                        ProfileData[Define.Profile][offset] = 0xFF;
                    }

                }
                offset += 6;
            }

        }


        /// <summary>
        /// Assigns a function to one of the 14 button records and zeroes its five parameter bytes.
        /// E.g. position 5 writes at LBTNFUNC + 30. Out-of-range positions, including the -1 from
        /// DPI_IndexToButtonNumber, change nothing.
        /// </summary>
        private void SetButtonFunction(int nButtonPos, byte function)
        {
            if (nButtonPos >= 14 || nButtonPos < 0)
            {
                return;
            }

            int offset = Define.LBTNFUNC + (nButtonPos * 6);
            ProfileData[Define.Profile][offset] = function;
            for (int i = 1; i < 6; i++)
            {
                ProfileData[Define.Profile][offset + i] = 0;
            }
        }

        /// <summary>
        /// Settings menu handler. Group items switch between the profile and common lists, page
        /// items show one PS panel with its background, and DPI items move a DPI function onto the
        /// chosen button.
        /// </summary>
        private void ComboBoxItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ComboBoxItem tmpCB = (ComboBoxItem)sender;
            int selectIndex;

            if (tmpCB.Name == "profile_C")
            {
                Profile_child.Visibility = Visibility.Visible;
                common_child.Visibility = Visibility.Hidden;
                selectIndex = Profile_child.SelectedIndex;
                // Clearing and restoring the index makes the selection change fire again for the
                // current item.
                Profile_child.SelectedIndex = -1;
                Profile_child.SelectedIndex = selectIndex;
            }
            else if (tmpCB.Name == "common_C")
            {
                PS_1.Visibility = Visibility.Hidden;
                PS_2.Visibility = Visibility.Hidden;
                PS_3.Visibility = Visibility.Hidden;
                PS_4.Visibility = Visibility.Hidden;
                PS_5.Visibility = Visibility.Hidden;
                PS_6.Visibility = Visibility.Hidden;
                Profile_child.Visibility = Visibility.Hidden;
                common_child.Visibility = Visibility.Visible;
                selectIndex = common_child.SelectedIndex;
                common_child.SelectedIndex = -1;
                common_child.SelectedIndex = selectIndex;

                // The lift-off radio is set only for the two known byte values. Any other value
                // leaves both radios as they were.
                if (ProfileData[Define.Profile][Define.LiftOff_Det] == 0x10)
                {
                    mm2.IsChecked = true;
                }
                else  if (ProfileData[Define.Profile][Define.LiftOff_Det] == 0x11)
                {
                    mm3.IsChecked = true;
                }
                LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                PS_6.Visibility = Visibility.Visible;

            }
            else if (tmpCB.Name == "PC_1" || tmpCB.Name == "PC_2" || tmpCB.Name == "PC_3" || tmpCB.Name == "PC_4" || tmpCB.Name == "PC_5"
                || tmpCB.Name == "PC_6" || tmpCB.Name == "PC_7")
            {

                PS_1.Visibility = Visibility.Hidden;
                PS_2.Visibility = Visibility.Hidden;
                PS_3.Visibility = Visibility.Hidden;
                PS_4.Visibility = Visibility.Hidden;
                PS_5.Visibility = Visibility.Hidden;
                PS_6.Visibility = Visibility.Hidden;

                
                if (tmpCB.Name == "PC_1")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background3.png"));
                    PS_1.Visibility = Visibility.Visible;
                }
                else if (tmpCB.Name == "PC_2")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                    PS_2.Visibility = Visibility.Visible;
                }
                else if (tmpCB.Name == "PC_3")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background3.png"));
                    // The slider is loaded from the current profile each time this page opens.
                    AIM_Slider.Value = ProfileData[Define.Profile][Define.DPI_SNIPER_X];
                    PS_3.Visibility = Visibility.Visible;
                }
                else if (tmpCB.Name == "PC_4")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                    PS_4.Visibility = Visibility.Visible;
                }
                else if (tmpCB.Name == "PC_5")
                {
                    // A zero byte means angle snap is off. Any other value shows it as on.
                    if (ProfileData[Define.Profile][Define.AngleSnap] == 0)
                    {
                        LabelSet.BackGround(ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_off.png"));
                        ANS_OFF.IsChecked = true;
                    }
                    else
                    {
                        LabelSet.BackGround(ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_on.png"));
                        ANS_ON.IsChecked = true;
                    }

                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                    PS_5.Visibility = Visibility.Visible;
                }
                else if (tmpCB.Name == "PC_6")
                {
                    PS_6.Visibility = Visibility.Visible;
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                }
                else if (tmpCB.Name == "PC_7")
                {
                    LabelSet.BackGround(Main, new Uri("pack://application:,,,/Resources/background1.png"));
                }
            }
            else
            {
                // Names end in a list index, e.g. "DPIUP5" gives 5, which maps to button 6. The
                // function is first cleared from all buttons and then set on the chosen one, so at
                // most one button holds it. Index 0 only clears it.
                if (tmpCB.Name.Contains("DPIDOWN"))
                {
                    int btnNum = DPI_IndexToButtonNumber(Convert.ToInt32(tmpCB.Name.Replace("DPIDOWN", "")));
                    ReplaceFunctionToDefault(10);
                    SetButtonFunction(btnNum, 10);
                    loadButtonFunctionSettings();
                }
                else if (tmpCB.Name.Contains("DPIUP"))
                {
                    int btnNum = DPI_IndexToButtonNumber(Convert.ToInt32(tmpCB.Name.Replace("DPIUP", "")));
                    ReplaceFunctionToDefault(9);
                    SetButtonFunction(btnNum, 9);
                    loadButtonFunctionSettings();
                }
                else if (tmpCB.Name.Contains("DPICYCLE"))
                {
                    int btnNum = DPI_IndexToButtonNumber(Convert.ToInt32(tmpCB.Name.Replace("DPICYCLE", "")));
                    ReplaceFunctionToDefault(11);
                    SetButtonFunction(btnNum, 11);
                    loadButtonFunctionSettings();
                }

            }
        }

        /// <summary>
        /// Maps a DPI menu position to a button record position. Index 0 and any unknown index give
        /// -1, which SetButtonFunction ignores, so the function ends up on no button.
        /// </summary>
        private int DPI_IndexToButtonNumber(int index)
        {
            switch (index)
            {
                case 0:
                    return -1;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 6;
                case 6:
                    return 12;
                case 7:
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Inverse of DPI_IndexToButtonNumber. Buttons not offered in the menu map to 0.
        /// </summary>
        private int DPI_ButtonNumberToIndex(int buttonNumber)
        {
            switch (buttonNumber)
            {
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 6:
                    return 5;
                case 12:
                    return 6;
                case 13:
                    return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gives the button picture for each DPI menu position. Positions 6 and 7 share one image,
        /// and unknown positions return an empty string.
        /// </summary>
        private string DPI_IndexToPicture(int index)
        {
            switch (index)
            {
                case 0:
                    return "pack://application:,,,/Resources/RAT.AIR/R4B.png";
                case 1:
                    return "pack://application:,,,/Resources/RAT.AIR/LMB.png";
                case 2:
                    return "pack://application:,,,/Resources/RAT.AIR/SCROLL-MID.png";
                case 3:
                    return "pack://application:,,,/Resources/RAT.AIR/Skey-back.png";
                case 4:
                    return "pack://application:,,,/Resources/RAT.AIR/Skey-Fordwrd.png";
                case 5:
                    return "pack://application:,,,/Resources/RAT.AIR/DPI-back.png";
                case 6:
                    return "pack://application:,,,/Resources/RAT.AIR/ROLL.png";
                case 7:
                    return "pack://application:,,,/Resources/RAT.AIR/ROLL.png";
                default:
                    return "";
            }
        }

        #endregion
    }
}
