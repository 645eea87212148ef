namespace TELSAFEN
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support. Each control whose text comes from the language
        /// resource holds the resource key in its Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxTouchpad = new System.Windows.Forms.GroupBox();
            this.checkBtnFunc = new System.Windows.Forms.CheckBox();
            this.labelLeftBtn = new System.Windows.Forms.Label();
            this.labelLeftFunction = new System.Windows.Forms.Label();
            this.labelRightBtn = new System.Windows.Forms.Label();
            this.labelRightFunction = new System.Windows.Forms.Label();
            this.tabPageGesture = new System.Windows.Forms.TabPage();
            this.treeViewGesture = new System.Windows.Forms.TreeView();
            this.tabPageMouse = new System.Windows.Forms.TabPage();
            this.checkMouse = new System.Windows.Forms.CheckBox();
            this.labelMouseTip = new System.Windows.Forms.Label();
            this.tabPageSmart = new System.Windows.Forms.TabPage();
            this.checkSmart = new System.Windows.Forms.CheckBox();
            this.groupBoxSmartMode = new System.Windows.Forms.GroupBox();
            this.radioRecommend = new System.Windows.Forms.RadioButton();
            this.radioSensitive = new System.Windows.Forms.RadioButton();
            this.radioInsensitive = new System.Windows.Forms.RadioButton();
            this.radioCustomize = new System.Windows.Forms.RadioButton();
            this.VideoWnd = new System.Windows.Forms.Panel();
            this.PanelPlayer = new System.Windows.Forms.Panel();
            this.labelHelp = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAllDefault = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxTouchpad.SuspendLayout();
            this.tabPageGesture.SuspendLayout();
            this.tabPageMouse.SuspendLayout();
            this.tabPageSmart.SuspendLayout();
            this.groupBoxSmartMode.SuspendLayout();
            this.VideoWnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageGesture);
            this.tabControl.Controls.Add(this.tabPageMouse);
            this.tabControl.Controls.Add(this.tabPageSmart);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(616, 200);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxTouchpad);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Tag = "page_general_text";
            // 
            // groupBoxTouchpad
            // 
            this.groupBoxTouchpad.Controls.Add(this.checkBtnFunc);
            this.groupBoxTouchpad.Controls.Add(this.labelLeftBtn);
            this.groupBoxTouchpad.Controls.Add(this.labelLeftFunction);
            this.groupBoxTouchpad.Controls.Add(this.labelRightBtn);
            this.groupBoxTouchpad.Controls.Add(this.labelRightFunction);
            this.groupBoxTouchpad.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTouchpad.Name = "groupBoxTouchpad";
            this.groupBoxTouchpad.Size = new System.Drawing.Size(580, 140);
            this.groupBoxTouchpad.Tag = "page_touchpad_text";
            // 
            // checkBtnFunc
            // 
            this.checkBtnFunc.AutoSize = true;
            this.checkBtnFunc.Location = new System.Drawing.Point(16, 24);
            this.checkBtnFunc.Name = "checkBtnFunc";
            this.checkBtnFunc.Tag = "check_btn_func_text";
            this.checkBtnFunc.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // labelLeftBtn
            // 
            this.labelLeftBtn.AutoSize = true;
            this.labelLeftBtn.Location = new System.Drawing.Point(16, 60);
            this.labelLeftBtn.Name = "labelLeftBtn";
            this.labelLeftBtn.Tag = "leftbtn_text";
            // 
            // labelLeftFunction
            // 
            this.labelLeftFunction.AutoSize = true;
            this.labelLeftFunction.Location = new System.Drawing.Point(180, 60);
            this.labelLeftFunction.Name = "labelLeftFunction";
            this.labelLeftFunction.Tag = "left_function_text";
            // 
            // labelRightBtn
            // 
            this.labelRightBtn.AutoSize = true;
            this.labelRightBtn.Location = new System.Drawing.Point(16, 92);
            this.labelRightBtn.Name = "labelRightBtn";
            this.labelRightBtn.Tag = "rightbtn_text";
            // 
            // labelRightFunction
            // 
            this.labelRightFunction.AutoSize = true;
            this.labelRightFunction.Location = new System.Drawing.Point(180, 92);
            this.labelRightFunction.Name = "labelRightFunction";
            this.labelRightFunction.Tag = "right_function_text";
            // 
            // tabPageGesture
            // 
            this.tabPageGesture.Controls.Add(this.treeViewGesture);
            this.tabPageGesture.Name = "tabPageGesture";
            this.tabPageGesture.Tag = "page_gesture_text";
            // 
            // treeViewGesture
            // 
            this.treeViewGesture.CheckBoxes = true;
            this.treeViewGesture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewGesture.HideSelection = false;
            this.treeViewGesture.Name = "treeViewGesture";
            this.treeViewGesture.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGesture_AfterCheck);
            this.treeViewGesture.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGesture_AfterSelect);
            // 
            // tabPageMouse
            // 
            this.tabPageMouse.Controls.Add(this.checkMouse);
            this.tabPageMouse.Controls.Add(this.labelMouseTip);
            this.tabPageMouse.Name = "tabPageMouse";
            this.tabPageMouse.Tag = "page_mouse_text";
            // 
            // checkMouse
            // 
            this.checkMouse.AutoSize = true;
            this.checkMouse.Location = new System.Drawing.Point(16, 16);
            this.checkMouse.Name = "checkMouse";
            this.checkMouse.Tag = "check_mouse_text";
            this.checkMouse.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // labelMouseTip
            // 
            this.labelMouseTip.Location = new System.Drawing.Point(16, 48);
            this.labelMouseTip.Name = "labelMouseTip";
            this.labelMouseTip.Size = new System.Drawing.Size(570, 80);
            this.labelMouseTip.Tag = "listMouseTip_text";
            // 
            // tabPageSmart
            // 
            this.tabPageSmart.Controls.Add(this.checkSmart);
            this.tabPageSmart.Controls.Add(this.groupBoxSmartMode);
            this.tabPageSmart.Name = "tabPageSmart";
            this.tabPageSmart.Tag = "page_smart_text";
            // 
            // checkSmart
            // 
            this.checkSmart.AutoSize = true;
            this.checkSmart.Location = new System.Drawing.Point(16, 12);
            this.checkSmart.Name = "checkSmart";
            this.checkSmart.Tag = "check_smart_text";
            this.checkSmart.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // groupBoxSmartMode
            // 
            this.groupBoxSmartMode.Controls.Add(this.radioRecommend);
            this.groupBoxSmartMode.Controls.Add(this.radioSensitive);
            this.groupBoxSmartMode.Controls.Add(this.radioInsensitive);
            this.groupBoxSmartMode.Controls.Add(this.radioCustomize);
            this.groupBoxSmartMode.Location = new System.Drawing.Point(16, 44);
            this.groupBoxSmartMode.Name = "groupBoxSmartMode";
            this.groupBoxSmartMode.Size = new System.Drawing.Size(570, 110);
            this.groupBoxSmartMode.Tag = "smartmode_title_text";
            // 
            // radioRecommend
            // 
            this.radioRecommend.AutoSize = true;
            this.radioRecommend.Location = new System.Drawing.Point(16, 28);
            this.radioRecommend.Name = "radioRecommend";
            this.radioRecommend.Tag = "mode_recommend_text";
            this.radioRecommend.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // radioSensitive
            // 
            this.radioSensitive.AutoSize = true;
            this.radioSensitive.Location = new System.Drawing.Point(16, 64);
            this.radioSensitive.Name = "radioSensitive";
            this.radioSensitive.Tag = "mode_sensitive_text";
            this.radioSensitive.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // radioInsensitive
            // 
            this.radioInsensitive.AutoSize = true;
            this.radioInsensitive.Location = new System.Drawing.Point(290, 28);
            this.radioInsensitive.Name = "radioInsensitive";
            this.radioInsensitive.Tag = "mode_insensitive_text";
            this.radioInsensitive.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // radioCustomize
            // 
            this.radioCustomize.AutoSize = true;
            this.radioCustomize.Location = new System.Drawing.Point(290, 64);
            this.radioCustomize.Name = "radioCustomize";
            this.radioCustomize.Tag = "mode_customize_text";
            this.radioCustomize.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // VideoWnd
            // 
            this.VideoWnd.BackColor = System.Drawing.Color.Black;
            this.VideoWnd.Controls.Add(this.PanelPlayer);
            this.VideoWnd.Location = new System.Drawing.Point(43, 224);
            this.VideoWnd.Name = "VideoWnd";
            this.VideoWnd.Size = new System.Drawing.Size(286, 349);
            // 
            // PanelPlayer
            // 
            this.PanelPlayer.Location = new System.Drawing.Point(0, 0);
            this.PanelPlayer.Name = "PanelPlayer";
            this.PanelPlayer.Size = new System.Drawing.Size(286, 349);
            // 
            // labelHelp
            // 
            this.labelHelp.Location = new System.Drawing.Point(345, 224);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(283, 349);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 590);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 30);
            this.btnOK.Tag = "btn_ok_text";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(330, 590);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(92, 30);
            this.btnApply.Tag = "btn_apply_text";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(428, 590);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 30);
            this.btnCancel.Tag = "btn_cancel_text";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAllDefault
            // 
            this.btnAllDefault.Location = new System.Drawing.Point(526, 590);
            this.btnAllDefault.Name = "btnAllDefault";
            this.btnAllDefault.Size = new System.Drawing.Size(102, 30);
            this.btnAllDefault.Tag = "btn_alldefault_text";
            this.btnAllDefault.Click += new System.EventHandler(this.btnAllDefault_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 632);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.VideoWnd);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAllDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxTouchpad.ResumeLayout(false);
            this.groupBoxTouchpad.PerformLayout();
            this.tabPageGesture.ResumeLayout(false);
            this.tabPageMouse.ResumeLayout(false);
            this.tabPageMouse.PerformLayout();
            this.tabPageSmart.ResumeLayout(false);
            this.tabPageSmart.PerformLayout();
            this.groupBoxSmartMode.ResumeLayout(false);
            this.groupBoxSmartMode.PerformLayout();
            this.VideoWnd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxTouchpad;
        private System.Windows.Forms.CheckBox checkBtnFunc;
        private System.Windows.Forms.Label labelLeftBtn;
        private System.Windows.Forms.Label labelLeftFunction;
        private System.Windows.Forms.Label labelRightBtn;
        private System.Windows.Forms.Label labelRightFunction;
        private System.Windows.Forms.TabPage tabPageGesture;
        private System.Windows.Forms.TreeView treeViewGesture;
        private System.Windows.Forms.TabPage tabPageMouse;
        private System.Windows.Forms.CheckBox checkMouse;
        private System.Windows.Forms.Label labelMouseTip;
        private System.Windows.Forms.TabPage tabPageSmart;
        private System.Windows.Forms.CheckBox checkSmart;
        private System.Windows.Forms.GroupBox groupBoxSmartMode;
        private System.Windows.Forms.RadioButton radioRecommend;
        private System.Windows.Forms.RadioButton radioSensitive;
        private System.Windows.Forms.RadioButton radioInsensitive;
        private System.Windows.Forms.RadioButton radioCustomize;
        private System.Windows.Forms.Panel VideoWnd;
        private System.Windows.Forms.Panel PanelPlayer;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAllDefault;
    }
}
