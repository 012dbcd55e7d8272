/*
 * Puts the application in the Windows notification area with a double-click and a right-click menu
 * that reopen the main window, toggle on-screen tips and exit, and keeps two per-user settings.
 * StartNotifyIcon builds the icon and menu, sizing the menu entries by the scale matrix from
 * ScaleForm.Scale. ShowBalloonTip is the entry point for tips and checks the OSD flag in the
 * current user's registry key on each call. OSD_Click flips that same value, and StartNotifyIcon
 * reads it for the menu label. SetAppStart toggles a Task Scheduler task that starts the program
 * at logon, and CloseNotifyIcon tears the icon down.
 */
using HID;
using Main.Properties;
using System;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using TaskScheduler;
using Size = System.Drawing.Size;
using FontStyle = System.Drawing.FontStyle;

namespace Main
{
    /// <summary>
    /// The tray icon and its menu live in static fields. StartNotifyIcon must run first, because it
    /// sets MainWin, which the click handlers show.
    /// </summary>
    class NotifyIconObject
    {
        static Window MainWin;
        static string DeviceName = Define.Product;

        /// <summary>
        /// Replaced by a fresh instance in StartNotifyIcon and set to null by CloseNotifyIcon, so
        /// the members that touch it need StartNotifyIcon to have run and CloseNotifyIcon not to
        /// have run yet.
        /// </summary>
        internal static NotifyIcon notifyIcon = new NotifyIcon();
        /// <summary>
        /// The menu and its items are created once with the class and reused; StartNotifyIcon fills
        /// in the text, look and handlers of Center, OSD and Exit.
        /// </summary>
        internal static ContextMenuStrip SystemIcoMenu = new ContextMenuStrip();
        internal static ToolStripMenuItem Exit = new ToolStripMenuItem();
        internal static ToolStripMenuItem OSD = new ToolStripMenuItem();
        internal static ToolStripMenuItem AppStart = new ToolStripMenuItem();
        internal static ToolStripMenuItem Center = new ToolStripMenuItem();

        internal static void DisableBalloonTip()
        {
            // Tips are stopped by hiding the whole icon, which stays hidden until ShowBalloonTip
            // or StartNotifyIcon sets Visible again.
            notifyIcon.Visible = false;

        }
        internal static void ShowBalloonTip(String TipText)
        {
            // The tray menu's OSD item turns these tips off.
            if (!isOSDEnabled())
            {
                return;
            }

            // Hiding the icon before changing the text clears any tip still on screen, and the
            // icon must be visible again before it can show the new one.
            notifyIcon.Visible = false;
            notifyIcon.BalloonTipText = TipText;
            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(100);

        }

        internal static void HideBalloonTooltip()
        {

            // Removing the icon and adding it back clears a balloon that is showing; the check
            // keeps an icon hidden on purpose, as by DisableBalloonTip, from reappearing.
            if (notifyIcon.Visible == true)
            {
                notifyIcon.Visible = false;
                notifyIcon.Visible = true;
            }

        }
        internal static void StartNotifyIcon(Window W)
        {
            // Scale reads the presentation source of Application.Current.MainWindow, so that
            // window must already have a window handle when this runs.
            System.Windows.Media.Matrix Scalem = ScaleForm.Scale();
            MainWin = W;
            notifyIcon = new NotifyIcon();
            notifyIcon.BalloonTipText = DeviceName;
            notifyIcon.Text = DeviceName;
            notifyIcon.Icon = Resources._3251224;
            notifyIcon.ContextMenuStrip = SystemIcoMenu;
            notifyIcon.Visible = true;
            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);

            // Each size is the 150 by 22 base divided by the scale factors and truncated: at 150%
            // scaling, where M11 and M22 are 1.5, this gives 100 by 14; at 100% it stays 150 by
            // 22.
            SystemIcoMenu.Size = new Size((int)(150 / Scalem.M11), (int)(22 / Scalem.M22));

            // The order here is the order on the menu, top to bottom.
            SystemIcoMenu.Items.AddRange(new ToolStripItem[] { Center, OSD, Exit });
            SystemIcoMenu.BackColor = Color.White;

            // Exit and Center take their labels from the first row of the language table, while
            // OSD uses fixed English text.
            Exit.Text = Language.LanguageArray[0][157];
            Exit.Font = new Font("Arial", 12, FontStyle.Regular); // 字体样式
            Exit.Size = new Size((int)(150 / Scalem.M11), (int)(22 / Scalem.M22));
            Exit.TextAlign = ContentAlignment.MiddleLeft; //設置文字上下左右。
            Exit.ForeColor = Color.Black; // 字体颜色
            Exit.Click += new EventHandler(Exit_Click);

            // The label names the action a click will take, so it reads the opposite of the
            // current setting.
            if (isOSDEnabled())
            {
                OSD.Text = "Disable OSD";
            }
            else
            {
                OSD.Text = "Enable OSD";
            }
            OSD.Font = new Font("Arial", 12, FontStyle.Regular); // 字体样式
            OSD.Size = new Size((int)(150 / Scalem.M11), (int)(22 / Scalem.M22));
            OSD.TextAlign = ContentAlignment.MiddleLeft; //設置文字上下左右。
            OSD.ForeColor = Color.Black; // 字体颜色
            // A second start would wire the toggle twice, and one click would then undo itself.
            OSD.Click -= new EventHandler(OSD_Click);
            OSD.Click += new EventHandler(OSD_Click);

            Center.Text = Language.LanguageArray[0][156];
            Center.Font = new Font("Arial", 12, FontStyle.Regular); // 字体样式
            Center.Size = new Size((int)(150 / Scalem.M11), (int)(22 / Scalem.M22));
            Center.TextAlign = ContentAlignment.MiddleLeft; //設置文字上下左右。
            Center.ForeColor = Color.Black; // 字体颜色
            Center.Click += new EventHandler(Center_Click);
        }

        internal static void CloseNotifyIcon()
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = false;
                notifyIcon.Dispose();
                notifyIcon = null;
            }
        }

        /// <summary>
        /// Only the left button opens the window; a right click is left to the attached context
        /// menu.
        /// </summary>
        static void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainWin.Show();
            }
        }

        static void Exit_Click(object sender, EventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }
        static void Web_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.vendor.example/") { UseShellExecute = true });
        }
        internal static void SetAppStart()
        {
            TaskSchedulerClass scheduler;
            ITaskFolder folder;
            scheduler = new TaskSchedulerClass();
            scheduler.Connect();
            // Works in the root folder and acts as a toggle keyed by the task name: an existing
            // task whose description equals DeviceName is deleted, and a missing one is created.
            folder = scheduler.GetFolder(@"\");

            try
            {
                // GetTask throws when no task of that name exists, and that exception leads to the
                // create branch; a task of that name with another description is left alone and
                // the label is not changed.
                if (folder.GetTask(DeviceName).Definition.RegistrationInfo.Description == DeviceName)
                {
                    folder.DeleteTask(DeviceName, 0);
                    AppStart.Text = Language.LanguageArray[0][163];
                }
            }
            catch (Exception)
            {
                ITaskDefinition task = scheduler.NewTask(0);
                task.RegistrationInfo.Author = Define.Company;
                task.RegistrationInfo.Description = DeviceName;
                // The task starts at each user logon and runs this same executable with the -s
                // argument at the highest run level.
                task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_LOGON);
                IExecAction action = (IExecAction) task.Actions.Create(_TASK_ACTION_TYPE.TASK_ACTION_EXEC);
                action.Path = Process.GetCurrentProcess().MainModule.FileName;
                action.Arguments = "-s";
                task.Principal.RunLevel = _TASK_RUNLEVEL.TASK_RUNLEVEL_HIGHEST;
                // PT0S is a zero ISO 8601 duration, which Task Scheduler treats as no time limit;
                // the next two settings let the task start on battery and when the machine is not
                // idle.
                task.Settings.ExecutionTimeLimit = "PT0S";
                task.Settings.DisallowStartIfOnBatteries = false;
                task.Settings.RunOnlyIfIdle = false;

                // CREATE_OR_UPDATE replaces any task already registered under DeviceName.
                folder.RegisterTaskDefinition(DeviceName, task, (int)_TASK_CREATION.TASK_CREATE_OR_UPDATE, "", "", _TASK_LOGON_TYPE.TASK_LOGON_NONE, null);
                AppStart.Text = Language.LanguageArray[0][164];
            }
        }
        static void AppStart_Click(object sender, EventArgs e)
        {
            SetAppStart();
        }
        /// <summary>
        /// CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if needed, for writing;
        /// callers own the returned key and dispose it, as both callers here do with using.
        /// </summary>
        public static RegistryKey openGamingMouseRegistry()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\" + Define.Company + @"\" + DeviceName, true);

        }
        /// <summary>
        /// A missing value counts as enabled and is written back as TRUE, so tips default to on;
        /// any stored value other than the exact string TRUE, such as true or FALSE, reads as
        /// disabled.
        /// </summary>
        public static bool isOSDEnabled()
        {
            using RegistryKey SoftwareKey = openGamingMouseRegistry();
            Object Value = SoftwareKey.GetValue("OSD");
            if (Value == null)
            {
                SoftwareKey.SetValue("OSD", "TRUE");
                return true;
            }
            else
            {
                if (Value.ToString() == "TRUE")
                {
                    return true;
                }
            }
            return false;
        }
        static void OSD_Click(object sender, EventArgs e)
        {
            using RegistryKey SoftwareKey = openGamingMouseRegistry();
            // Seeding a missing value with TRUE makes the first click turn tips off, matching the
            // default in isOSDEnabled.
            if (SoftwareKey.GetValue("OSD") == null)
            {
                SoftwareKey.SetValue("OSD", "TRUE");
            }
            if (SoftwareKey.GetValue("OSD").ToString() == "TRUE")
            {
                SoftwareKey.SetValue("OSD", "FALSE");
                OSD.Text = "Enable OSD";
            }
            else
            {
                // If this write fails with a SystemException, the label keeps its old text and the
                // stored value stays as it was.
                try
                {SoftwareKey.SetValue("OSD", "TRUE");
                OSD.Text = "Disable OSD";
                }
                catch (SystemException)
                {
                    
                }
              

            }
        }
        static void Center_Click(object sender, EventArgs e)
        {
            // Same effect as a left double-click on the icon.
            MainWin.Show();
        }
    }
}
