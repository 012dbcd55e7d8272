/*
 * Startup, device messages and macro-recording tiles for the main window. The constructor lets
 * only one copy run: a second copy signals the first through the window handle stored in the
 * registry, then exits. Otherwise it loads language data, builds the UI, creates the data folders
 * and selects default controls. Window_Loaded stores the handle, hooks WndProc and registers for
 * raw input and device-change messages. From then on, WndProc re-lists devices on hardware
 * changes, routes raw input from the product's own device, and turns key and mouse events into
 * tiles in CUS_PANEL while the pointer is over the recording area. Other methods copy values
 * between the per-profile ProfileData bytes and the controls, back up and restore LED values in
 * m_LEDParms, manage saved profile files, and switch the active profile to match the foreground
 * program.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HID;
using Microsoft.Win32.TaskScheduler;
using System.Windows.Threading;
using UILib;
using System.Windows.Resources;
using Main.Properties;
using Color = System.Windows.Media.Color;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using Button = System.Windows.Controls.Button;
using RadioButton = System.Windows.Controls.RadioButton;
using TextBox = System.Windows.Controls.TextBox;
using HorizontalAlignment = System.Windows.HorizontalAlignment;

namespace Main
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {

        private int m_nConnectedDevices = -1;
        private byte m_byCurProfile = 255;
        private byte m_byCurDPI = 255;

        /// <summary>
        /// StartListDevice and MainAnime are started in Window_Loaded, and WndProc stops
        /// StartListDevice when devices change. LinkProgram_Tick calls LinkFunction on each tick of
        /// LinkProgram.
        /// </summary>
        private DispatcherTimer StartListDevice = new DispatcherTimer();
        private DispatcherTimer MainAnime = new DispatcherTimer();
        private DispatcherTimer LightAnime = new DispatcherTimer();
        private DispatcherTimer LinkProgram = new DispatcherTimer();

        SolidColorBrush LightColor = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        SolidColorBrush LineA0A0A0 = new SolidColorBrush(Color.FromRgb(160, 160, 160));
        SolidColorBrush Line808080 = new SolidColorBrush(Color.FromRgb(128, 128, 128));
        SolidColorBrush LineFF0000 = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        SolidColorBrush Line000000 = new SolidColorBrush(Color.FromRgb(0, 0, 0));

        private string StringTemp = "";
        /// <summary>
        /// LinkFunction stores the last foreground process name here and compares it with NowApp. A
        /// profile switch therefore happens once per change of foreground program, not on every
        /// tick.
        /// </summary>
        private string CurrentApp = "";
        private string NowApp = "";

        private System.Windows.Controls.RadioButton[] Device = new System.Windows.Controls.RadioButton[4];
        /// <summary>
        /// First index is the profile (Define.Profile, matching radio buttons Profile0 to
        /// Profile3); second is a byte offset such as Define.DPI1 or Define.POLLING. These
        /// declarations do not allocate the inner arrays.
        /// </summary>
        private byte[][] ProfileData = new byte[4][];
        private byte[][] MacroNameData = new byte[14][];
        /// <summary>
        /// When the connected device type is C_DEVICE_PAD, bytes 0 to 3 of m_RxData and bytes 0 and
        /// 3 of m_RxSpeedData are copied to and from row 3 of m_LEDParms.
        /// </summary>
        private byte[] m_RxData = new byte[4];
        private byte[] m_RxSpeedData = new byte[4];
        /// <summary>
        /// Rows 0 and 1 are the working LED values chosen by m_nSelLed. Rows 2 and 3 are backup
        /// slots used by both backup pairs, so each backup overwrites what the other saved.
        /// </summary>
        private byte[][] m_LEDParms = new byte[4][];
        private byte[] RxOldData = new byte[4];
        private byte[] RxOldSpeedData = new byte[4];
        private BackgroundWorker ReadData = new BackgroundWorker();
        private System.Windows.Controls.ContextMenu Menu = new System.Windows.Controls.ContextMenu();

        public MainWindow()
        {
            Process CurrentPro = Process.GetCurrentProcess();
            Process[] AppPro = Process.GetProcessesByName(CurrentPro.ProcessName);
            // Matching is by process name, so any running process with this executable's name
            // counts as another copy.
            if (AppPro.Length > 1)
            {
                for (int i = 0; AppPro.Length > i; i++)
                {
                    if (AppPro[i].Id != CurrentPro.Id)
                    {
                        // The running copy saved its window handle under "WindowHandle" in
                        // Window_Loaded. WndProc answers WM_USERCHANGED with Show(), so this
                        // brings the first copy back into view. The message is sent once for each
                        // other process found.
                        SendMessage((IntPtr)Convert.ToInt32(GetRegSetting("WindowHandle")), WM_USERCHANGED, 0, 0);
                    }
                }
                // The exit happens before InitializeComponent, so the second copy never builds its
                // window.
                Environment.Exit(Environment.ExitCode); // 關閉APP
                return;
            }
            HID.Language.setProductInfo(Define.Company, Define.Product);
            HID.Language.LoadLanguageFile();
            InitializeComponent();

            //初始化連結設定檔資料夾
            try
            {
                // CreateDirectory does nothing when the folder already exists. Any other failure
                // is swallowed, so startup goes on without the folder.
                Directory.CreateDirectory(Define.MYFAVORITES);
            }
            catch (Exception ex1) { }

            //初始化我的設定檔資料夾
            try
            {
                Directory.CreateDirectory(Define.MYPROFILES);
            }
            catch (Exception ex2) { }

            //初始化自訂巨集資料夾
            try
            {
                Directory.CreateDirectory(Define.MYCUSTOM);
            }
            catch (Exception ex3) { }

            InitData();
            InitEvent();

            DPICYCLE_C.SelectedIndex = 0;
            DPIUP_C.SelectedIndex = 0;
            DPIDOWN_C.SelectedIndex = 0;

            ProfileList.Visibility = Visibility.Hidden;
            CUSTOM_RECORD.Visibility = Visibility.Hidden;


            Macro.initKeyDatax();


            Main.Opacity = 0;
        }
        #region Code-initComponent

        private void loadDPISettings()
        {

#region orig_code_2017_09_14
            // The low four bits of the DPILEVEL byte select the active stage 0 to 3. That stage's
            // radio button is checked and its stored value is moved to the bar. Any other value
            // leaves the radio buttons and bar unchanged, but the label below is still updated
            // from the current bar value.
            switch (ProfileData[Define.Profile][Define.DPILEVEL] & 0x0F)
            {
                case 0:
                    DPI1.IsChecked = true;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI1];
                    break;
                case 1:
                    DPI2.IsChecked = true;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI2];
                    break;
                case 2:
                    DPI3.IsChecked = true;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI3];
                    break;
                case 3:
                    DPI4.IsChecked = true;
                    DPIBar.Value = ProfileData[Define.Profile][Define.DPI4];
                    break;
            }
#endregion
            // Moves the label to follow the thumb. A bar value of 9 gives a left margin of 11 + 9
            // × 2.72 = 35.48.
            DPIValue.Margin = new Thickness(11 + DPIBar.Value * 2.72, 238, 0, 0);
            // The shown value is one step higher than the raw value, times 100: raw 0 shows 100,
            // and raw 9 shows 1000.
            DPIValue.Content = (DPIBar.Value + 1) * 100;
        }

        private void loadPollingRateSettings()
        {
            // Device bytes 8, 4, 2 and 1 map to bar positions 0 to 3; the byte halves at each step
            // up. Any other byte leaves the bar where it was.
            switch (ProfileData[Define.Profile][Define.POLLING]) // PollingRate
            {
                case 0x08:
                    PollingBar.Value = 0;
                    break;
                case 0x04:
                    PollingBar.Value = 1;
                    break;
                case 2:
                    PollingBar.Value = 2;
                    break;
                case 1:
                    PollingBar.Value = 3;
                    break;
            }
        }

        private void backupLEDSettings()
        {
            // Saves the six logo LED bytes of the current profile into row 2. restoreLEDSettings
            // writes them back, so both calls must see the same Define.Profile.
            m_LEDParms[2][0] = ProfileData[Define.Profile][Define.LOGOLED];
            m_LEDParms[2][1] = ProfileData[Define.Profile][Define.LED_LOGO_R];
            m_LEDParms[2][2] = ProfileData[Define.Profile][Define.LED_LOGO_G];
            m_LEDParms[2][3] = ProfileData[Define.Profile][Define.LED_LOGO_B];
            m_LEDParms[2][4] = ProfileData[Define.Profile][Define.LED_SPEED];
            m_LEDParms[2][5] = ProfileData[Define.Profile][Define.LED_RAINBOWSTEP];

            // The pad values are saved only for a pad device. restoreLEDSettings checks the device
            // type again, so a device change between the two calls leaves those values alone.
            if (IcGM.getConnectedDeviceType(-1) == IcGM.C_DEVICE_PAD)
            {
                m_LEDParms[3][0] = m_RxData[0];
                m_LEDParms[3][1] = m_RxData[1];
                m_LEDParms[3][2] = m_RxData[2];
                m_LEDParms[3][3] = m_RxData[3];
                m_LEDParms[3][4] = m_RxSpeedData[0];
                m_LEDParms[3][5] = m_RxSpeedData[3];
            }
        }

        private void restoreLEDSettings()
        {
            ProfileData[Define.Profile][Define.LOGOLED] = m_LEDParms[2][0];
            ProfileData[Define.Profile][Define.LED_LOGO_R] = m_LEDParms[2][1];
            ProfileData[Define.Profile][Define.LED_LOGO_G] = m_LEDParms[2][2];
            ProfileData[Define.Profile][Define.LED_LOGO_B] = m_LEDParms[2][3];
            ProfileData[Define.Profile][Define.LED_SPEED] = m_LEDParms[2][4];
            ProfileData[Define.Profile][Define.LED_RAINBOWSTEP] = m_LEDParms[2][5];

            if (IcGM.getConnectedDeviceType(-1) == IcGM.C_DEVICE_PAD)
            {
                m_RxData[0] = m_LEDParms[3][0];
                m_RxData[1] = m_LEDParms[3][1];
                m_RxData[2] = m_LEDParms[3][2];
                m_RxData[3] = m_LEDParms[3][3];
                m_RxSpeedData[0] = m_LEDParms[3][4];
                m_RxSpeedData[3] = m_LEDParms[3][5];
            }
        }

        private void backupLEDUISettings()
        {
            // Copies the working rows 0 and 1 into backup rows 2 and 3, C_SZ_UI_LEDPARMS bytes
            // each. It also saves the color control's slider value and picked position, which
            // restoreLEDUISettings puts back.
            for (int i = 0; i < C_SZ_UI_LEDPARMS; i++)
            {
                m_LEDParms[2][i] = m_LEDParms[0][i];
                m_LEDParms[3][i] = m_LEDParms[1][i];
            }
            m_LEDUISelectPos = PULSE_ColorControl.ColorSliderValue;
            m_ColorXY = PULSE_ColorControl.ColorPosition;
        }

        private void restoreLEDUISettings()
        {
            for (int i = 0; i < C_SZ_UI_LEDPARMS; i++)
            {
                m_LEDParms[0][i] = m_LEDParms[2][i];
                m_LEDParms[1][i] = m_LEDParms[3][i];
            }
            // The panel is redrawn for the selected LED before the bars and color control are set.
            showLEDControlPanel(m_LEDParms[m_nSelLed]);

            if (m_nSelLed == 0)
            {
                // The speed byte is at index 4 for LED 0 and at index 5 for the other LED,
                // matching the layout in resetLEDSettings.
                SpeedBar.Value = rainbowSpeedValue_Real2Ui(m_LEDParms[m_nSelLed][4]);
            }
            else
            {
                SpeedBar.Value = rainbowSpeedValue_Real2Ui(m_LEDParms[m_nSelLed][5]);
            }

            // Brightness is not part of the backup. It is always reset to the ProfileDefault
            // value.
            BrightBar.Value = brightValue_Real2Ui(Properties.Resources.ProfileDefault[Define.LED_BRIGHT]);
            // The saved slider and position are set last, after the panel has been redrawn.
            PULSE_ColorControl.ColorSliderValue = m_LEDUISelectPos;
            PULSE_ColorControl.ColorPosition = m_ColorXY;
        }

        private void resetLEDSettings()
        {
            // Row 0 takes the logo mode and color from ProfileDefault, plus fixed speed and step
            // bytes. Row 1 is filled with fixed constants only.
            m_LEDParms[0][0] = Properties.Resources.ProfileDefault[Define.LOGOLED];
            m_LEDParms[0][1] = Properties.Resources.ProfileDefault[Define.LED_LOGO_R];
            m_LEDParms[0][2] = Properties.Resources.ProfileDefault[Define.LED_LOGO_G];
            m_LEDParms[0][3] = Properties.Resources.ProfileDefault[Define.LED_LOGO_B];
            m_LEDParms[0][4] = 0x0010;
            m_LEDParms[0][5] = 0x0008;

            m_LEDParms[1][0] = 0xF6;
            m_LEDParms[1][1] = 0xFF;
            m_LEDParms[1][2] = 0x00;
            m_LEDParms[1][3] = 0x00;
            m_LEDParms[1][4] = 0x000D;
            m_LEDParms[1][5] = 0x0008;

            showLEDControlPanel(m_LEDParms[m_nSelLed]);

            if (m_nSelLed == 0)
            {
                SpeedBar.Value = rainbowSpeedValue_Real2Ui(m_LEDParms[m_nSelLed][4]);
            }
            else
            {
                SpeedBar.Value = rainbowSpeedValue_Real2Ui(m_LEDParms[m_nSelLed][5]);
            }
            BrightBar.Value = brightValue_Real2Ui(Properties.Resources.ProfileDefault[Define.LED_BRIGHT]);
        }
        #endregion

        #region Event

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LanguageCom.SelectedIndex = GetIndexFromLanguageCode(HID.Language.Lan);
            // The handle is stored under "WindowHandle" so that a second copy's constructor can
            // find this window and send it WM_USERCHANGED.
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            SetRegSetting("WindowHandle", windowHandle.ToString());
            DraggableAdorner.operatingLayer(LKEY);
            SetWinFormControl();

            m_hWnd = new WindowInteropHelper(this).Handle;
            // The hook is added before raw input and device monitoring are registered, so WndProc
            // is ready for the first WM_INPUT and WM_DEVICECHANGE messages.
            HwndSource.FromHwnd(m_hWnd).AddHook(new HwndSourceHook(WndProc));
            Rawinput.RegHIDRawInput(m_hWnd);
            Rawinput.RegMouseKeyboardRawInput(m_hWnd);
            IcGM.monitorDeviceConnectionStatus(m_hWnd, true);

            // All panels are hidden first, then only SHORTCUTS is shown with PPS_1 checked.
            common_child.Visibility = Visibility.Hidden;
            SHORTCUTS.Visibility = Visibility.Hidden;
            KEYS.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Hidden;
            CUSTOM.Visibility = Visibility.Hidden;
            PPS_1.IsChecked = true;
            SHORTCUTS.Visibility = Visibility.Visible;

            // MainAnime raises AnimeArea's opacity in MainAnime_Tick. StartListDevice does the
            // first device listing unless a device-change message stops it earlier.
            MainAnime.Start();
            StartListDevice.Start();
        }

        private int SearchButtonFunctionSetting(byte function)
        {
            // Button records are 6 bytes apart starting at Define.LBTNFUNC, and the first byte of
            // each is compared. A match in the third record, at LBTNFUNC + 12, returns 2. If none
            // of the 14 records match, the result is -1.
            int ptr = Define.LBTNFUNC;

            for (int i = 0; i < 14; i++)
            {
                if (ProfileData[Define.Profile][ptr] == function)
                {
                    return i;
                }
                ptr = ptr + 6;
            }

            return -1;
        }

        #endregion Event

        #region Command Click

        #region Code-ListCUS

        private void LinkFunction()
        {
            try
            {
                //Calls the Garbage Collector to remove idle data  
                GC.Collect();
                //gets the active window
                IntPtr foregroundWindow = GetForegroundWindow();
                int pid;
                GetWindowThreadProcessId(foregroundWindow, out pid);

                // remember the uint is the Process Id (PID)
                Process proc = Process.GetProcessById(pid);

                //this should never be null
                if (proc != null)
                {
                    NowApp = proc.ProcessName;
                    // A non-empty data[1] means a link exists, and data[2] holds the profile
                    // number. Both are read only when the foreground program has changed since the
                    // last tick.
                    string[] data = OSRegistry.GetLinkProfileData(NowApp, false, Define.Product, Define.Company);
                    if ((data[1] != "") && (CurrentApp != NowApp))
                    {
                        // The new profile is sent to the device first; then the matching radio
                        // button is checked. A number above 3 still reaches the device, but no
                        // radio button changes.
                        Define.Profile = System.Convert.ToByte(data[2]);
                        IcGM.setCurrentProfile(Define.Profile, true);
                        switch (Define.Profile)
                        {
                            case 0:
                                Profile0.IsChecked = true;
                                break;
                            case 1:
                                Profile1.IsChecked = true;
                                break;
                            case 2:
                                Profile2.IsChecked = true;
                                break;
                            case 3:
                                Profile3.IsChecked = true;
                                break;
                        }



                    }
                    CurrentApp = NowApp;
                }
            }
            catch (SystemException) { }

        }




        //創造CUS按鈕
        private Grid CreateCUS_KEYICON(string Key, byte UPDOWN, bool MorK,string Data)
        {
            // Builds a 50×50 tile: a RadioButton showing the key, plus a hidden 18×18 delete
            // button in the top-right corner. UPDOWN 2 makes a delay tile. Otherwise MorK picks
            // the mouse or keyboard look, and UPDOWN 1 (key up) uses the -1-1 image while 0 (key
            // down) uses -1-2, the same as ListCUS_KEYICON. Data goes into Tag unchanged in every
            // case.
            Grid CUSGrid = new Grid();
            CUSGrid.Width = 50; CUSGrid.Height = 50;
            CUSGrid.MouseEnter += G_MouseEnter;
            CUSGrid.MouseLeave += G_MouseLeave;

            RadioButton CUS_Key = new RadioButton();
            CUS_Key.Content = Key;
            CUS_Key.Width = 50;CUS_Key.Height = 50;
            CUS_Key.Style = (Style)FindResource("CUS_KEY");
            CUS_Key.Foreground = System.Windows.Media.Brushes.White;
            CUS_Key.FontSize = 12;
            CUS_Key.PreviewMouseLeftButtonDown += MDelayEdit_Click;


            if(UPDOWN == 2)//Delay
            {
                // Only the label is capped. A Key of "15000" shows "10000\nms", but the Tag keeps
                // Data as given. A non-numeric Key throws here.
                if (Convert.ToInt32(Key)>10000) { Key = "10000"; }
                // MDelayEdit_Click recognizes delay tiles by "ms" in their content and removes
                // "\nms" to get the number back.
                CUS_Key.Content = Key + "\nms";
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                CUS_Key.VerticalContentAlignment = VerticalAlignment.Center;
                CUS_Key.Tag = Data;
                LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/DBG1-1.png"));
            }
            else if (MorK == true)//滑鼠按鍵
            {
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                // Mouse tiles put the name 30 units below the top, leaving room for the background
                // image.
                CUS_Key.Padding = new Thickness(0, 30, 0, 0);
                if (UPDOWN == 1)
                {
                    CUS_Key.Tag = Data;
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-1.png"));
                }
                else
                {
                    CUS_Key.Tag = Data;
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-2.png"));
                }
            }
            else//鍵盤按鍵
            {
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                CUS_Key.VerticalContentAlignment = VerticalAlignment.Center;
                if(UPDOWN == 1) {
                    CUS_Key.Tag = Data;
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-1.png")); }
                else
                {
                    CUS_Key.Tag = Data;
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-2.png"));
                }
            }


            // COMMAND_Click removes the whole tile by finding this button's parent grid in
            // CUS_PANEL.
            Button CUS_DEL = new Button();
            CUS_DEL.HorizontalAlignment = HorizontalAlignment.Right ;
            CUS_DEL.VerticalAlignment = VerticalAlignment.Top;
            CUS_DEL.Height = 18; CUS_DEL.Width = 18;
            CUS_DEL.Content = "";
            CUS_DEL.Visibility = Visibility.Hidden;
            CUS_DEL.Click += COMMAND_Click;
            CUS_DEL.Style = (Style)FindResource("CloseButton2");



            CUSGrid.Children.Add(CUS_Key);
            CUSGrid.Children.Add(CUS_DEL);


            return CUSGrid;


        }

        private Grid ListCUS_KEYICON(string Data)
        {
            // Rebuilds a tile from a saved tag, either "Delay,<n>ms" or
            // "Button,Action,Kcode,VisualKcode", the form WndProc writes. A fourth field below 300
            // gives a keyboard tile; anything else gives a mouse tile. An Action other than "Key
            // down" or "Key up" leaves the tile without text or image. A non-delay tag with fewer
            // than four fields, or a non-numeric fourth field, throws to the caller.
            Grid CUSGrid = new Grid();
            CUSGrid.Width = 50; CUSGrid.Height = 50;
            CUSGrid.MouseEnter += G_MouseEnter;
            CUSGrid.MouseLeave += G_MouseLeave;

            RadioButton CUS_Key = new RadioButton();
            CUS_Key.Width = 50; CUS_Key.Height = 50;
            CUS_Key.Style = (Style)FindResource("CUS_KEY");
            CUS_Key.Foreground = System.Windows.Media.Brushes.White;
            CUS_Key.FontSize = 12;
            CUS_Key.Tag = Data;
            CUS_Key.PreviewMouseLeftButtonDown += MDelayEdit_Click;

            string[] Fields = Data.Split(',');
            // Five fields appear for the comma key, whose Button field is itself a comma. The
            // shift rebuilds Button ",", Action, Kcode and VisualKcode as in the four-field case.
            if (Fields.Length == 5)
            {
                Fields[0] = ",";
                Fields[1] = Fields[2];
                Fields[2] = Fields[3];
                Fields[3] = Fields[4];
            }
            if (Fields[0] == "Delay")
            {
                // "Delay,50ms" becomes the label "50\nms" and the tag "Delay,50ms", the same forms
                // CreateCUS_KEYICON gives a delay tile.
                CUS_Key.Content = Fields[1].Replace("ms", "") + "\nms";
                CUS_Key.Tag = "Delay," + Fields[1];
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                CUS_Key.VerticalContentAlignment = VerticalAlignment.Center;
                LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/DBG1-1.png"));
            }
            else if (Convert.ToInt32(Fields[3]) < 300)
            {
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                CUS_Key.VerticalContentAlignment = VerticalAlignment.Center;
                if (Fields[1] == "Key down")
                {
                    CUS_Key.Content = Fields[0];
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-2.png"));
                }
                else if (Fields[1] == "Key up")
                {
                    CUS_Key.Content = Fields[0];
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-1.png"));
                }

            }
            else
            {
                CUS_Key.HorizontalContentAlignment = HorizontalAlignment.Center;
                CUS_Key.Padding = new Thickness(0, 30, 0, 0);
                if (Fields[1] == "Key down")
                {
                    CUS_Key.Content = Fields[0];
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-2.png"));
                }
                else if (Fields[1] == "Key up")
                {
                    CUS_Key.Content = Fields[0];
                    LabelSet.BackGround(CUS_Key, new Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-1.png"));
                }
            }

            Button CUS_DEL = new Button();
            CUS_DEL.HorizontalAlignment = HorizontalAlignment.Right;
            CUS_DEL.VerticalAlignment = VerticalAlignment.Top;
            CUS_DEL.Height = 18; CUS_DEL.Width = 18;
            CUS_DEL.Content = "";
            CUS_DEL.Visibility = Visibility.Hidden;
            CUS_DEL.Click += COMMAND_Click;
            CUS_DEL.Style = (Style)FindResource("CloseButton2");



            CUSGrid.Children.Add(CUS_Key);
            CUSGrid.Children.Add(CUS_DEL);
            return CUSGrid;


        }

        private void COMMAND_Click(object sender, RoutedEventArgs e)
        {
            Grid ParentGrid = (Grid)((Button)sender).Parent;
            // Every child of CUS_PANEL must be a Grid, or the cast throws. Only the tile holding
            // the clicked button is removed.
            for (int i = 0; CUS_PANEL.Children.Count > i; i++)
            {
                Grid ItemGrid = (Grid)CUS_PANEL.Children[i];
                if (ParentGrid == ItemGrid)
                {
                    CUS_PANEL.Children.Remove(ParentGrid);
                }
            }
        }
        #endregion

#region Code-ProfileList
        private void ProfileRename(object sender, MouseButtonEventArgs e)
        {
                // Makes the focused profile name editable and puts the caret at its end. Every
                // child of ProfileList_W must be a TextBox, or the foreach cast throws. If no
                // entry has focus, nothing happens.
                foreach (TextBox Profile in ProfileList_W.Children)
                    if (Profile.IsKeyboardFocused)
                    {
                        Profile.IsReadOnly = false;
                        Profile.Select(Profile.Text.Length, 0);
                        break;
                    }

        }
        private void ProfileDelete(object sender, MouseButtonEventArgs e)
        {

                foreach (TextBox Profile in ProfileList_W.Children)
                    if (Profile.IsKeyboardFocused)
                    {
                        try
                        {
                            // Removes both the .P and .L files named after the profile.
                            // File.Delete does nothing for a missing file, and other errors are
                            // swallowed so the list is still refreshed.
                            File.Delete(Define.MYPROFILES + Profile.Text + ".P");
                        }
                        catch(Exception ex3) { }
                        try
                        {
                            File.Delete(Define.MYPROFILES + Profile.Text + ".L");
                        }
                        catch (Exception ex3) { }
                        ListingProfiles();
                        // After the list is rebuilt, focus moves to the first entry if there is
                        // one, so the next rename, delete or link command has an entry to act on.
                        if (ProfileList_W.Children.Count > 0)
                        {
                            TextBox FirstProfile = (TextBox) ProfileList_W.Children[0];
                            FirstProfile.Focus();
                        }
                        break;
                    }

        }

        private void ProfileLink(object sender, MouseButtonEventArgs e)
        {
            string[] FilePath = HID.Functions.SelectLinkFile(true);
            // Nothing is written when the first returned path is empty.
            if (FilePath[0] != "")
                {
                foreach (TextBox Profile in ProfileList_W.Children)
                    if (Profile.IsKeyboardFocused)
                    {
                        File.WriteAllLines(Define.MYPROFILES + Profile.Text + ".L", FilePath);
                        // The link is written to the registry for every slot, 0 to 3, whose label
                        // equals the focused name, so two slots with the same name both receive
                        // it.
                        if (Profile0.Content.ToString() == Profile.Text)
                            OSRegistry.writeLinkProgram(0, FilePath, Define.Product, Define.Company);
                        if (Profile1.Content.ToString() == Profile.Text)
                            OSRegistry.writeLinkProgram(1, FilePath, Define.Product, Define.Company);
                        if (Profile2.Content.ToString() == Profile.Text)
                            OSRegistry.writeLinkProgram(2, FilePath, Define.Product, Define.Company);
                        if (Profile3.Content.ToString() == Profile.Text)
                            OSRegistry.writeLinkProgram(3, FilePath, Define.Product, Define.Company);
                        break;
                    }
            }
        }
#endregion
        #endregion Command Click

        #region WMI API

        private void LinkProgram_Tick(object sender, EventArgs e)
        {
            LinkFunction();
        }
        #endregion

        #region Windows Proc

        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // A device-change message with wParam 7 (DBT_DEVNODES_CHANGED) stops the startup
            // listing timer, unless firmware is updating. m_bIsDevicePlugged flips on every such
            // message, even during an update. When the flag is true, devices are listed at once
            // and the flag becomes false; when it is false, only the flag changes, to true.
            if (Msg == Win32Sets.WM_DEVICECHANGE)
            {
                int CMD = wParam.ToInt32();
                if (CMD == 7)
                {
                    if (!m_bIsFirmwareUpdating)
                    {
                        if (StartListDevice.IsEnabled)
                            StartListDevice.Stop();
                        if (m_bIsDevicePlugged)
                            StartListDevice_Tick(null, null);
                    }
                    m_bIsDevicePlugged = !m_bIsDevicePlugged;
                }
            }
            else if (Msg == Win32Sets.WM_INPUT)
            {
                uint nameSize = 0;

                // The raw data is read and its product ID recorded before the name check, so this
                // runs for input from any device.
                ArrayList[] InputDataBuffer = Rawinput.GetRawData(lParam);
                DeviceID.GetDeviceRawInputPID(InputDataBuffer);

                // The first call passes no buffer, so nameSize receives the required size. The
                // second call fills a buffer of that size with the device name.
                Rawinput.GetRawInputDeviceInfo((IntPtr)InputDataBuffer[0][2], Rawinput.RIDI_DEVICENAME, IntPtr.Zero, ref nameSize);
                IntPtr nameBuffer = Marshal.AllocHGlobal((int)nameSize);
                Rawinput.GetRawInputDeviceInfo((IntPtr)InputDataBuffer[0][2], Rawinput.RIDI_DEVICENAME, nameBuffer, ref nameSize);
                string deviceName = Marshal.PtrToStringAnsi(nameBuffer);
                Marshal.FreeHGlobal(nameBuffer);
                // Only input whose device name contains both "_" + product ID and "_" + vendor ID
                // is routed here. Type value 2 goes to GetDeviceRawData; types 0 and 1 are
                // ignored.
                if (deviceName.Contains("_" + DeviceID.PIDAry[0]) && deviceName.Contains("_" + DeviceID.VIDAry[0]))
                {
                    switch (Convert.ToInt32(InputDataBuffer[0][1]))
                    {
                        //收到鍵盤資料往下走.
                        case 0:
                        case 1:
                            break;
                        //收到滑鼠raw data.
                        case 2:
                            GetDeviceRawData(InputDataBuffer[3]);
                            break;
                    }
                }
                if (Msg == Win32Sets.WM_INPUT)
                {
                    // Recording happens only while the pointer is over mouse_CUS or CUS_Grid.
                    // Mouse buttons and scroll events are recorded only over mouse_CUS; over
                    // CUS_Grid alone, only keyboard keys produce tiles.
                    if (mouse_CUS.IsMouseOver || CUS_Grid.IsMouseOver)
                    {
                        KeyData = Macro.RecordMacro(InputDataBuffer);
                        if(KeyData.Button == null)
                        {
                            return IntPtr.Zero;
                        }
                        if (KeyData.Action == "Key up" || KeyData.Action == "Key down")
                        {
                            string buttonName = "";
                            bool M_OR_Key = false;
                            byte UpDown = 0;
                            try
                            {
                                // UpDown 1 means key up and 0 key down, the values
                                // CreateCUS_KEYICON uses to pick the -1-1 or -1-2 image.
                                if (KeyData.Action == "Key up") UpDown = 1;
                                else if (KeyData.Action == "Key down") UpDown = 0;
                                if (KeyData.Button == "Left Click")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "L";
                                }
                                else if (KeyData.Button == "Right Click")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "R";
                                }
                                else if (KeyData.Button == "Scroll Click")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "M";
                                }
                                else if (KeyData.Button == "Forward")
                                {

                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "5";
                                }
                                else if (KeyData.Button == "Backward")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "4";
                                }
                                else if (KeyData.Button == "Scroll Up")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "UP";
                                }
                                else if (KeyData.Button == "Scroll Down")
                                {
                                    if (!mouse_CUS.IsMouseOver)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    M_OR_Key = true;
                                    buttonName = "DOWN";
                                }
                                else                
                                {
                                    M_OR_Key = false;
                                    buttonName = KeyData.Button;
                                }
                                // This tag form is what ListCUS_KEYICON parses later. A comma key
                                // produces five fields, which that method shifts back into four.
                                string tag = KeyData.Button + "," + KeyData.Action + "," + KeyData.Kcode + "," + KeyData.VisualKcode;

                                // With time recording on, a delay tile is added before the key
                                // tile so the panel keeps the order of events. Any exception while
                                // building the tiles is swallowed, and that event is simply not
                                // added.
                                if (Recordtime.IsChecked.Value == true)
                                {
                                    if (KeyData.Delay != null)
                                        CUS_PANEL.Children.Add(CreateCUS_KEYICON(KeyData.Delay, 2, M_OR_Key, "Delay," + KeyData.Delay + "ms"));
                                }
                                CUS_PANEL.Children.Add(CreateCUS_KEYICON(buttonName, UpDown, M_OR_Key, tag));
                                CUS_SCROLL.ScrollToRightEnd();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    return IntPtr.Zero;
                }
            }
            else if (Msg == WM_USERCHANGED)
            {
                Show();

                return IntPtr.Zero;
            }

            // handled is never set, so every message also goes on to normal processing.
            return IntPtr.Zero;
        }

        private void MDelayEdit_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton btn = ((RadioButton)sender);
                // Finds the index of the tile that holds the clicked button. A delay tile edits
                // its own value. A key tile edits the delay right before it, if there is one. For
                // example, with tiles [50 ms, A down], clicking A down sets TimeDelayItemAddress
                // to 0 and shows "50".
                for (int i = 0; CUS_PANEL.Children.Count > i; i++)
                {
                    Grid BTNG = (Grid)CUS_PANEL.Children[i];
                    for (int j = 0; BTNG.Children.Count > j; j++)
                    {

                        if (BTNG.Children[j] == sender)
                        {
                            TimeDelayItemAddress = i;
                            if (btn.Content.ToString().Contains("ms"))
                            {
                                TimeEdit_TextBox.Text = btn.Content.ToString().Replace("\nms","");
                                Time_EDIT_G.Visibility = Visibility.Visible;
                                return;
                            }
                            else
                            {
                                if (i > 0)
                                {
                                    BTNG = (Grid)CUS_PANEL.Children[i - 1];
                                    for (int k = 0; BTNG.Children.Count > k; k++)
                                    {
                                        if (BTNG.Children[k] is RadioButton)
                                        {
                                            RadioButton BTN = (RadioButton)BTNG.Children[k];
                                            if (BTN.Content.ToString().Contains("ms"))
                                            {
                                                i--;
                                                TimeDelayItemAddress = i;
                                                TimeEdit_TextBox.Text = BTN.Content.ToString().Replace("\nms","");
                                                Time_EDIT_G.Visibility = Visibility.Visible;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
                // A key tile with no delay before it opens the editor with "0", and
                // TimeDelayItemAddress keeps that tile's own index. If the sender is not found in
                // the panel, TimeDelayItemAddress keeps its earlier value.
                TimeEdit_TextBox.Text = "0";
                Time_EDIT_G.Visibility = Visibility.Visible;
            }



        }

        #endregion Windows Proc

        private void MainAnime_Tick(object sender, EventArgs e)
        {
            // Opacity is the ratio of ticks so far to AnimeMaxCount. At the last tick the count
            // returns to 0 and the timer stops, so a later Start runs the fade again from the
            // beginning.
            AnimeCount++;
            AnimeArea.Opacity = AnimeCount / AnimeMaxCount;
            if (AnimeCount == AnimeMaxCount)
            {
                AnimeCount = 0;
                MainAnime.Stop();
            }
        }
    }
}
