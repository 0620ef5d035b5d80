using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OfficeBySquare.Tests
{
    /// <summary>
    /// Drives the modal dialogs from a WinForms Timer on the thread that shows them, and keeps the
    /// registry key that the forms read and write.
    /// </summary>
    static class Dialogs
    {
        public const string PayTitle = "Údaje o platbe pre vygenerovanie QR kódu";
        public const string CredentialsTitle = "Prihlasovacie údaje k portálu bysquare.com";
        public const string KeyPath = @"Software\unSigned\OfficeBySquare";

        /// <summary>
        /// Runs act once, on a later tick, on the visible open form with this title. Disposing the
        /// timer that it returns stops the wait.
        /// </summary>
        public static Timer When(string title, Action<Form> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == title);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Stores a user name and a password as an older version left them (Base64 alone), so the
        /// payment dialog opens without the credentials dialog.
        /// </summary>
        public static void StoreCredentials()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("Username", PayDataForm.EncodeString("user"));
                key.SetValue("Password", PayDataForm.EncodeString("secret"));
            }
        }

        /// <summary>
        /// Counts the display's top-level windows with xwininfo; every tooltip has one.
        /// </summary>
        public static int TopLevelWindows()
        {
            Application.DoEvents();
            var info = new ProcessStartInfo("xwininfo", "-root -children") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process xwininfo = Process.Start(info))
            {
                int windows = xwininfo.StandardOutput.ReadToEnd().Split('\n').Count(line => line.TrimStart().StartsWith("0x"));
                xwininfo.WaitForExit();
                return windows;
            }
        }

        public static RegistryKey OpenKey()
        {
            return Registry.CurrentUser.OpenSubKey(KeyPath);
        }

        public static void RemoveKey()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
        }
    }
}
