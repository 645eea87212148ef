using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELSAFEN.Tests
{
    /// <summary>
    /// Opens the settings window as Program does, pumps its messages, and reads what the winmm
    /// stand-in was told (MCI_LOG).
    /// </summary>
    static class Ui
    {
        public static string Log;

        /// <summary>
        /// Closes what an earlier test left open (a failed one), as only Close stops its clips.
        /// </summary>
        public static MainForm Open(string culture = "en-US")
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                open.Close();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            Log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("MCI_LOG", Log);
            MainForm form = new MainForm(new string[0]);
            form.Show();
            form.Activate();
            Pump(() => false, 300);
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static TreeNode Node(Form form, string name)
        {
            return Find<TreeView>(form, "treeViewGesture").Nodes.Find(name, true)[0];
        }

        /// <summary>Shows the Gesture tab, as a user does, and selects the node.</summary>
        public static void Select(Form form, string name)
        {
            TreeView tree = Find<TreeView>(form, "treeViewGesture");
            Find<TabControl>(form, "tabControl").SelectedTab = (TabPage)tree.Parent;
            tree.SelectedNode = Node(form, name);
            Pump(() => false, 100);
        }

        /// <summary>Sends MM_MCINOTIFY with MCI_NOTIFY_SUCCESSFUL to the window's WndProc.</summary>
        public static void Notify(Form form)
        {
            Message m = Message.Create(form.Handle, Library.MciLib.MM_MCINOTIFY, (IntPtr)Library.MciLib.MCI_NOTIFY_SUCCESSFUL, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { m });
        }

        public static void Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The commands logged since the mark, in order.</summary>
        public static string[] Commands(int mark = 0)
        {
            return File.ReadAllLines(Log).Skip(mark).ToArray();
        }

        /// <summary>Each expected command stands in the log after the one before it.</summary>
        public static void InOrder(string[] commands, params string[] expected)
        {
            int at = 0;
            foreach (string command in expected)
            {
                at = Array.IndexOf(commands, command, at) + 1;
                Assert.True(at > 0, "missing in order: " + command + "\n" + string.Join("\n", commands));
            }
        }

        /// <summary>Makes the key anew with these values.</summary>
        public static void Settings(params object[] namesAndValues)
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Brirarel", false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Brirarel"))
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue((string)namesAndValues[i], namesAndValues[i + 1], RegistryValueKind.DWord);
        }

        public static object Setting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Brirarel"))
                return key.GetValue(name);
        }
    }
}
