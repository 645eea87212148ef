/*
 * Drives video clips through text commands sent to winmm's mciSendString. Each clip is opened as
 * an mpegvideo device whose alias is the file name itself, so every later command addresses the
 * clip by that same string. A clip is opened into a child window of a form, then played, paused,
 * hidden or closed. curFileName tracks the clip that is playing, strFileName the clip to resume,
 * and mciPause whether the timer paused playback. The timer handler pauses when the main form
 * reports its video as inactive and resumes through BackPlay when it turns active again, while
 * MainForm.pMain.isS3Resume changes how clips are opened, played and stopped.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TELSAFEN.Library
{
    public class MciLib
    {
        /// <summary>
        /// These match the Windows MM_MCINOTIFY message and its MCI_NOTIFY_SUCCESSFUL code, which a
        /// window receives after a command sent with notify.
        /// </summary>
        public const int MM_MCINOTIFY = 0x03B9;
        public const int MCI_NOTIFY_SUCCESSFUL = 1;
        /// <summary>
        /// Holds only the last command sent. Every method overwrites it before each call.
        /// </summary>
        private string mciCommand;
        public String curFileName;
        /// <summary>
        /// When true, a clip loops with repeat and seeks keep the current position. When false, it
        /// plays once with notify and seeks rewind to the start.
        /// </summary>
        public bool IsOneFile;
        private MainForm formMain;
        public String strFileName;
        /// <summary>
        /// Set and cleared only by the timer handler. While it is true, Play only records the
        /// requested clip and BackPlay does nothing.
        /// </summary>
        public bool mciPause;
        public Timer chk_timer;

        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        private static extern long mciSendString(String strCommand, StringBuilder strReturn, int iReturnLength, IntPtr oCallback);

        public MciLib()
        {
            this.strFileName = "";
            this.mciPause = false;
            // The constructor does not start this timer; it ticks only once something enables
            // chk_timer.
            chk_timer = new Timer();
            chk_timer.Interval = 1;
            chk_timer.Tick += new EventHandler(this.Message_TimerEventProcess);
            mciCommand = string.Empty;
            curFileName = string.Empty;
            IsOneFile = true;
            // Reads the static main form here, so MainForm.pMain must be set before construction
            // or formMain stays null until Play assigns it.
            formMain = MainForm.pMain;
        }

        void mciSendStr(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr oCallback)
        {
            // The MCI result code is dropped, so callers get no sign of a failed command.
            mciSendString(strCommand, strReturn, iReturnLength, oCallback);
        }

        public void InitOpen(string FileName, Form ParentForm)
        {
            // The device window is created as a child of the given form's handle, so the video
            // draws inside that form.
            mciCommand = "open " + FileName + " type mpegvideo" + " alias " + FileName + " style child parent " + ParentForm.Handle.ToString();
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            mciCommand = "seek " + FileName + " to start";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            // Places the video window at a fixed rectangle inside the parent form.
            mciCommand = "put " + FileName + " window at 43 224 286 349";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }

        public void Open(string FileName, Form ParentForm)
        {
            // Unlike InitOpen, the parent here is the PanelPlayer control inside VideoWnd. Both
            // controls must exist on the form or the lookup throws.
            mciCommand = "open " + FileName + " type mpegvideo" + " alias " + FileName + " style child parent " + ParentForm.Controls["VideoWnd"].Controls["PanelPlayer"].Handle.ToString();
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);

            // A seek with no target keeps the current position, which happens when isS3Resume is
            // set or a single clip loops. Otherwise the clip is rewound to its start.
            if (MainForm.pMain.isS3Resume)
            {
                mciCommand = "seek " + FileName;
            }
            else
            {
                if (IsOneFile)
                    mciCommand = "seek " + FileName;
                else
                    mciCommand = "seek " + FileName + " to start";
            }
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            mciCommand = "put " + FileName + " window at 0 0 286 349";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }

        public void ConfigPlayingWindow(string FileName)
        {
            mciCommand = "window " + FileName + " state no activate";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }

        public void Play(string FileName, Form ParentForm)
        {
            // While the timer has playback paused, the request is only remembered in strFileName,
            // so the timer's resume plays it.
            if (mciPause == false)
            {
                // When isS3Resume is set, the current clip's device is closed and reopened before
                // playing. The flag clears only if a clip was current, so with none it stays set
                // for the next call.
                if (MainForm.pMain.isS3Resume)
                {
                    if (this.curFileName != string.Empty)
                    {
                        this.Close(this.curFileName);
                        this.Open(this.curFileName, ParentForm);
                        MainForm.pMain.isS3Resume = false;
                    }
                    // The requested clip is then played even when it equals the one just reopened.
                    this.curFileName = FileName;
                    this.formMain = (MainForm)ParentForm;
                    this.strFileName = FileName;
                    if (IsOneFile)
                    {
                        this.mciCommand = "play " + FileName + " repeat";
                        mciSendStr(mciCommand, null, 0, IntPtr.Zero);
                    }
                    else
                    {
                        // Sending notify with the form's handle makes MCI post MM_MCINOTIFY to
                        // that window when playback finishes.
                        this.mciCommand = "play " + FileName + " notify";
                        this.formMain.Show();
                        mciSendStr(mciCommand, null, 0, this.formMain.Handle);
                    }
                    this.ConfigPlayingWindow(FileName);
                    return;
                }
                // Requesting the clip that is already current does nothing, so repeated calls do
                // not restart it.
                if (this.curFileName != FileName)
                {
                    // The previous clip is stopped first, which pauses and hides its window.
                    if (this.curFileName != string.Empty)
                        this.Stop(this.curFileName);
                    this.curFileName = FileName;
                    this.formMain = (MainForm)ParentForm;
                    this.strFileName = FileName;
                    if (IsOneFile)
                    {
                        this.mciCommand = "play " + FileName + " repeat";
                        mciSendStr(mciCommand, null, 0, IntPtr.Zero);
                    }
                    else
                    {
                        this.mciCommand = "play " + FileName + " notify";
                        this.formMain.Show();
                        mciSendStr(mciCommand, null, 0, this.formMain.Handle);
                    }
                    // Keeps the video window from taking activation while it plays.
                    this.ConfigPlayingWindow(FileName);
                }
            }
            else
            {
                this.strFileName = FileName;
            }
        }

        /// <summary>
        /// Same as Play, but formMain is kept as it is, and the clip is played again even when it
        /// is the current one, which the pause left paused; a different one still stops the current
        /// one first. This is the resume path used by the timer, which passes formMain back in.
        /// When mciPause is set, nothing is recorded.
        /// </summary>
        public void BackPlay(string FileName, Form ParentForm)
        {
            if (mciPause == false)
            {
                if (MainForm.pMain.isS3Resume)
                {
                    if (this.curFileName != string.Empty)
                    {
                        this.Close(this.curFileName);
                        this.Open(this.curFileName, ParentForm);
                        MainForm.pMain.isS3Resume = false;
                    }
                    this.curFileName = FileName;
                    this.strFileName = FileName;
                    if (IsOneFile)
                    {
                        this.mciCommand = "play " + FileName + " repeat";
                        mciSendStr(mciCommand, null, 0, IntPtr.Zero);
                    }
                    else
                    {
                        this.mciCommand = "play " + FileName + " notify";
                        this.formMain.Show();
                        mciSendStr(mciCommand, null, 0, this.formMain.Handle);
                    }
                    this.ConfigPlayingWindow(FileName);
                    return;
                }
                // An empty clip name is ignored on this path.
                if (FileName != string.Empty)
                {
                    if (this.curFileName != string.Empty && this.curFileName != FileName)
                        this.Stop(this.curFileName);
                    this.curFileName = FileName;
                    this.strFileName = FileName;
                    if (IsOneFile)
                    {
                        this.mciCommand = "play " + FileName + " repeat";
                        mciSendStr(mciCommand, null, 0, IntPtr.Zero);
                    }
                    else
                    {
                        this.mciCommand = "play " + FileName + " notify";
                        this.formMain.Show();
                        mciSendStr(mciCommand, null, 0, this.formMain.Handle);
                    }
                    this.ConfigPlayingWindow(FileName);
                }
            }
        }

        public void Message_TimerEventProcess(Object sender, EventArgs e)
        {
            // The main form's isVideoActive flag is polled on every tick. mciPause records which
            // state was last applied, so a pause or resume is sent only when that flag changes.
            if (formMain.isVideoActive)
            {
                if (mciPause == true)
                {
                    // The flag must be cleared before BackPlay is called, because BackPlay does
                    // nothing while mciPause is true.
                    mciPause = false;
                    this.BackPlay(this.strFileName, this.formMain);
                }
            }
            else
            {
                if (mciPause == false)
                {
                    mciPause = true;
                    // Pauses strFileName, the clip last requested, and asks MCI to notify the main
                    // form's window.
                    mciCommand = "pause " + this.strFileName + " notify";
                    mciSendStr(mciCommand, null, 0, this.formMain.Handle);
                }
            }
        }

        public void Stop(string FileName)
        {
            // When isS3Resume is set, or a single clip loops, the position is kept. Otherwise the
            // clip is rewound, so it starts over on the next play.
            if (MainForm.pMain.isS3Resume)
            {
                mciCommand = "seek " + FileName;
                mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            }
            else
            {
                if (IsOneFile)
                {
                    mciCommand = "seek " + FileName;
                    mciSendStr(mciCommand, null, 0, IntPtr.Zero);
                }
                else
                {
                    mciCommand = "seek " + FileName + " to start";
                    mciSendString(mciCommand, null, 0, IntPtr.Zero);
                }
            }
            // The device stays open and is only paused and hidden, so a later play needs no
            // reopen.
            mciCommand = "pause " + FileName;
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            mciCommand = "window " + FileName + " state hide";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }

        public void Hide(string FileName)
        {
            // Works like Stop but skips the seek, so the clip keeps its position.
            mciCommand = "pause " + FileName;
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            mciCommand = "window " + FileName + " state hide";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }

        public void Close(string FileName)
        {
            // Closing releases the alias, so the clip must be opened again with Open or InitOpen
            // before it can play.
            mciCommand = "Close " + FileName;
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
            mciCommand = "window " + FileName + " state hide";
            mciSendStr(mciCommand, null, 0, IntPtr.Zero);
        }
    }
}
