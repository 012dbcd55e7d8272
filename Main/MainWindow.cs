/*
 * Builds the main window's runtime pieces: it sets up timers and the shared profile context menu,
 * fills the profile list and the favorite and custom-macro icon panels from files on disk, and
 * persists string settings in the registry. It also decodes status reports from the device into
 * the cached ProfileData table, the cached profile and DPI values, balloon tips and device memory
 * writes. ListingProfiles and createProfileNameItem work together: every profile item they create
 * shares the one Menu that SetWinFormControl fills. GetDeviceRawData and buildStatusChangeTips
 * share m_byCurProfile and m_byCurDPI, and a balloon tip is shown only when a report differs from
 * those cached values.
 */
using System;
using System.Windows;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO;
using System.Windows.Input;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using UILib;
namespace Main
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Windows USER32_DLL
        /// <summary>
        /// Native user32 calls for finding, restoring and foregrounding windows and for sending
        /// window messages; SW_RESTORE and SW_SHOWNORMAL below are the standard nCmdShow values for
        /// ShowWindowAsync.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern long SendMessage(IntPtr hWnd, UInt32 Msg, UInt32 wParam, UInt32 lParam);
        #endregion
        bool m_bIsFirmwareUpdated;
        bool m_bIsFirmwareUpdating;
        public static IntPtr m_hWnd;

        bool LightRes;
        bool m_bNeedLedSync;
        double LightCount, AnimeCount;
        const double AnimeMaxCount=75;
        const int C_TITLEBAR_HEIGHT = 100;
        int TimeDelayItemAddress;
        Point WindowMouseXY;

        const int SW_RESTORE = 9;
        const int SW_SHOWNORMAL = 1;
        const int WM_USERCHANGED = 0x054;

        /// <summary>
        /// Six slots describe one LED in the UI: the method, the R, G and B colour parts, the speed
        /// and the rainbow speed. The C_POS_ constants are indexes 0 to 5 into that record.
        /// </summary>
        const int C_SZ_UI_LEDPARMS = 6;
        const int C_POS_UI_LEDMTHD = 0;
        const int C_POS_UI_LEDCOLOR_R = 1;
        const int C_POS_UI_LEDCOLOR_G = 2;
        const int C_POS_UI_LEDCOLOR_B = 3;
        const int C_POS_UI_LEDSPEED = 4;
        const int C_POS_UI_RAINBOWSPEED = 5;

        /// <summary>
        /// Indexes 0 to 3 pick the TX LED, the RX LED and their background variants.
        /// </summary>
        const int C_UI_TX_LED = 0;
        const int C_UI_RX_LED = 1;
        const int C_UI_BK_TX_LED = 2;
        const int C_UI_BK_RX_LED = 3;

        bool m_bIsRxConnected;
        int m_nSelLed;
        int m_LEDUISelectPos;

        Point m_ColorXY;
        bool m_bIsDevicePlugged;
        bool m_bIsDeviceReady;
        FrameworkElement m_draggedSource;

        /// <summary>
        /// Counts how many of the eleven button labels currently read "Left Click". With no other
        /// button set to it (a count of 0 or 1), it shows the warning dialog with Dialog1 and hides
        /// Dialog2. It returns the count in both cases, so the caller decides whether to go on; for
        /// example, if only LKEY_N shows "Left Click", the count is 1 and the warning appears.
        /// </summary>
        int CheckLeftButton()
        {
            int count = 0;
            if (LKEY_N.Content.ToString() == "Left Click") count++; if (RKEY_N.Content.ToString() == "Left Click") count++;
            if (MKEY_N.Content.ToString() == "Left Click") count++; if (KEY4_N.Content.ToString() == "Left Click") count++;
            if (KEY5_N.Content.ToString() == "Left Click") count++; if (ROLLR_N.Content.ToString() == "Left Click") count++;
            if (KEYDPI_N.Content.ToString() == "Left Click") count++; if (KEYAIM_N.Content.ToString() == "Left Click") count++;
            if (ROLLL_N.Content.ToString() == "Left Click") count++; if (TILTL_N.Content.ToString() == "Left Click") count++;
            if (TILTR_N.Content.ToString() == "Left Click") count++;
            // The match is an exact, case-sensitive string compare against each label's current
            // Content.
            if (count <= 1)
            {
                WarningDialog1Text.Text = "Please set 'Left Click' to other button!";
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
                return count;
            }
            else
            {
                return count;
            }
        }

        void SetWinFormControl()
        {
            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds. So
            // StartListDevice ticks every 1 ms, MainAnime every 25 ms, LightAnime every 50 ms and
            // LinkProgram every 1.5 s.
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 0, 1);
            StartListDevice.Tick += new EventHandler(StartListDevice_Tick);
            MainAnime.Interval = new TimeSpan(0, 0, 0, 0, 25);
            MainAnime.Tick += new EventHandler(MainAnime_Tick);
            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, 50);
            LightAnime.Tick += new EventHandler(LightAnime_Tick);
            LinkProgram.Interval = new TimeSpan(0, 0, 0, 1, 500);
            LinkProgram.Tick += new EventHandler(LinkProgram_Tick);
			
            // One menu instance, 100 wide, is built here and later attached to every profile item
            // by createProfileNameItem. Its three items share the same width, height, style and
            // zero padding so they line up with the menu.
            Menu.Focusable = false;
            Menu.Width = 100;
            
            System.Windows.Controls.MenuItem Rename = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem Delete = new System.Windows.Controls.MenuItem();
			System.Windows.Controls.MenuItem Link = new System.Windows.Controls.MenuItem();
            
            Rename.Focusable = false;
            Delete.Focusable = false; 
			Link.Focusable = false;
            
            Rename.Foreground = Line000000;
            Delete.Foreground = Line000000;
			Link.Foreground = Line000000;
            
            Rename.Width = 100;
            Delete.Width = Rename.Width;
			Link.Width = Rename.Width;
            
            Rename.Height = 18;
            Delete.Height = Rename.Height;
			Link.Height = Rename.Height;
            
            Rename.Padding = new Thickness(0, 0, 0, 0);
            Delete.Padding = new Thickness(0, 0, 0, 0);
			Link.Padding = new Thickness(0, 0, 0, 0);
            
            Rename.Header = "Rename";
            Delete.Header = "Delete";
			Link.Header = "Link Program";
            
            Rename.Style = (Style)this.FindResource("MenuItem_I");
            Delete.Style = (Style)this.FindResource("MenuItem_I");
			Link.Style = (Style)this.FindResource("MenuItem_I");
           
            Rename.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(ProfileRename);
            Delete.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(ProfileDelete);
			Link.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(ProfileLink);
            
            // The order of adding sets the display order: Link Program first, then Rename, then
            // Delete.
            Menu.Items.Add(Link);
            Menu.Items.Add(Rename);
            Menu.Items.Add(Delete);
            
            APVer.Content = "V"+Define.SoftWareVer;
            // The four pulse colour boxes get their TextChanged handlers here, so edits have an
            // effect only after this method has run.
            PULSE_R.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_R_TextChanged);
            PULSE_G.TextChanged += new System.Windows.Controls.TextChangedEventHandler( PULSE_G_TextChanged);
            PULSE_B.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_B_TextChanged);
            PULSE_RGB.TextChanged += new System.Windows.Controls.TextChangedEventHandler(PULSE_RGB_TextChanged);
        }
        
        void ListingProfiles()
        {
            // The search covers subfolders too. When no *.P file exists, a Default.P is written
            // from the embedded resource together with a Default.L of four empty lines, and the
            // folder is scanned again so the list is never empty.
            string[] paths = Directory.GetFiles(Define.MYPROFILES, "*.P", SearchOption.AllDirectories);
            if (paths.Length == 0)
            {
            			File.WriteAllBytes(Define.MYPROFILES + "Default" + ".P", Properties.Resources.ProfileDefault);
            			File.WriteAllLines(Define.MYPROFILES + "Default" + ".L", new string[] { "", "", "", "" });
            			paths = Directory.GetFiles(Define.MYPROFILES, "*.P", System.IO.SearchOption.AllDirectories);
            }
			// The list is cleared first, so calling this again rebuilds it rather than appending.
			ProfileList_W.Children.Clear();
			for (int i = 0; i < paths.Length; i++)
			{
				// The shown name is the path without the profiles folder and without ".P". For
				// example, MYPROFILES + "FPS.P" becomes "FPS", and a file in a subfolder keeps its
				// relative folder in the name.
				System.Windows.Controls.TextBox newprofile = createProfileNameItem(paths[i].Replace(Define.MYPROFILES, "").Replace(".P", ""));
				ProfileList_W.Children.Add(newprofile);
				
			}
        }

        TextBox createProfileNameItem(string name)
        {			
            // Each item is read-only when created. Double-click, focus, mouse-leave and key
            // handlers are hooked below, and every item shares this.Menu as its context menu.
            TextBox newprofile = new TextBox 
            {
                Style=(Style)this.FindResource("ProfileListTextBox"),
                Text=name,
                Width = 210,
                Height = 39,
                IsReadOnly = true,
                Padding = new Thickness(32, 0, 0, 0),
                Foreground = Line808080,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                FontSize = 16
            };
		
            newprofile.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(ProfileButton_MouseDoubleClick);
            newprofile.IsKeyboardFocusedChanged += new DependencyPropertyChangedEventHandler(ProfileButton_IsKeyboardFocusedChanged);
            newprofile.MouseLeave += new System.Windows.Input.MouseEventHandler(ProfileButton_MouseLeave);
            newprofile.KeyDown += new KeyEventHandler(ProfileButton_KeyDown);
            newprofile.ContextMenu = this.Menu;       
            return newprofile;
        }

        void GetMyFaList()
        {
            // Each favorite is a *.txt file whose text is split on (char)61, the '=' character.
            // The first field becomes the label's Tag, and the second must be a valid URI for the
            // background icon. A file with fewer than two fields throws an index exception here.
            string[] paths = Directory.GetFiles(Define.MYFAVORITES, "*.txt", SearchOption.AllDirectories);
            
            MyFaPanel.Children.Clear();
            for (int i = 0; i < paths.Length; i++)
            {
                Label L = new Label();
                string[] Records = File.ReadAllText(paths[i]).Split(new char[] { (char)61 });

                L.Content = paths[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "");
                L.Tag = Records[0];
                L.Width = 58;
                L.Height = 80;
                L.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                L.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                // The 80-high label gets a top padding of 61, which pushes the caption below the
                // icon area.
                L.Padding = new Thickness(2, 61, 0, 0);
                L.Foreground = Brushes.White;
                LabelSet.BackGround(L, new Uri(Records[1]));
                L.Style = (Style)this.FindResource("FunctionStyle");
                L.FontSize = 8;
                L.MouseDown += new System.Windows.Input.MouseButtonEventHandler(Label_MouseDown);
                L.GiveFeedback += new GiveFeedbackEventHandler(Item_GiveFeedBack);
                
                // The delete button is tagged with the favorite's file-based name so
                // DELETE_FAVORITE_Click can find the file. It starts hidden, and the grid that
                // holds it gets the mouse enter and leave handlers.
                Button CloseSign = new Button();
                CloseSign.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                CloseSign.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                CloseSign.Height = 18;
                CloseSign.Width = 18;
                CloseSign.Tag = L.Content;
                CloseSign.Content = "";
                CloseSign.Visibility = Visibility.Hidden;
                CloseSign.Click += new RoutedEventHandler(DELETE_FAVORITE_Click);
                CloseSign.Style = (Style)this.FindResource("CloseButton2");

                // The label and the button go into one grid cell, so the 18x18 button sits over
                // the label's top-right corner.
                Grid G = new Grid();
                G.MouseEnter += new System.Windows.Input.MouseEventHandler(G_MouseEnter);
                G.MouseLeave += new System.Windows.Input.MouseEventHandler(G_MouseLeave);
                G.Children.Add(L);
                G.Children.Add(CloseSign);

                MyFaPanel.Children.Add(G);
            }
        }

        void GetMyCUList()
        {
            // Each custom macro is a *.M file read line by line. The third-from-last line is the
            // display name and the second-from-last is the icon URI, so a file needs at least
            // three lines. For example, in a 10-line file the name is line index 7 and the icon is
            // index 8.
            string[] paths = Directory.GetFiles(Define.MYCUSTOM, "*.M", SearchOption.AllDirectories);

            MyCUPanel.Children.Clear();

            for (int i = 0; i < paths.Length; i++)
            {
                Label L = new Label();
                string[] Records = File.ReadAllLines(paths[i]);
                L.Content = Records[Records.Length - 3];
                // Every custom icon gets the same Tag, "Macro", unlike favorites, which take their
                // Tag from the file.
                L.Tag = "Macro";
                L.Width = 58;
                L.Height = 80;
                L.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                L.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                L.Padding = new Thickness(2, 61, 0, 0);
                L.Foreground = Brushes.White;
                LabelSet.BackGround(L, new Uri(Records[Records.Length - 2]));
                L.Style = (Style)this.FindResource("FunctionStyle");
                L.FontSize = 8;
                L.MouseDown += new System.Windows.Input.MouseButtonEventHandler(Label_MouseDown);
                L.GiveFeedback += new GiveFeedbackEventHandler(Item_GiveFeedBack);

                Button CloseSign = new Button();
                CloseSign.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                CloseSign.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                CloseSign.Height = 18;
                CloseSign.Width = 18;
                // This tag is the macro name read from the file, not the file name, and
                // DELETE_MACROICON_Click receives it.
                CloseSign.Tag = L.Content;
                CloseSign.Content = "";
                CloseSign.Visibility = Visibility.Hidden;
                CloseSign.Click += new RoutedEventHandler(DELETE_MACROICON_Click);
                CloseSign.Style = (Style)this.FindResource("CloseButton2");

                Grid G = new Grid();
                G.MouseEnter += new System.Windows.Input.MouseEventHandler(G_MouseEnter);
                G.MouseLeave += new System.Windows.Input.MouseEventHandler(G_MouseLeave);
                G.Children.Add(L);
                G.Children.Add(CloseSign);

                MyCUPanel.Children.Add(G);
            }
        }

        /// <summary>
        /// Each element of Data is converted to a byte, so a value outside 0 to 255 throws an
        /// OverflowException, and an empty list fails at bData[0]. Only reports whose first byte is
        /// 0x03 are handled, with sub-type 0xA2 or 0xA3; all others are ignored.
        /// </summary>
        private void GetDeviceRawData(ArrayList Data)
        {
            byte[] bData;
            bData = new Byte[Data.Count];
            for (int i=0;i<bData.Length;i++)
            {
                bData[i] = Convert.ToByte(Data[i]);
            }
            switch (bData[0])
            {
                case 0x03:
                    switch (bData[1])
                    {
                        // A profile report: the low nibble of byte 2 is the profile and the low
                        // nibble of byte 3 is the DPI level, stored in the cache with 0x40 set.
                        // For example, {03, A2, 12, 01} gives profile 2 and level 1, stored as
                        // 0x41.
                        case 0xA2:
                        {
                            NotifyIconObject.HideBalloonTooltip();
                            Define.Profile = (byte)(bData[2] & 0x0f);
							byte NewDPILevel = (byte)(bData[3] & 0x0f);
                            ProfileData[Define.Profile][Define.DPILEVEL] = (byte)(0x40 | NewDPILevel);
                            if ((m_byCurProfile != Define.Profile) || (m_byCurDPI != NewDPILevel))
                            {
                                NotifyIconObject.ShowBalloonTip(buildStatusChangeTips(Define.Profile, NewDPILevel)); 
                            	//App已取得消息,更新暫存狀態
                            	m_byCurProfile = Define.Profile;
                            	m_byCurDPI = NewDPILevel;
                            }

                            // Memory byte 0x10 keeps its high nibble, which falls back to 0x40
                            // when it is outside 0x10 to 0x40, and the new profile goes into the
                            // low nibble. For example, 0x35 with profile 2 becomes 0x32, and 0x75
                            // becomes 0x42. InitProfileChange then runs against the updated
                            // profile.
                            int nData = 0x40;
                            IcGM.readMemoryByte(0x10, ref nData);
                            nData &= 0xf0;
                            if ((nData < 0x10) || (nData > 0x40))
                            {
                                nData = 0x40;
                            }
                            nData |= Define.Profile;
                            IcGM.writeMemoryByte(0x10, nData,false);
                            InitProfileChange();
                            break;
                        }
                        // A DPI report: byte 2 is the level, used unmasked, and bytes 3 and 4 are
                        // stored as the two bytes of that level's DPI slot at DPI1 + level * 2.
                        // Level 2, for example, fills DPI1+4 and DPI1+5. The profile is unchanged,
                        // so only the cached DPI is compared.
                        case 0xA3:
                        {
                            NotifyIconObject.HideBalloonTooltip();

							byte NewDPILevel = bData[2];
                            ProfileData[Define.Profile][Define.DPILEVEL] = (byte)(0x40 | NewDPILevel);
                            
                            int nAddr = Define.DPI1 + NewDPILevel * 2;
                            ProfileData[Define.Profile][nAddr] = bData[3];
                            ProfileData[Define.Profile][nAddr + 1] = bData[4];
                            
                            if (m_byCurDPI != NewDPILevel) 
                            {
                                NotifyIconObject.ShowBalloonTip(buildStatusChangeTips(Define.Profile,NewDPILevel));
                                //App已取得消息,更新暫存狀態
                                m_byCurDPI = NewDPILevel;
                            }
                            // The level byte is written back into the current profile's area on
                            // the device before loadDPISettings refreshes the DPI display from the
                            // updated cache.
                            IcGM.writeMemoryByte(IcGM.getCurrentProfileAddress() + Define.DPILEVEL, ProfileData[Define.Profile][Define.DPILEVEL],false);
                            loadDPISettings();
                            break;
                        }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Profile 0 is shown as "Default" and profiles 1 to 3 by number. Any other profile gives
        /// an empty string with no DPI part. A DPI of 0 to 3 is appended as 1-based, so (2, 1)
        /// gives "Profile : 2  DPI : 2"; any other DPI is left off.
        /// </summary>
        string buildStatusChangeTips(int nProfile,int nDPI)
        {
            string sTips;
            switch (nProfile)
            {
                case 0: sTips = $"Profile : Default";break;
                case 1: sTips = $"Profile : {nProfile}"; break;
                case 2: sTips = $"Profile : {nProfile}"; break;
                case 3: sTips = $"Profile : {nProfile}"; break;
                default: return string.Empty;
            }
            if ((nDPI >= 0) && (nDPI < 4))
            {
                sTips += $"  DPI : {(nDPI +1)}";
            }
            return sTips;
        }

        /// <summary>
        /// Creates Software\Company\Product under the current user if missing, then stores the
        /// value. A registry error is a SystemException, so it returns false.
        /// </summary>
        bool SetRegSetting(string Key, string Value)
        {
            // Returns true only if opening the key and SetValue both finish without a
            // SystemException. A null key from openGamingMouseRegistry raises a
            // NullReferenceException, which is also a SystemException, so it yields false. The
            // using declaration disposes the key when the try block ends.
            try
            {
                using RegistryKey ProductKey = NotifyIconObject.openGamingMouseRegistry();
                ProductKey.SetValue(Key, Value);
            }
            catch (System.SystemException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A missing value makes GetValue return null, so ToString throws a NullReferenceException
        /// that the catch turns into "". Callers therefore cannot tell a missing setting from a
        /// registry error or a stored empty string.
        /// </summary>
        string GetRegSetting(string Key)
        {
            string Value = "";
            try
            {
                using RegistryKey ProductKey = NotifyIconObject.openGamingMouseRegistry();
                Value = ProductKey.GetValue(Key).ToString();
            }
            catch (System.SystemException)
            {
                return "";
            }
            return Value;
        }
    }
}
