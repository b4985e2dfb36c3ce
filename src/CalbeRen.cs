/*
 * Runs an always-on-top, semi-transparent soft keyboard that never keeps focus. A timer and the
 * Deactivate handler track the foreground window as the target, and WM_MOUSEACTIVATE is answered
 * so that clicks on the form hand focus straight back to that target. Pressing a button records
 * the start point and opens SelectCharForm over the button's key list. Dragging changes the
 * selected key by distance or by angle, and releasing sends that key through W32_SendInput,
 * latching Shift, Ctrl and Alt. Colours, fonts, sound and the button layout are saved to and
 * loaded from an XML file, and window state is kept in the application settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Media;
using System.Xml;

namespace CalbeRen
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public class CalbeRen : Form
    {
        /// <summary>
        /// フォームの最小横サイズ
        /// </summary>
        const int FormWidthMin = 150;

        /// <summary>
        /// フォームの最小縦サイズ
        /// </summary>
        const int FormHeightMin = 150;

        /// <summary>
        /// フォームに存在するソフトキーボードのキーの最大数
        /// </summary>
        const int SOFTKEY_CHAR_NUM = 9;

        /// <summary>
        /// フォームに存在するコントロールキーの最大数
        /// </summary>
        const int SOFTKEY_CTRL_NUM = 3;

        #region private変数

        /// <summary>
        /// 配置ボタンを管理するクラス
        /// </summary>
        private SoftKeyManager _softKeyMng;
        
        /// <summary>
        /// 仮想キーボードのキーが使えないときにキー入力を直接送信する際に使う配列
        /// </summary>
        private UInt16[] _inputVKList = new UInt16[_listSize];

        /// <summary>
        /// Is Mouse Down
        /// </summary>
        private bool buttonDown;

        /// <summary>
        /// Is Mouse Dragging
        /// </summary>
        private bool buttonDrag;

        /// <summary>
        /// マウスのスタート位置X座標
        /// </summary>
        private int startPosX;

        /// <summary>
        /// マウスのスタート位置Y座標
        /// </summary>
        private int startPosY;

        /// <summary>
        /// マウスの移動先位置X座標
        /// </summary>
        private int nowPosX;

        /// <summary>
        /// マウスの移動先位置Y座標
        /// </summary>
        private int nowPosY;

        /// <summary>
        /// 過去の選択番号
        /// </summary>
        private int oldSelNo = -1;

        /// <summary>
        /// 選択時のキャラクタを表覧するフォーム
        /// </summary>
        private SelectCharForm selCharForm;

        /// <summary>
        /// 選択時に音を鳴らすためのプレーヤー
        /// </summary>
        private SoundPlayer _wavePlayer = new SoundPlayer();

        /// <summary>
        /// 選択中のキーデータ
        /// </summary>
        private VirtualKeyData selectedVK;

        /// <summary>
        /// VirtualKeyData管理クラス
        /// </summary>
        private VirtualKeyManager vkMng = new VirtualKeyManager();

        /// <summary>
        /// 選択フォームのハンドル
        /// </summary>
        private IntPtr selCharWnd = IntPtr.Zero;

        /// <summary>
        /// ターゲットウィンドウのハンドル
        /// </summary>
        private IntPtr targetWnd = IntPtr.Zero;

        /// <summary>
        /// Foreground window handle last read by timer1_Tick; only that handler writes it, and it
        /// is passed straight on to updateTargetWindow.
        /// </summary>
        private IntPtr fgWnd = IntPtr.Zero;

        /// <summary>
        /// カスタマイズ画面
        /// </summary>
        CustomizeForm _cstmForm = new CustomizeForm();
        #endregion

        #region Win32API使用部

        /// <summary>
        /// 指定したウィンドウに関連するウィンドウのハンドルを取得します。ウィンドウはそれぞれのウィンドウメッセージ群の間の関係や、それらのウィンドウの親ウィンドウとオーナーウィンドウとの間の関係によって関連付けられます。 
        /// </summary>
        /// <param name="hWnd">Handle to the window whose related window handle is to be
        /// retrieved.</param>
        /// <param name="uCmd">Specifies the relationship between the specified window and the window
        /// whose handle is to be retrieved.</param>
        /// <returns>処理が成功すると、ウィンドウ ハンドルが返ります。関連するウィンドウが無い場合、NULL が返ります。※詳しくはMSDNを参照ください。</returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// 現在アクティブ状態にあるフォアグラウンド windows（ユーザが操作中の window）のハンドルを返します。
        /// </summary>
        /// <returns>処理が成功すると、ウィンドウ ハンドルが返ります。関連するウィンドウが無い場合、NULL が返ります。※詳しくはMSDNを参照ください。</returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// 指定したウィンドウをフォアグラウンドにします。
        /// (キーボードフォーカスもそのウィンドウにセットします)
        /// </summary>
        /// <param name="hWnd">アクティブ状態になるウィンドウのハンドル</param>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 指定したウィンドウのタイトルバーにあるテキストを、指定したバッファへコピーします。
        /// コントロールの場合は、そのテキストを取得します。
        /// 入力フィールドの場合はそのフィールドのテキストを取得します。
        /// </summary>
        /// <param name="hWnd">ウィンドウまたはコントロールのハンドル</param>
        /// <param name="lpStr">テキストを受け取るバッファへのポインタ</param>
        /// <param name="nMaxCount">バッファにコピーされる文字列の最大文字数</param>
        /// <returns>処理が成功すると、コピーされた文字列の長さ (**終端の null 文字は含まれない***) が返されます。処理が失敗すると、０が返ります。</returns>
        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpStr, int nMaxCount);
        
        #endregion

        #region constructor destructor

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is the container that timer1, notifyIcon1 and contextMenuStrip1 were
            // created with, so disposing it releases them together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region 自動生成

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent enables this timer without setting Interval, so it ticks at the
        /// WinForms default of 100 ms and drives the polling of the foreground window.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Exit;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_File;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_Tool;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_Customize;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_Exit;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_Help;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_version;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_Sound;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_LoadSetting;
        private System.Windows.Forms.ToolStripMenuItem menuStrip_SaveSetting;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_selMode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Dst;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rot;

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalbeRen));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuStrip_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_LoadSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_SaveSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_Sound = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_Customize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip_version = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ToolStripMenuItem_selMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Dst = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rot = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "CalbeRen";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Exit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_Exit.Text = "終了";
            this.ToolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_File,
            this.menuStrip_Tool,
            this.menuStrip_Help});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(275, 24);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            this.mainMenu.MenuActivate += new System.EventHandler(this.mainMenu_MenuActivate);
            // 
            // menuStrip_File
            // 
            this.menuStrip_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_LoadSetting,
            this.menuStrip_SaveSetting,
            this.menuStrip_Exit});
            this.menuStrip_File.Name = "menuStrip_File";
            this.menuStrip_File.Size = new System.Drawing.Size(66, 20);
            this.menuStrip_File.Text = "ファイル(&F)";
            // 
            // menuStrip_LoadSetting
            // 
            this.menuStrip_LoadSetting.Name = "menuStrip_LoadSetting";
            this.menuStrip_LoadSetting.Size = new System.Drawing.Size(165, 22);
            this.menuStrip_LoadSetting.Text = "設定を読み込み(&O)";
            this.menuStrip_LoadSetting.Click += new System.EventHandler(this.menuStrip_LoadSetting_Click);
            // 
            // menuStrip_SaveSetting
            // 
            this.menuStrip_SaveSetting.Name = "menuStrip_SaveSetting";
            this.menuStrip_SaveSetting.Size = new System.Drawing.Size(165, 22);
            this.menuStrip_SaveSetting.Text = "設定を保存(&S)";
            this.menuStrip_SaveSetting.Click += new System.EventHandler(this.menuStrip_SaveSetting_Click);
            // 
            // menuStrip_Exit
            // 
            this.menuStrip_Exit.Name = "menuStrip_Exit";
            this.menuStrip_Exit.Size = new System.Drawing.Size(165, 22);
            this.menuStrip_Exit.Text = "終了(&X)";
            this.menuStrip_Exit.Click += new System.EventHandler(this.menuStrip_Exit_Click);
            // 
            // menuStrip_Tool
            // 
            this.menuStrip_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_Sound,
            this.menuStrip_Customize,
            this.ToolStripMenuItem_selMode});
            this.menuStrip_Tool.Name = "menuStrip_Tool";
            this.menuStrip_Tool.Size = new System.Drawing.Size(61, 20);
            this.menuStrip_Tool.Text = "ツール(&T)";
            // 
            // menuStrip_Sound
            // 
            this.menuStrip_Sound.Checked = true;
            this.menuStrip_Sound.CheckOnClick = true;
            this.menuStrip_Sound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuStrip_Sound.Name = "menuStrip_Sound";
            this.menuStrip_Sound.Size = new System.Drawing.Size(152, 22);
            this.menuStrip_Sound.Text = "サウンド(&S)";
            this.menuStrip_Sound.Click += new System.EventHandler(this.menuStrip_Sound_Click);
            // 
            // menuStrip_Customize
            // 
            this.menuStrip_Customize.CheckOnClick = true;
            this.menuStrip_Customize.Name = "menuStrip_Customize";
            this.menuStrip_Customize.Size = new System.Drawing.Size(152, 22);
            this.menuStrip_Customize.Text = "カスタマイズ(&C)";
            this.menuStrip_Customize.CheckedChanged += new System.EventHandler(this.menuStrip_Customize_CheckedChanged);
            // 
            // menuStrip_Help
            // 
            this.menuStrip_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStrip_version});
            this.menuStrip_Help.Name = "menuStrip_Help";
            this.menuStrip_Help.Size = new System.Drawing.Size(62, 20);
            this.menuStrip_Help.Text = "ヘルプ(&H)";
            // 
            // menuStrip_version
            // 
            this.menuStrip_version.Name = "menuStrip_version";
            this.menuStrip_version.Size = new System.Drawing.Size(155, 22);
            this.menuStrip_version.Text = "バージョン情報(&V)";
            this.menuStrip_version.Click += new System.EventHandler(this.menuStrip_version_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "xmlファイル|*.xml";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "xmlファイル|*.xml";
            // 
            // ToolStripMenuItem_selMode
            // 
            this.ToolStripMenuItem_selMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Dst,
            this.ToolStripMenuItem_Rot});
            this.ToolStripMenuItem_selMode.Name = "ToolStripMenuItem_selMode";
            this.ToolStripMenuItem_selMode.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_selMode.Text = "選択方式(&M)";
            // 
            // ToolStripMenuItem_Dst
            // 
            this.ToolStripMenuItem_Dst.Name = "ToolStripMenuItem_Dst";
            this.ToolStripMenuItem_Dst.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Dst.Text = "距離(&D)";
            this.ToolStripMenuItem_Dst.Click += new System.EventHandler(this.ToolStripMenuItem_Dst_Click);
            // 
            // ToolStripMenuItem_Rot
            // 
            this.ToolStripMenuItem_Rot.Checked = true;
            this.ToolStripMenuItem_Rot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripMenuItem_Rot.Name = "ToolStripMenuItem_Rot";
            this.ToolStripMenuItem_Rot.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Rot.Text = "角度(&R)";
            this.ToolStripMenuItem_Rot.Click += new System.EventHandler(this.ToolStripMenuItem_Rot_Click);
            // 
            // CalbeRen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 238);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = "CalbeRen";
            this.Opacity = 0.75D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CalbeRen";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.CalbeRen_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalbeRen_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CalbeRen_Paint);
            this.Resize += new System.EventHandler(this.CalbeRen_Resize);
            this.Shown += new System.EventHandler(this.CalbeRen_Shown);
            this.MouseEnter += new System.EventHandler(this.CalbeRen_MouseEnter);
            this.Move += new System.EventHandler(this.CalbeRen_Move);
            this.contextMenuStrip1.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalbeRen()
        {
            // Set before anything else so that the static SetUserSetting, called a few steps below
            // and again from readSettingFromXML, finds this instance through _inst.
            _inst = this;
            InitializeComponent();

            // 起動時にユーザー設定の読み込み・初期化を行う
            UserSetting.Init();
            // The selection form must exist before updateBySelectMode runs, because that method
            // calls selCharForm.SetUserSetting without a null check.
            if (selCharForm == null)
            {
                this.selCharForm = new SelectCharForm();
                this.selCharForm.Hide();
            }
            // Re-applies the same 150 x 150 floor that setDefaultForm uses when it sizes the
            // client area.
            this.MinimumSize = new Size(FormWidthMin, FormHeightMin);
            // ボタン管理クラス生成
            _softKeyMng = new SoftKeyManager(this);

            // ユーザー設定の適用
            SetUserSetting();
            // Restores the saved position and hides the form when it was closed while hidden;
            // CalbeRen_Shown applies the same state again once the form is first shown.
            Point pos = global::CalbeRen.Properties.Settings.Default.FormPos;
            this.Location = pos;
            if (!global::CalbeRen.Properties.Settings.Default.FormVisible)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }

            // デフォルト設定の読み込み
            string defaultFile = global::CalbeRen.Properties.Settings.Default.DefaultSetting;
            // Stays true only when no saved default XML exists, in which case the built-in layout
            // from setDefaultForm is used instead.
            bool defaultFormSettingFlg = true;

            // xmlファイルからの設定の読み込み
            if (File.Exists(defaultFile))
            {
                defaultFormSettingFlg = false;
                // Needs _softKeyMng, which is created above, because loading rebuilds the buttons
                // through SoftKeyMng; on success it also records this file again as the default.
                readSettingFromXML(defaultFile);
            }
            // ファイルのデフォルトディレクトリが設定されていない場合はアプリフォルダを設定
            string settinRoot = global::CalbeRen.Properties.Settings.Default.SettingRoot;
            // The first run with an empty SettingRoot stores the application's base directory, so
            // the open and save dialogs start there.
            if (settinRoot == "")
            {
                global::CalbeRen.Properties.Settings.Default.SettingRoot =
                    AppDomain.CurrentDomain.BaseDirectory.ToString();
                global::CalbeRen.Properties.Settings.Default.Save();
            }

            // 選択方式の読み込み
            int selMode = global::CalbeRen.Properties.Settings.Default.SelectMode;
            // Clamps the stored mode into the two SelectMode values: -3 becomes 0 and 5 becomes 1,
            // so the cast below always yields a defined member.
            if (selMode < 0) { selMode = 0; }
            if (selMode >= 2) { selMode = 1; }
            AppliGlobal.SelMode = (AppliGlobal.SelectMode)selMode;
            this.updateBySelectMode();

            // デフォルトフォーム設定の場合、数が多いとあまりにもダサいのでスペシャルキーだけ配置
            if (defaultFormSettingFlg)
            {
                // Builds the layout from the button groups in VirtualKeyManager when no saved XML
                // was loaded.
                setDefaultForm();
            }

            // Clears the on-screen latch state for the three modifiers and then sends the matching
            // key-up input, so both sides start released.
            _softKeyMng.SetShift(false);
            _softKeyMng.SetCtrl(false);
            _softKeyMng.SetAlt(false);
            resetSpecialKey();

            // サウンドの設定
            UpdateSound();

            // Docks the customize form to the left of the main form, keeps it hidden until
            // customize mode is switched on, and owns it so that it follows the main form.
            moveCustomizeForm();
            _cstmForm.Hide();
            this.AddOwnedForm(_cstmForm);
            _cstmForm.UpdateVirtualKeyListBox();
        }
        #endregion

        #region メソッド定義

        /// <summary>
        /// 初期状態の生成
        /// </summary>
        private void setDefaultForm()
        {
            SuspendLayout();

            // キーボードのチェック
            int maxWidth = 0;
            int maxHeight = 0;

            // Each group index i becomes one button; every virtual key whose keyGrp equals i is
            // attached to it in list order, so the first such key is the one a plain tap sends.
            int groupNum = vkMng.GetButtonGroupNum();
            int vkNum = vkMng.GetVKeyNum();

            SKeyButtonData skeyBtnDt;
            NonFocusButton newButton = null;
            VirtualKeyData vkDt;

            int i, j;
            for (i = 0; i < groupNum; i++)
            {
                skeyBtnDt = vkMng.GetSKeyBtnData(i);
                newButton = _softKeyMng.CreateButton();
                if (newButton != null)
                {
                    newButton.Location = skeyBtnDt.Pos;

                    // Type 1 selects the latching handler set in setToggleKey; any other value
                    // gives a normal key.
                    if (skeyBtnDt.Type == 1)
                    {
                        setToggleKey(newButton);
                    }
                    else
                    {
                        setNormalKey(newButton);
                    }

                    // Tracks the furthest right and bottom edge of all buttons so the client area
                    // can be sized to fit them.
                    if (maxWidth < skeyBtnDt.Pos.X + newButton.Width)
                    {
                        maxWidth = skeyBtnDt.Pos.X + newButton.Width;
                    }
                    if (maxHeight < skeyBtnDt.Pos.Y + newButton.Height)
                    {
                        maxHeight = skeyBtnDt.Pos.Y + newButton.Height;
                    }
                    // Scans the whole key list once per group, adding only the keys that belong to
                    // group i.
                    for (j = 0; j < vkNum; j++)
                    {
                        vkDt = vkMng.GetVKeyData(j);
                        if (vkDt.keyGrp == i)
                        {
                            newButton.AddVKData(vkDt);
                        }
                    }
                    this.Controls.Add(newButton);
                }
            }
            // フォームのサイズ設定
            int margineW = 4;
            int margineH = 4;
            // Adds a 4 px margin and keeps the 150 px minimum: a right edge of 120 gives 124,
            // raised to 150, while a right edge of 200 gives 204.
            int setW = maxWidth + margineW < FormWidthMin ? FormWidthMin : maxWidth + margineW;
            int setH = maxHeight + margineH < FormHeightMin ? FormHeightMin : maxHeight + margineH;
            this.ClientSize = new Size(setW, setH);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ユーザー設定から表示色とフォントを設定する
        /// </summary>
        public static void SetUserSetting()
        {
            // Static so that other forms can apply changed settings; it reaches the live form
            // through _inst, which the constructor sets first.
            CalbeRen tk = _inst;
            if (tk != null)
            {
                tk.BackColor = UserSetting.colFormBg;
                tk.Opacity = UserSetting.Opacity;
                // _selSpan is the pixel stroke per selection step used by CalcSelectNoByLength.
                _selSpan = UserSetting.selectChangeLength;
                tk.UpdateSound();
                tk._softKeyMng.UpdateAllButton();
            }
            if (tk.selCharForm != null)
            {
                tk.selCharForm.SetUserSetting();
            }
        }

        /// <summary>
        /// ボタンを作成してフォームに配置する
        /// </summary>
        /// <param name="x">位置x</param>
        /// <param name="y">位置y</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        /// <returns>生成したボタン</returns>
        public NonFocusButton CreateAndAddButton(int x, int y, int w, int h)
        {
            NonFocusButton ret = null;
            // Returns null when the manager is missing or refuses to create a button; Invalidate
            // still runs whenever the manager exists.
            if (SoftKeyMng != null)
            {
                ret = SoftKeyMng.CreateButton(x, y, w, h);
                if (ret != null)
                {
                    // New buttons start out able to receive selection, as they do in customize
                    // mode, and are wired as normal keys.
                    this.SoftKeyMng.SetReceiveSelected(ret, true);
                    this.Controls.Add(ret);
                    this.setNormalKey(ret);
                }
                Invalidate();
            }
            return ret;
        }

        /// <summary>
        /// ボタンクラスをトグルキー(ショートカット用のキー)設定する
        /// </summary>
        /// <param name="btn">対象ボタン</param>
        public void setToggleKey(NonFocusButton btn)
        {
            btn.MouseDown += new MouseEventHandler(button_MouseDown);
            // Detaching button_MouseUp first keeps a button from running both release handlers;
            // removing a handler that was never attached does nothing.
            btn.MouseUp -= new MouseEventHandler(button_MouseUp);
            btn.MouseUp += new MouseEventHandler(buttonCtrl_MouseUp);
            btn.MouseMove += new MouseEventHandler(button_MouseMove);
            btn.IsToggle = true;
        }

        /// <summary>
        /// ボタンクラスを通常キーに設定する
        /// </summary>
        /// <param name="btn">対象ボタン</param>
        public void setNormalKey(NonFocusButton btn)
        {
            btn.MouseDown += new MouseEventHandler(button_MouseDown);
            // The mirror of setToggleKey: detaches the latching release handler before attaching
            // the normal one.
            btn.MouseUp -= new MouseEventHandler(buttonCtrl_MouseUp);
            btn.MouseUp += new MouseEventHandler(button_MouseUp);
            btn.MouseMove += new MouseEventHandler(button_MouseMove);
            btn.IsToggle = false;
        }

        /// <summary>
        /// 選択フォームを隠して初期化
        /// </summary>
        private void EndSelectForm()
        {
            // Resets every piece of drag state; -1 means no selection index has been seen yet, so
            // the next drag treats its first index as a change.
            oldSelNo = -1;
            buttonDown = false;
            buttonDrag = false;
            selectedVK = null;
            selCharForm.Hide();
        }

        /// <summary>
        /// 選択クラスの移動距離からどの文字を選択するかを取得する。
        /// フォームから呼び出されるので、インスタンスのメソッドではなくクラスメソッド。
        /// 普通にクラス外から呼んでも平気だが、直接呼び出す先を読むことの方が少なそう。
        /// </summary>
        /// <param name="len">スタート地点からマウスまでの移動距離</param>
        /// <param name="max">選択できる数</param>
        /// <returns>選択番号</returns>
        public static int CalcSelectNoByLength(double len, int max)
        {
            // Non-positive counts or negative lengths select index 0 instead of dividing.
            if (max <= 0) { return 0; }
            if (len < 0) { return 0; }

            // The cast applies to len before the division, so len 37.9 with _selSpan 10 and max 3
            // gives 37 / 10 = 3, and 3 % 3 = 0, wrapping back to the first key.
            return (int)len / _selSpan % max;
        }

        #region Win32API使用部
        /// <summary>
        /// ターゲットウィンドウ探索・設定メソッド
        /// 引数にフォアグラウンドにあるウィンドウのハンドルを入れてください。
        /// </summary>
        /// <param name="hwnd">アクティブになっているウィンドウハンドル</param>
        private void updateTargetWindow(IntPtr hwnd)
        {
            // Ignores a null handle, this form, the current target and the selection popup, so
            // focus passing to any of these never replaces the remembered target.
            if (hwnd != IntPtr.Zero &&
                hwnd != this.Handle &&
                hwnd != targetWnd &&
                hwnd != selCharWnd)
            {
                targetWnd = hwnd;
                AppliGlobal.TargetWnd = hwnd;
                // Records the new target both locally and in AppliGlobal.TargetWnd, then brings it
                // to the foreground.
                SetForegroundWindow(hwnd);
            }
        }
        #endregion

        /// <summary>
        /// コントロールキーの解除
        /// # 起動時にコントロールキー解除押下が行われて変な状態になるのを防止
        /// </summary>
        private void resetSpecialKey()
        {
            // Sends PT_OFF for Shift, Ctrl, Alt and Insert. It runs at start-up and on close, so
            // no modifier is left held by the program.
            W32_SendInput.PUSHTYPE realInput = W32_SendInput.PUSHTYPE.PT_OFF;
            _inputVKList[0] = (ushort)VkCode.VK_SHIFT;
            _inputVKList[1] = (ushort)VkCode.VK_CONTROL;
            _inputVKList[2] = (ushort)VkCode.VK_MENU;   // Alt
            _inputVKList[3] = (ushort)VkCode.VK_INSERT; // 入力モード変更に使っているらしいので気持ち的にはリセット
            // Passes 4 together with the four entries written above; _inputVKList has room for
            // _listSize (5) entries.
            W32_SendInput.SendKeyboardInput(4, _inputVKList, realInput);
        }

        /// <summary>
        /// カスタマイズフォームを移動する
        /// </summary>
        public void moveCustomizeForm()
        {
            _cstmForm.Top = this.Top;
            // Keeps the top edges aligned and the customize form's right edge on the main form's
            // left edge; CalbeRen_Move calls this on every move.
            _cstmForm.Left = this.Left - _cstmForm.Width;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 配置したボタン群を管理するクラス
        /// </summary>
        public SoftKeyManager SoftKeyMng { get { return _softKeyMng; } }

        /// <summary>
        /// 定義されているバーチャルキー群を管理するオブジェクトを取得
        /// </summary>
        public VirtualKeyManager VirtualKeyMng
        {
            get { return vkMng; }
        }

        /// <summary>
        /// サウンドを適用する
        /// </summary>
        public void UpdateSound()
        {
            // Stops the current sound only if one finished loading, before the player may be
            // pointed at a new file.
            if (_wavePlayer.IsLoadCompleted)
            {
                _wavePlayer.Stop();
            }
            // The path is a plain concatenation of the sound folder and file name; when that file
            // does not exist, the player keeps its previous location.
            string path = AppliGlobal.SoundPath + UserSetting.SoundFile;
            if (File.Exists(path))
            {
                _wavePlayer.SoundLocation = path;
                _wavePlayer.LoadAsync();
            }
        }


        /// <summary>
        /// 選択モードに基づいてメニュー表示を更新
        /// </summary>
        private void updateBySelectMode()
        {
            // Keeps the two mode menu items mutually checked and refreshes the selection form for
            // the new mode.
            switch (AppliGlobal.SelMode)
            {
                case AppliGlobal.SelectMode.SM_Distance:
                    this.selCharForm.SetUserSetting();
                    this.ToolStripMenuItem_Dst.Checked = true;
                    this.ToolStripMenuItem_Rot.Checked = false;
                    break;
                case AppliGlobal.SelectMode.SM_Rotate:
                    this.selCharForm.SetUserSetting();
                    this.ToolStripMenuItem_Dst.Checked = false;
                    this.ToolStripMenuItem_Rot.Checked = true;
                    break;
            }
        }
        #endregion // プロパティ

        #region イベントハンドラ

        /// <summary>
        /// 入力を送信
        /// </summary>
        private void _sendInput()
        {
            // Only the first list entry is used: a press sends the selected key down and up with
            // PT_ON_OFF, unless a modifier case below changes the type.
            ushort inVk = (ushort)selectedVK.vkCode;
            _inputVKList[0] = inVk;
            W32_SendInput.PUSHTYPE realInput = W32_SendInput.PUSHTYPE.PT_ON_OFF;

            // Shift, Ctrl and Alt latch. If the manager shows the modifier as on, only PT_OFF is
            // sent; otherwise only PT_ON is sent. The manager state is then flipped, so two taps
            // give one press and one release.
            switch (inVk)
            {
                case (ushort)VkCode.VK_SHIFT:
                    realInput = _softKeyMng.GetShift() ? W32_SendInput.PUSHTYPE.PT_OFF : W32_SendInput.PUSHTYPE.PT_ON;
                    _softKeyMng.SwichShift();
                    break;
                case (ushort)VkCode.VK_CONTROL:
                    realInput = _softKeyMng.GetCtrl() ? W32_SendInput.PUSHTYPE.PT_OFF : W32_SendInput.PUSHTYPE.PT_ON;
                    _softKeyMng.SwichCtrl();
                    break;
                case (ushort)VkCode.VK_MENU:                // Alt
                    realInput = _softKeyMng.GetAlt() ? W32_SendInput.PUSHTYPE.PT_OFF : W32_SendInput.PUSHTYPE.PT_ON;
                    _softKeyMng.SwichAlt();
                    break;
            }
            // Sends the single entry written above with whichever push type the switch chose.
            W32_SendInput.SendKeyboardInput(1, _inputVKList, realInput);
        }

        /// <summary>
        /// ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // In customize mode the buttons are edited, so none of the key handlers act.
            if (AppliGlobal.IsCustomize()) { return; }

            // 右クリックの場合はキャラクタコードキャプションをスイッチする
            if (MouseButtons == MouseButtons.Right)
            {
                // A press with the right button alone toggles tooltip display on every button and
                // starts no input.
                NonFocusButton.SwichDispToolTip();
                return;
            }

            // 右クリック押しっぱなしでキーを押した場合はキー入力をキャンセル
            if (this.selCharForm != null
                && this.selCharForm.Visible
                && (Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                // The right-only case has already returned, so reaching here with the right bit
                // set means another button is held too; this cancels the pending key without
                // sending it.
                EndSelectForm();
                Invalidate();
                return;
            }

            // マウス押下位置を記録
            startPosX = Cursor.Position.X;
            startPosY = Cursor.Position.Y;

            // マウスダウンフラグセット
            buttonDown = true;

            // 本体フォームをInvalidate
            Invalidate();

            // With no drag, index 0 is what a plain tap sends; button_MouseMove replaces it as the
            // selection changes.
            NonFocusButton nFBtn = (NonFocusButton)sender;

            // 選択キーを取得
            selectedVK = nFBtn.GetVKey(0); // キーボードを使って入力するときは、このキーを入力する。

            // A button with no keys leaves selectedVK null, so no popup opens and the release
            // sends nothing.
            if (selectedVK != null)
            {
                nowPosX = Cursor.Position.X;
                nowPosY = Cursor.Position.Y;
                selCharForm.SetVkList(nFBtn.VkList);
                if (_softKeyMng.GetShift())
                {
                    selCharForm.DispShift = true;
                    this.selCharForm.SetChar(selectedVK.dispSftName);
                }
                else
                {
                    selCharForm.DispShift = false;
                    this.selCharForm.SetChar(selectedVK.dispName);
                }
                // Centres the popup on the press point; with latched Shift it shows the shifted
                // caption.
                selCharForm.Left = startPosX - selCharForm.Width / 2;
                selCharForm.Top = startPosY - selCharForm.Height / 2;
                selCharForm.SetSelectedPos(nowPosX, nowPosY);
                selCharForm.SetBasePos(nowPosX, nowPosY);
                // The popup only appears when there is a choice; a single-key button still records
                // its handle below.
                if (nFBtn.VkList.Count > 1)
                {
                    this.selCharForm.Show();
                }
                // Stored so that updateTargetWindow never treats the popup as the target window.
                selCharWnd = selCharForm.Handle;
            }

        }

        /// <summary>
        /// 通常キーにフォーカスが移った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            // Sends only when a key is selected, then always clears drag state and hides the
            // popup.
            if (AppliGlobal.IsCustomize()) { return; }

            if (selectedVK != null)
            {
                _sendInput();
            }
            EndSelectForm();
            this.Invalidate();
        }

        /// <summary>
        /// トグルキーにフォーカスが移った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            if (AppliGlobal.IsCustomize()) { return; }

            // A latching button also flips its own colour to show the new state; EndSelectForm
            // still runs when nothing was sent.
            if (selectedVK != null)
            {
                _sendInput();
                ((NonFocusButton)sender).ReverseColor();
            }
            EndSelectForm();
            this.Invalidate();
        }

        /// <summary>
        /// ButtonDrag時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseMove(object sender, MouseEventArgs e)
        {
            if (AppliGlobal.IsCustomize()) { return; }

            // ButtonDragFlgセット
            if (buttonDown)
            {
                // Movement only counts between a MouseDown and its MouseUp.
                buttonDrag = true;

                // 現在位置の取得
                nowPosX = Cursor.Position.X;
                nowPosY = Cursor.Position.Y;
                if (selCharForm != null)
                {
                    if (_softKeyMng.GetShift())
                    {
                        selCharForm.DispShift = true;
                    }
                    else
                    {
                        selCharForm.DispShift = false;
                    }

                    // Distance mode keeps the popup above the cursor, its bottom edge at the
                    // pointer; Rotate mode leaves it centred on the press point so the angle is
                    // measured around a fixed centre.
                    switch (AppliGlobal.SelMode)
                    {
                        case AppliGlobal.SelectMode.SM_Distance:
                            // 選択ウィンドウの位置更新
                            selCharForm.Left = nowPosX - selCharForm.Width / 2;
                            selCharForm.Top = nowPosY - selCharForm.Height;

                            break;

                        case AppliGlobal.SelectMode.SM_Rotate:
                            // 選択ウィンドウの位置更新
                            selCharForm.Left = startPosX - selCharForm.Width / 2;
                            selCharForm.Top = startPosY - selCharForm.Height / 2;

                            break;
                    }
                    selCharForm.SetSelectedPos(nowPosX, nowPosY);

                }
                int newSelNo = -1;
                if (selCharForm != null)
                {
                    newSelNo = selCharForm.SelectedNo;
                }
                // Plays the sound once per change of index, and only after the asynchronous load
                // has finished and sound is enabled.
                if (newSelNo != oldSelNo)
                {
                    // サウンド再生
                    if (_wavePlayer.IsLoadCompleted && AppliGlobal.PlaySound)
                    {
                        _wavePlayer.Play();
                    }
                }
                oldSelNo = newSelNo;

                // Whatever index the popup reports becomes the key that the release will send;
                // when no popup exists, -1 is passed.
                selectedVK = ((NonFocusButton)sender).GetVKey(newSelNo);

                Invalidate();
            }
        }
        #endregion

        #region フォームのイベントハンドラ
        /// <summary>
        /// メインフォーム描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// アクティブでなくなり場合に実行されるハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_Deactivate(object sender, EventArgs e)
        {
            if (AppliGlobal.IsCustomize()) { return; }

            // When focus leaves this form, the newly foreground window becomes the target unless
            // updateTargetWindow's exclusions apply.
            IntPtr hwnd = GetForegroundWindow();
            updateTargetWindow(hwnd);
        }

        /// <summary>
        /// フォームクローズ時のハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves visibility, and the position only while visible; the mode and all settings are
            // written in a single Save call.
            global::CalbeRen.Properties.Settings.Default.FormVisible = this.Visible ? true : false;      // 表示状態の保存
            if (this.Visible)
            {
                global::CalbeRen.Properties.Settings.Default.FormPos = this.Location;                   // 位置情報を保存
            }

            global::CalbeRen.Properties.Settings.Default.SelectMode = (int)AppliGlobal.SelMode;      // 選択方式を保存
            global::CalbeRen.Properties.Settings.Default.Save();
            // Releases any modifier still latched or held before the tray icon is removed.
            resetSpecialKey();
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// フォームのリサイズ時のハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_Resize(object sender, EventArgs e)
        {
            // In customize mode a resize updates the size fields and the form is never sent to the
            // tray; otherwise minimizing hides the form, leaving only the tray icon.
            if (_cstmForm.Visible)
            {
                _cstmForm.UpdateControlText_FormSize();
            }
            else
            {
                // 最小化ボタンを押したときにシステムトレイに格納する
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.Visible = false;
                }
            }
        }

        /// <summary>
        /// フォームのマウスがフォーカスされた時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_MouseEnter(object sender, System.EventArgs e)
        {
            // Hovering hands the foreground back to the target, so typed keys land there and not
            // here.
            SetForegroundWindow(targetWnd);
        }

        /// <summary>
        /// フォームが最初に表示された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalbeRen_Shown(object sender, EventArgs e)
        {
            // Repeats the constructor's position and visibility restore now that the form has been
            // shown.
            Point pos = global::CalbeRen.Properties.Settings.Default.FormPos;
            this.Location = pos;
            if (!global::CalbeRen.Properties.Settings.Default.FormVisible)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }
            // Counts processes with this process's name; a second copy reports that it is already
            // running and exits.
            if (Process.GetProcessesByName(
                Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("すでに起動しています");
                Application.Exit();
            }
        }

        /// <summary>
        /// Applicatieonのスレッドで発生している、Windowsメッセージ処理を行います。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // WM_MOUSEACTIVATE is sent when an inactive window is clicked; in customize mode the
            // default handling applies, so the form can take focus for editing.
            if (m.Msg == 0x0021) // WM_MOUSEACTIVATE
            {
                if (!AppliGlobal.IsCustomize())
                {

                    // フォーム内がクリックされた場合
                    if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                    {
                        // Clicks inside the client area do not activate the form, and the target
                        // window is made foreground again before the button handlers run.
                        m.Result = (IntPtr)3; // MA_NOACTIVATE
                        SetForegroundWindow(targetWnd);
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region フォームのコントロールのイベントハンドラ

        /// <summary>
        /// タイマーハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polling stops in customize mode so that the customize form can keep focus.
            if (AppliGlobal.IsCustomize()) { return; }

            fgWnd = GetForegroundWindow();
            updateTargetWindow(fgWnd);
        }

        /// <summary>
        /// タスクトレイのメニュー＞終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application and, unlike Application.Exit under Mono,
            // raises FormClosed, which saves the settings and releases the modifiers.
            this.Close();
        }

        /// <summary>
        /// メニューバー＞終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// タスクトレイアイコンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Left click toggles the window. Minimizing while visible raises Resize, which hides
            // the form when the customize form is closed; restoring reapplies the saved position.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (this.Visible)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
                    Point pos = global::CalbeRen.Properties.Settings.Default.FormPos;
                    this.Location = pos;
                }
            }
        }
        #endregion

        #region メニューイベント
        /// <summary>
        /// カスタムモードの切替
        /// </summary>
        private void switchCustomizemode()
        {
            // The menu check is the source of truth; every key handler reads it back through
            // AppliGlobal.IsCustomize.
            AppliGlobal.Customize = this.menuStrip_Customize.Checked;
            if (AppliGlobal.Customize)
            {
                // A sizable border lets the form be resized while editing; loading and saving are
                // disabled while the layout is being changed.
                FormBorderStyle = FormBorderStyle.Sizable;
                SoftKeyMng.SetSelectable(true);
                SoftKeyMng.SetReceiveSelected(true);
                menuStrip_LoadSetting.Enabled = false;
                menuStrip_SaveSetting.Enabled = false;

                moveCustomizeForm();
                _cstmForm.Show();
            }
            else
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
                // Clears focus from any selected button before returning to the fixed,
                // non-activating keyboard.
                ActiveControl = null;
                SoftKeyMng.SetSelectable(false);
                SoftKeyMng.SetReceiveSelected(false);
                menuStrip_LoadSetting.Enabled = true;
                menuStrip_SaveSetting.Enabled = true;
                _cstmForm.Hide();
            }
        }

        /// <summary>
        /// ファイル＞設定を読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip_LoadSetting_Click(object sender, EventArgs e)
        {
            // Starts in the folder of the last loaded or saved file; a cancelled dialog changes
            // nothing.
            openFileDialog1.InitialDirectory = global::CalbeRen.Properties.Settings.Default.SettingRoot;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            readSettingFromXML(openFileDialog1.FileName);
        }

        /// <summary>
        /// ファイル＞設定を保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip_SaveSetting_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = global::CalbeRen.Properties.Settings.Default.SettingRoot;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            writeSettingToXML(saveFileDialog1.FileName);
        }

        /// <summary>
        /// 設定保存
        /// </summary>
        /// <param name="fileName">保存するファイル名</param>
        private void writeSettingToXML(string fileName)
        {
            // Writes a setting root holding version, main_form, color, font and button_layout; on
            // success the file becomes the default loaded at the next start.
            XmlTextWriter wtr = null;
            try
            {
                // Writes with the system default ANSI encoding, and the declaration written by
                // WriteStartDocument names it.
                wtr = new XmlTextWriter(fileName, System.Text.Encoding.Default);
                wtr.Formatting = Formatting.Indented;
                wtr.WriteStartDocument();

                wtr.WriteStartElement("setting");
                // Written for reference only; readSettingFromXML never reads it.
                wtr.WriteElementString("version", Application.ProductVersion);

                wtr.WriteStartElement("main_form");
                // These are the outer Width and Height, and the reader assigns them back to the
                // same properties.
                wtr.WriteElementString("width", this.Width.ToString());
                wtr.WriteElementString("height", this.Height.ToString());
                wtr.WriteElementString("opacity", this.Opacity.ToString());
                wtr.WriteElementString("key_change_len", UserSetting.selectChangeLength.ToString());

                wtr.WriteElementString("sound", AppliGlobal.PlaySound.ToString());
                wtr.WriteElementString("se_file", UserSetting.SoundFile);

                wtr.WriteEndElement();

                wtr.WriteStartElement("color");
                // Colours are stored as unsigned decimals, so opaque white, ToArgb -1, is written
                // as 4294967295; the reader converts through UInt32 back to int.
                wtr.WriteElementString("form_bg", ((uint)UserSetting.colFormBg.ToArgb()).ToString());
                wtr.WriteElementString("btn_txt", ((uint)UserSetting.colButtonTxt.ToArgb()).ToString());
                wtr.WriteElementString("btn_bg_nml", ((uint)UserSetting.colButtonBgNml.ToArgb()).ToString());
                wtr.WriteElementString("btn_bg_sel", ((uint)UserSetting.colButtonBgSel.ToArgb()).ToString());
                wtr.WriteElementString("btn_bg_dec", ((uint)UserSetting.colButtonBgDec.ToArgb()).ToString());
                wtr.WriteElementString("sel_form_bg", ((uint)UserSetting.colSelFormBg.ToArgb()).ToString());
                wtr.WriteElementString("sel_form_txt_n", ((uint)UserSetting.colSelFormTxtN.ToArgb()).ToString());
                wtr.WriteElementString("sel_form_txt_e", ((uint)UserSetting.colSelFormTxtE.ToArgb()).ToString());
                wtr.WriteEndElement();

                wtr.WriteStartElement("font");
                Font font = UserSetting.buttonFont;
                // Stored as quoted name, size and style, for example "Arial",9,Bold, Italic. A
                // combined FontStyle prints with commas, which the reader rejoins.
                wtr.WriteElementString("button", "\"" + font.Name + "\"," + font.Size + "," + font.Style);
                font = UserSetting.selFontNml;
                wtr.WriteElementString("sel_form_nml", "\"" + font.Name + "\"," + font.Size + "," + font.Style);
                font = UserSetting.selFontSel;
                wtr.WriteElementString("sel_form_sel", "\"" + font.Name + "\"," + font.Size + "," + font.Style);
                wtr.WriteEndElement();

                wtr.WriteStartElement("button_layout");
                int btnNum = this.SoftKeyMng.GetButtonNum();
                int i;
                for (i = 0; i < btnNum; i++)
                {
                    NonFocusButton btn = SoftKeyMng.GetButtonByIndex(i);
                    if (btn != null)
                    {
                        // Each button becomes an element named by its Name property; on load the
                        // element name is copied back into Name.
                        wtr.WriteStartElement(btn.Name);

                        wtr.WriteElementString("posx", btn.Left.ToString());
                        wtr.WriteElementString("posy", btn.Top.ToString());
                        wtr.WriteElementString("width", btn.Width.ToString());
                        wtr.WriteElementString("height", btn.Height.ToString());
                        // bool.ToString gives True or False, and the reader compares against
                        // "True" exactly.
                        wtr.WriteElementString("toggle", btn.IsToggle.ToString());
                        wtr.WriteStartElement("vkeys");
                        int vkNum = btn.GetRegestVKeyNum();
                        int j;
                        // Keys are written in list order, so index 0, the key sent by a tap, stays
                        // first after loading.
                        for (j = 0; j < vkNum; j++)
                        {
                            wtr.WriteElementString("vkey", btn.GetVKey(j).name);
                        }
                        wtr.WriteEndElement();

                        wtr.WriteEndElement();
                    }
                }
                wtr.WriteEndElement();
                wtr.WriteEndElement();

                wtr.WriteEndDocument();
                // Only reached when writing succeeded; the folder and file are remembered for the
                // dialogs and for start-up.
                global::CalbeRen.Properties.Settings.Default.SettingRoot = Path.GetDirectoryName(fileName);
                global::CalbeRen.Properties.Settings.Default.DefaultSetting = fileName;
                global::CalbeRen.Properties.Settings.Default.Save();
            }
            catch (Exception err)
            {
                // Any failure is only reported, and the default path stays unchanged; finally
                // still closes the writer.
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (wtr != null)
                {
                    wtr.Close();
                }
            }

        }

        /// <summary>
        /// 各機能の読み込み
        /// </summary>
        /// <param name="fileName"></param>
        private void readSettingFromXML(string fileName)
        {

            // A missing file is ignored silently, with no message and no change.
            if (File.Exists(fileName))
            {
                XmlDocument doc = null;
                try
                {
                    doc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities named in
                    // the file.
                    doc.XmlResolver = null;
                    doc.Load(fileName);

                    // フォーム設定の読み込み
                    XmlNode fNode = doc.SelectSingleNode("setting/main_form");
                    XmlNodeList nList = null;
                    // Unknown child elements are skipped; each known one is applied as soon as it
                    // is read.
                    if (fNode != null)
                    {
                        nList = fNode.ChildNodes;
                        foreach (XmlNode colNode in nList)
                        {
                            switch (colNode.Name)
                            {
                                case "width":
                                    // A non-numeric value throws out to the outer catch, leaving
                                    // the sections not yet read unchanged.
                                    this.Width = Convert.ToInt32(colNode.InnerText);
                                    break;
                                case "height":
                                    this.Height = Convert.ToInt32(colNode.InnerText);
                                    break;
                                case "opacity":
                                    UserSetting.Opacity = Convert.ToDouble(colNode.InnerText);
                                    break;
                                case "key_change_len":
                                    UserSetting.selectChangeLength = Convert.ToInt32(colNode.InnerText);
                                    break;
                                case "sound":
                                    // Sets the menu check and the global flag together; the new
                                    // se_file is loaded later through SetUserSetting and
                                    // UpdateSound.
                                    menuStrip_Sound.Checked = Convert.ToBoolean(colNode.InnerText);
                                    AppliGlobal.PlaySound = menuStrip_Sound.Checked;
                                    break;
                                case "se_file":
                                    UserSetting.SoundFile = colNode.InnerText;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A missing main_form keeps the current form settings and loading
                        // continues with the other sections.
                        MessageBox.Show("フォーム設定を読み込めませんでした。\n設定は更新されません。", "フォーム設定エラー");
                    }

                    // 色設定の読み込み
                    fNode = doc.SelectSingleNode("setting/color");
                    if (fNode != null)
                    {
                        nList = fNode.ChildNodes;

                        if (nList != null)
                        {
                            foreach (XmlNode colNode in nList)
                            {
                                switch (colNode.Name)
                                {
                                    case "form_bg":
                                        // Reverses the writer's encoding: 4294967295 becomes -1
                                        // through the int cast and yields opaque white.
                                        UserSetting.colFormBg = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "btn_txt":
                                        UserSetting.colButtonTxt = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "btn_bg_nml":
                                        UserSetting.colButtonBgNml = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "btn_bg_sel":
                                        UserSetting.colButtonBgSel = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "btn_bg_dec":
                                        UserSetting.colButtonBgDec = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "sel_form_bg":
                                        UserSetting.colSelFormBg = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "sel_form_txt_n":
                                        UserSetting.colSelFormTxtN = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                    case "sel_form_txt_e":
                                        UserSetting.colSelFormTxtE = Color.FromArgb((int)Convert.ToUInt32(colNode.InnerText));
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing colour section resets every colour to the defaults, unlike
                        // main_form, which is left as it was.
                        MessageBox.Show("カラー設定を読み込めませんでした。\nデフォルトカラーに設定します。", "カラー設定読み込みエラー");
                        UserSetting.SetDefaultColor();
                    }

                    // フォント設定の読み込み
                    fNode = doc.SelectSingleNode("setting/font");
                    if (fNode != null)
                    {
                        try
                        {
                            nList = fNode.ChildNodes;
                            if (nList != null)
                            {
                                foreach (XmlNode frmNode in nList)
                                {
                                    string fontInf = frmNode.InnerText;
                                    string[] eles = fontInf.Split(',');
                                    // Name, size and style need at least three comma-separated
                                    // parts.
                                    if (eles.Length < 3)
                                    {
                                        throw new FontErrorException();
                                    }
                                    // Removes the quotes the writer added around the font name.
                                    eles[0] = eles[0].Replace('"', ' ');
                                    eles[0] = eles[0].Trim();
                                    Type enumObj = typeof(FontStyle);
                                    // Parts 2 onward are rejoined with commas, so "Bold" and "
                                    // Italic" become "Bold, Italic", a form Enum.Parse accepts for
                                    // flag values.
                                    FontStyle style = (FontStyle)System.Enum.Parse(enumObj, string.Join(",", eles, 2, eles.Length - 2));
                                    // The size text is parsed as a double and passed to the font
                                    // as a float.
                                    Font newFont = new Font(eles[0], (float)Convert.ToDouble(eles[1]), style);
                                    switch (frmNode.Name)
                                    {
                                        case "button":
                                            UserSetting.buttonFont = newFont;
                                            break;
                                        case "sel_form_nml":
                                            UserSetting.selFontNml = newFont;
                                            break;
                                        case "sel_form_sel":
                                            UserSetting.selFontSel = newFont;
                                            break;
                                    }
                                }
                            }
                        }
                        catch (FontErrorException)
                        {
                            // Any bad entry discards the fonts already set from this file, since
                            // SetDefaultFont resets all of them.
                            MessageBox.Show("フォント設定が間違っています。\nデフォルトフォントに設定します。", "フォント設定エラー1");
                            UserSetting.SetDefaultFont();
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, "フォント設定エラー2");
                            UserSetting.SetDefaultFont();
                        }
                    }
                    else
                    {
                        MessageBox.Show("フォント設定を読み込めませんでした。\nデフォルトフォントに設定します。", "フォント設定読み込みエラー");
                        UserSetting.SetDefaultFont();
                    }
                    // Applies colours, opacity, selection span, sound and button refresh before
                    // the layout is rebuilt.
                    SetUserSetting();

                    // ボタンレイアウト設定の読み込み
                    fNode = doc.SelectSingleNode("setting/button_layout");
                    if (fNode != null)
                    {
                        // ボタンレイアウト
                        // 全体を持っているノード
                        SoftKeyMng.ReleaseAllButton();
                        nList = fNode.ChildNodes;
                        NonFocusButton nBtn;
                        VirtualKeyData vkDt;
                        foreach (XmlNode btnNode in nList)
                        {
                            // Each child element becomes one new button whose children are read in
                            // file order.
                            nBtn = SoftKeyMng.CreateButton();
                            if (nBtn != null)
                            {
                                nBtn.Name = btnNode.Name;
                                foreach (XmlNode leafNode in btnNode.ChildNodes)
                                {
                                    if (leafNode.Name == "vkeys")
                                    {
                                        foreach (XmlNode vkNode in leafNode.ChildNodes)
                                        {
                                            // Key names not found in VirtualKeyManager are
                                            // skipped, so the button keeps the remaining keys in
                                            // their order.
                                            vkDt = vkMng.GetVkDataByName(vkNode.InnerText);
                                            if (vkDt != null)
                                            {
                                                nBtn.AddVKData(vkDt);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        switch (leafNode.Name)
                                        {
                                            case "posx":
                                                nBtn.Left = Convert.ToInt32(leafNode.InnerText);
                                                break;
                                            case "posy":
                                                nBtn.Top = Convert.ToInt32(leafNode.InnerText);
                                                break;
                                            case "width":
                                                nBtn.Width = Convert.ToInt32(leafNode.InnerText);
                                                break;
                                            case "height":
                                                nBtn.Height = Convert.ToInt32(leafNode.InnerText);
                                                break;
                                            case "toggle":
                                                // Any text other than exactly "True" wires the
                                                // button as a normal key.
                                                if (leafNode.InnerText == "True")
                                                {
                                                    setToggleKey(nBtn);
                                                }
                                                else
                                                {
                                                    setNormalKey(nBtn);
                                                }
                                                break;
                                        }
                                    }
                                }
                                // A button without a toggle element is added with no mouse
                                // handlers attached.
                                this.Controls.Add(nBtn);
                            }
                        }
                    }
                    else
                    {
                        // Layout errors are reported, but the file is still recorded as the
                        // default below.
                        MessageBox.Show("ボタン配置情報が見つかりませんでした。\nボタン配置は更新されません。", "ボタン配置情報エラー");
                    }
                    // Only reached without an exception; a failure anywhere leaves the sections
                    // already read applied and the default path unchanged.
                    global::CalbeRen.Properties.Settings.Default.SettingRoot = Path.GetDirectoryName(fileName);
                    global::CalbeRen.Properties.Settings.Default.DefaultSetting = fileName;
                    global::CalbeRen.Properties.Settings.Default.Save();
                }
                catch (Exception err)
                {
                    // Parse and load errors are shown as a message; settings applied before the
                    // error stay in effect.
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// メインメニュークリック時のハンドラ
        /// </summary>
        /// <param name="sender">MenuStrip</param>
        /// <param name="e">引数</param>
        private void mainMenu_MenuActivate(object sender, EventArgs e)
        {
            ((MenuStrip)sender).Focus();
        }

        /// <summary>
        /// 「メインメニュー＞ツール＞カスタマイズ」クリック時のハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void menuStrip_Customize_CheckedChanged(object sender, EventArgs e)
        {
            // カスタマイズが変わったら、カスタマイズフォームを更新
            switchCustomizemode();
        }

        /// <summary>
        /// カスタマイズフォームのコントロールテキストの更新
        /// </summary>
        public void UpdateCustomizeForm()
        {
            // Lets other forms refresh the customize form's fields after changing the layout.
            if (_cstmForm != null)
            {
                _cstmForm.UpdateControlText();
            }
        }

        /// <summary>
        /// カスタマイズモードを終わりにする
        /// </summary>
        public void endCustomizemode()
        {
            // Setting Checked raises CheckedChanged, which also runs switchCustomizemode whenever
            // the value actually changes.
            this.menuStrip_Customize.Checked = false;
            switchCustomizemode();
        }

        /// <summary>
        /// 移動時イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void CalbeRen_Move(object sender, EventArgs e)
        {
            // 位置情報が更新されたら、curForm移動
            moveCustomizeForm();

            // 通常状態の時のみ位置情報を保存する
            if (this.WindowState == FormWindowState.Normal)
            {
                // A minimized window reports a position off screen, so it is saved only in the
                // normal state.
                global::CalbeRen.Properties.Settings.Default.FormPos = this.Location;
            }
        }

        /// <summary>
        /// 「メインメニュー＞ツール＞サウンド」クリック時のハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void menuStrip_Sound_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped the check before Click runs, so the new value is
            // copied into the global flag.
            AppliGlobal.PlaySound = menuStrip_Sound.Checked;
        }

        /// <summary>
        /// 「メインメニュー>ヘルプ>バージョン情報」クリック時のハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void menuStrip_version_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed once it closes, since a form shown with ShowDialog is not
            // disposed on close.
            Form version = new AboutBox1();
            version.ShowDialog();
            version.Dispose();
        }

        #region デフォルトフォーム設定方法

        /// <summary>
        /// フォントエラー例外
        /// </summary>
        public class FontErrorException : Exception
        {
            /// <summary>
            /// コンストラクタ定義
            /// </summary>
            public FontErrorException() : base() { }
        }

        #endregion

        #region メニュー/選択方式選択

        /// <summary>
        /// 選択方式に移動距離設定
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント引数</param>
        private void ToolStripMenuItem_Dst_Click(object sender, EventArgs e)
        {
            // Changes the mode only once the selection form exists, since updateBySelectMode uses
            // it directly.
            if (this.selCharForm != null)
            {
                AppliGlobal.SelMode = AppliGlobal.SelectMode.SM_Distance;
                this.updateBySelectMode();
            }
        }

        /// <summary>
        /// 選択方式に回転設定
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベント引数</param>
        private void ToolStripMenuItem_Rot_Click(object sender, EventArgs e)
        {
            if (this.selCharForm != null)
            {
                AppliGlobal.SelMode = AppliGlobal.SelectMode.SM_Rotate;
                this.updateBySelectMode();
            }
        }
        #endregion // メニュー/選択方式
        #endregion // イベントハンドラ/メニュー

        #region 定数
        /// <summary>
        /// Capacity of _inputVKList: resetSpecialKey fills four entries and _sendInput one.
        /// _selSpan defaults to a 10-pixel step until SetUserSetting copies the user value, and
        /// _inst is the single live form that the static methods use.
        /// </summary>
        private static int _listSize = 5;
        #endregion

        #region 静的変数
        ///<a>選択変更に必要なストローク</a>
        private static int _selSpan = 10;
        private static CalbeRen _inst = null;
        #endregion
    }
}
