using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using TELSAFEN.Library;

namespace TELSAFEN
{
    /// <summary>
    /// The settings window. Its texts come from the language resource that Common picks for the
    /// UI culture, its settings are kept as DWORD values in the key that Program checks, and the
    /// selected gesture's demo clip plays in VideoWnd through MciLib.
    /// </summary>
    public partial class MainForm : Form
    {
        const string RegistryPath = "Software\\Brirarel";

        /// <summary>
        /// The gesture tree: each row is a group node's name (its text key without "_text"), then
        /// its gestures. A gesture's name is its setting, its clip (NAME.mp4) and the middle of its
        /// check_NAME_text and help_NAME_text keys. The last group is shown only on Windows 8 or later.
        /// </summary>
        private static readonly string[][] GestureGroups =
        {
            new string[] { "list1F", "activate", "select", "drag" },
            new string[] { "list2F", "scroll", "zoom", "rotate", "popup", "switchpage" },
            new string[] { "list3F", "switchwnd", "returndesk", "applist" },
            new string[] { "page_metro", "charmbar", "menubar", "switchapp", "snapview" },
        };

        public static MainForm pMain;
        public bool isS3Resume;
        // The window opens active; Activated and Deactivate keep this up to date after that.
        public bool isVideoActive = true;

        private ResourceManager texts;
        private MciLib mci;
        // The group node whose clips play one after another, and the index of the one playing.
        private TreeNode playingGroup;
        private int groupClip;

        public MainForm(string[] args)
        {
            InitializeComponent();
            pMain = this;
            Common.WIN8Version = Environment.OSVersion.Version >= new Version(6, 2);

            // Cultures whose language file is not part of this program get the English texts.
            string baseName = new Common().mf_ParserLangFile();
            if (typeof(MainForm).Assembly.GetManifestResourceInfo(baseName + ".resources") == null)
                baseName = "TELSAFEN.Language.Lang";
            texts = new ResourceManager(baseName, typeof(MainForm).Assembly);
            this.Text = texts.GetString("main_title_text");
            ShowTexts(this);

            for (int i = 0; i < GestureGroups.Length; i++)
            {
                if (i == 3 && !(bool)Common.WIN8Version)
                    break;
                TreeNode group = treeViewGesture.Nodes.Add(GestureGroups[i][0], texts.GetString(GestureGroups[i][0] + "_text"));
                for (int j = 1; j < GestureGroups[i].Length; j++)
                    group.Nodes.Add(GestureGroups[i][j], texts.GetString("check_" + GestureGroups[i][j] + "_text"));
            }
            treeViewGesture.ExpandAll();
        }

        private void ShowTexts(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Tag is string)
                    control.Text = texts.GetString((string)control.Tag);
                ShowTexts(control);
            }
        }

        private IEnumerable<TreeNode> GestureNodes()
        {
            foreach (TreeNode group in treeViewGesture.Nodes)
                foreach (TreeNode node in group.Nodes)
                    yield return node;
        }

        private static string ClipOf(TreeNode node)
        {
            return node.Name + ".mp4";
        }

        private RadioButton[] SmartModes()
        {
            return new RadioButton[] { radioRecommend, radioSensitive, radioInsensitive, radioCustomize };
        }

        #region Settings

        /// <summary>
        /// A value that is missing, or a key that is null, reads as the default.
        /// </summary>
        private static int ReadSetting(RegistryKey key, string name, int defaultValue)
        {
            return key == null ? defaultValue : Convert.ToInt32(key.GetValue(name, defaultValue));
        }

        /// <summary>
        /// Puts the settings of the key into the controls; a null key gives every default.
        /// </summary>
        private void ShowSettings(RegistryKey key)
        {
            foreach (TreeNode group in treeViewGesture.Nodes)
            {
                bool all = true;
                foreach (TreeNode node in group.Nodes)
                {
                    node.Checked = ReadSetting(key, node.Name, 1) != 0;
                    all &= node.Checked;
                }
                group.Checked = all;
            }
            checkBtnFunc.Checked = ReadSetting(key, "btn_func", 1) != 0;
            checkMouse.Checked = ReadSetting(key, "mouse", 1) != 0;
            checkSmart.Checked = ReadSetting(key, "smart", 1) != 0;
            SmartModes()[ReadSetting(key, "smartmode", 0)].Checked = true;
        }

        private void SaveSettings()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                foreach (TreeNode node in GestureNodes())
                    key.SetValue(node.Name, node.Checked ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("btn_func", checkBtnFunc.Checked ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("mouse", checkMouse.Checked ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("smart", checkSmart.Checked ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("smartmode", Array.FindIndex(SmartModes(), mode => mode.Checked), RegistryValueKind.DWord);
            }
            btnApply.Enabled = false;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            if ((bool)Common.InitStatus)
                btnApply.Enabled = true;
            if (sender == radioCustomize)
                ShowHelp();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveSettings();
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAllDefault_Click(object sender, EventArgs e)
        {
            ShowSettings(null);
        }

        #endregion

        private void ShowHelp()
        {
            string name = null;
            TreeNode node = treeViewGesture.SelectedNode;
            if (tabControl.SelectedTab == tabPageSmart)
                name = radioCustomize.Checked ? "customize" : "smart";
            else if (tabControl.SelectedTab == tabPageGesture && node != null && node.Level == 1)
                name = node.Name;
            labelHelp.Text = name == null ? "" : texts.GetString("help_" + name + "_text");
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void treeViewGesture_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!(bool)Common.InitStatus)
                return;
            btnApply.Enabled = true;
            foreach (TreeNode node in e.Node.Nodes)
                node.Checked = e.Node.Checked;
        }

        /// <summary>
        /// A gesture's clip repeats; a group's clips play one after another, moved on in WndProc.
        /// </summary>
        private void treeViewGesture_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowHelp();
            mci.IsOneFile = e.Node.Level == 1;
            playingGroup = mci.IsOneFile ? null : e.Node;
            groupClip = 0;
            mci.Play(ClipOf(mci.IsOneFile ? e.Node : e.Node.Nodes[0]), this);
        }

        /// <summary>
        /// A group's clip that played to its end moves on to the group's next clip, after the last
        /// to the first. A pause sent with notify also answers with a notify, which is passed over.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == MciLib.MM_MCINOTIFY && (int)m.WParam == MciLib.MCI_NOTIFY_SUCCESSFUL && playingGroup != null && !mci.mciPause)
            {
                groupClip = (groupClip + 1) % playingGroup.Nodes.Count;
                mci.Play(ClipOf(playingGroup.Nodes[groupClip]), this);
            }
            base.WndProc(ref m);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Common.InitStatus = false;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
                ShowSettings(key);
            Common.InitStatus = true;

            // MCI gets each clip's bare file name, so the current directory is the Video folder.
            mci = new MciLib();
            Directory.SetCurrentDirectory(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Video"));
            foreach (TreeNode node in GestureNodes())
                mci.InitOpen(ClipOf(node), this);
            mci.chk_timer.Start();
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);
            mci.chk_timer.Stop();
            foreach (TreeNode node in GestureNodes())
                mci.Close(ClipOf(node));
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            isVideoActive = true;
        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            isVideoActive = false;
        }

        // After a resume from sleep, MciLib closes and reopens the device at the next play.
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Resume)
                isS3Resume = true;
        }
    }
}
