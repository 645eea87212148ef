/*
 * Starts the application only when a per-user registry key exists and no other instance holds the
 * named mutex. Otherwise it brings a running instance's window forward and exits. The mutex handle
 * from IsMainAPExist stays open in the first process, so later launches detect it and take the
 * window-lookup path instead.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using TELSAFEN.Language;

namespace TELSAFEN
{
    static class Program
    {

        const int SW_RESTORE = 9;
        const int SW_SHOWNOACTIVATE = 4;
        /// <summary>
        /// Win32 error code that CreateMutex leaves as the last error when the named mutex was
        /// already present.
        /// </summary>
        const int ERROR_ALREADY_EXISTS = 183;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error in IsMainAPExist read the error that
        /// CreateMutex set.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("User32.dll")]
        public extern static IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        static extern int SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 主應用程式的進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // A missing key ends the program before any mutex or window is created; the key is
            // only tested for presence and none of its values are read.
            RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey("Software\\Brirarel");

            if (settingsKey == null)
            {
                return;
            }
            settingsKey.Close();

            if (IsMainAPExist() == false)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(args));
            }
            else
            {
                // The lookup goes by executable name. The TELSAFEN_Win8 name is tried only when no
                // TELSAFEN process other than this one is found.
                Process[] processes = Array.FindAll(Process.GetProcessesByName("TELSAFEN"), p => p.Id != Process.GetCurrentProcess().Id);
                if (processes.Length > 0)
                {
                    for (int i = 0; i < processes.Length; i++)
                    {
                        // Processes without a main window report a zero handle and are skipped;
                        // the loop stops after the first window it shows.
                        if (processes[i].MainWindowHandle.ToInt32() != 0)
                        {
                            ShowWindow(processes[i].MainWindowHandle, SW_SHOWNOACTIVATE);
                            SetForegroundWindow(processes[i].MainWindowHandle);
                            break;
                        }
                    }
                }
                else
                {
                    Process[] processesWin8 = Process.GetProcessesByName("TELSAFEN_Win8");
                    if (processesWin8.Length > 0)
                    {
                        for (int i = 0; i < processesWin8.Length; i++)
                        {
                            if (processesWin8[i].MainWindowHandle.ToInt32() != 0)
                            {
                                ShowWindow(processesWin8[i].MainWindowHandle, SW_SHOWNOACTIVATE);
                                SetForegroundWindow(processesWin8[i].MainWindowHandle);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No other instance was found under either name, so the process exits
                        // without showing anything.
                        return;
                    }

                }
            }
        }

        public static bool IsMainAPExist()
        {
            // The handle is never closed here, so the name stays in use until this process exits.
            IntPtr hMutex = CreateMutex(IntPtr.Zero, true, "BRIVERIA Smart Gesture");
            if (hMutex == IntPtr.Zero)
                throw new ApplicationException("Failure creating mutex: " + Marshal.GetLastWin32Error().ToString("X"));
            else if (Marshal.GetLastWin32Error() == ERROR_ALREADY_EXISTS)
            {
                ReleaseMutex(hMutex);
                return true;
            }
            return false;
        }
    }
}
