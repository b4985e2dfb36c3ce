/*
 * Settings window for a CalbeRen keyboard form, which must be its Owner since most handlers cast
 * Owner to CalbeRen. Each time it becomes visible it loads UserSetting, AppliGlobal and the
 * owner's selected soft button into its controls. Slider, sound, color and font changes are
 * written back to the settings at once. The selected button's key list is edited locally: names
 * are dragged in from the full key list, reordered or deleted, and the button changes only when
 * the update button is clicked. Any edit enables that update button. Color panels and font labels
 * hold the values being edited and are copied back into UserSetting after each dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace CalbeRen
{
    /// <summary>
    /// カスタマイズフォームクラス
    /// </summary>
    public partial class CustomizeForm : System.Windows.Forms.Form
    {
        // 現在選択状態になっているボタン
        private NonFocusButton _selectedButton;
        // ドラッグ開始位置
        private Point _dragStartPoint = Point.Empty;
        // 選択VIRTUALKEY
        private int selectID = -1;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizeForm()
        {
            // InitializeComponent must run first, because the KeyPress hookups below need the text
            // boxes it creates.
            InitializeComponent();

            // ボタン移動距離のイベント定義（数値のみ）
            this.textBox_BtnMvSpan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumOnly_KeyPress);
            // VIRTUALKEYの追加で使用するボタンのサイズ指定
            this.textBox_BtnWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumOnly_KeyPress);
            this.textBox_BtnHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumOnly_KeyPress);
            // フォームサイズ指定
            this.textBox_FormHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumOnly_KeyPress);
            this.textBox_FormWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumOnly_KeyPress);


        }
        /// <summary>
        /// フォームクラスのメッセージの処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // A WM_SYSCOMMAND message carrying SC_CLOSE is swallowed, so the system close command
            // never closes this form; every other message goes to the base handler.
            const UInt32 ScClose = 0xF060;
            const Int32 WmSyscommand = 0x112;

            if (m.Msg == WmSyscommand)
            {
                if (m.WParam.ToInt32() == ScClose)
                    return;

            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// キー一覧　リストボックスの更新
        /// </summary>
        public void UpdateVirtualKeyListBox() {

            // Owner must be a CalbeRen or this cast throws; a null Owner just leaves the list
            // unchanged.
            CalbeRen frm = (CalbeRen)this.Owner;

            if (frm != null){
                // Key names are appended in index order from 0 to count-1, and the list is not
                // cleared here.
                int cnt = frm.VirtualKeyMng.GetVKeyNum();
                for(int i=0 ; i<cnt ; i++)
                {
                    this.listBox_VirtualKey.Items.Add(frm.VirtualKeyMng.GetVKeyData( i ).name);
                 }
            }
        }
        /// <summary>
        /// Reloads every tab from the shared settings and the owner's current selection. Setting a
        /// trackbar Value raises its ValueChanged handler when the value differs, which writes the
        /// same value back and saves. Opacity must map into 50 to 100 (0.8 gives 80) and
        /// selectChangeLength into 5 to 25, or the Value assignment throws.
        /// </summary>
        public void UpdateControlText() {

            // その他　透過率
            trackBar_WndTrance.Value = (int)(UserSetting.Opacity * 100);
            textBox_WndTrance.Text = (UserSetting.Opacity * 100).ToString();

            // ボタン　ステップ移動
            textBox_BtnMvSpan.Text = AppliGlobal.ButtonMoveSpan.ToString();

            // ボタン　常置∪トグル　切替
            trackBar_ChangeKeyLen.Value = UserSetting.selectChangeLength;
            textBox_ChangeKeyLen.Text = UserSetting.selectChangeLength.ToString();

            // フォームサイズ
            this.UpdateControlText_FormSize();

            // 選択ﾎﾞﾀﾝ
            NonFocusButton btn = GetSelectedButton();
            // With a selected button, its keys, size and toggle state are loaded; without one,
            // only the group title is cleared.
            if (btn != null)
            {
                updateListBoxRegKey(btn);
                // updateListBoxRegKey writes the size boxes and the toggle check box, and their
                // change handlers enable the update button. It is disabled here, after that load,
                // so it starts off with nothing edited.
                this.button_UpdateSoftKey.Enabled = false;
                groupBox_SelectedButton.Text = btn.Name;
                this.button_DeleteButton.Enabled = true;
            } else {
                groupBox_SelectedButton.Text = "";
            }
            // Cached for button_DeleteButton_Click, which deletes this button rather than asking
            // the owner again.
            _selectedButton = btn;


            // 起動音種別
            updateSoundList();

            // 色
            updatePanelColor();
            // フォント
            updatePanelFont();


        }

        /// <summary>
        /// Mirrors the owner's current size into the read-only width and height boxes; with no
        /// owner, the boxes keep their old text.
        /// </summary>
        public void UpdateControlText_FormSize() {
            if (Owner != null)
            {
                textBox_FormWidth.Text = Owner.Width.ToString();
                textBox_FormHeight.Text = Owner.Height.ToString();
            }
        }

        private NonFocusButton GetSelectedButton()
        {

            // Returns null when there is no owner or the soft-key manager has no selection; an
            // owner that is not a CalbeRen makes the cast throw.
            CalbeRen keyboard = (CalbeRen)this.Owner;
            NonFocusButton btn = null;

            if (keyboard != null)
            {
                btn = keyboard.SoftKeyMng.SelectedButton;
            }
            return btn;
        }
        /// <summary>
        /// listbox再描画
        /// </summary>
        /// <param name="btn"></param>
        private void updateListBoxRegKey(NonFocusButton btn)
        {
            // Clearing happens before the null check, so passing null leaves an empty list.
            listBox_RegisteredKey.Items.Clear();
            if (btn != null) {
                // BeginUpdate and EndUpdate suspend redrawing while the names are added.
                listBox_RegisteredKey.BeginUpdate();

                // 選択されているボタンに登録されているキーボード情報を表示する
                int cnt = btn.GetRegestVKeyNum();

                for (int i = 0; i < cnt; i++)
                {
                    this.listBox_RegisteredKey.Items.Add(btn.GetVKey(i).name);
                }

                // 選択されているボタンのサイズも表示する
                this.textBox_BtnWidth.Text = btn.Width.ToString();
                this.textBox_BtnHeight.Text = btn.Height.ToString();
                listBox_RegisteredKey.EndUpdate();

                checkBox_IsToggle.Checked = btn.IsToggle;
            }
        }

        /// <summary>
        /// 選択ボタンの更新
        /// </summary>
        /// <returns></returns>
        private bool updateSelectedButton()
        {
            // Applies the edited size, toggle mode and key list to the owner's selected button. It
            // returns false with the button unchanged when nothing is selected or either size
            // fails to parse.
            NonFocusButton btn = this.GetSelectedButton();

            if (btn == null)
            {
                return false;
            }

            CalbeRen keyboard = (CalbeRen)this.Owner;

            string sBtnWidth = textBox_BtnWidth.Text;
            string sBtnHeight = textBox_BtnHeight.Text;

            // ボタンのサイズ
            int BtnWidth, BtnHeight;
            // Empty text, and text with '.' or '%' that passes the key filter, is rejected here.
            if (!int.TryParse(sBtnWidth, out BtnWidth) || !int.TryParse(sBtnHeight, out BtnHeight)) {
                System.Windows.Forms.MessageBox.Show("ボタン高さ、幅に正しい値を入れてください。", "error");
                return false;
            }


            // Sizes below 10 are raised to 10 and written back; for example, width text "5"
            // becomes 10 and the box shows "10". That write raises TextChanged, which re-enables
            // the update button until the caller disables it on success.
            if (BtnWidth < 10)
            {
                BtnWidth = 10;
                textBox_BtnWidth.Text = 10.ToString();
            }
            if (BtnHeight < 10)
            {
                BtnHeight = 10;
                textBox_BtnHeight.Text = 10.ToString();
            }

            btn.Width = BtnWidth;
            btn.Height = BtnHeight;

            // The toggle or normal mode is set through the owner before the keys are replaced.
            if (checkBox_IsToggle.Checked)
            {
                keyboard.setToggleKey(btn);
            } else {
                keyboard.setNormalKey(btn);
            }


            // 既存の登録情報は全て削除１
            btn.ClearAllVKData();

            // リストボックスから情報を取得して。。
            int cntItem = this.listBox_RegisteredKey.Items.Count;

            // Rebuilds the button's keys in list order, so dragging entries into a new order
            // changes the order registered on the button. Each name is looked up in the owner's
            // key manager.
            for (int i = 0; i < cntItem; i++)
            {
                string vKeyName = (string)this.listBox_RegisteredKey.Items[i];
                VirtualKeyData vky = keyboard.VirtualKeyMng.GetVkDataByName(vKeyName);

                // VIRTUALKEYを登録
                btn.AddVKData( vky );
            }
            return true;
        }
        /// <summary>
        /// パネルの色を更新
        /// </summary>
        private void updatePanelColor() {
            // Each of the eight panels shows one UserSetting color. updateUserSettingColor copies
            // them back with the same pairing, so a new color needs a line in both methods.
            this.panelBtnBgColD.BackColor = UserSetting.colButtonBgDec;
            this.panelBtnBgColN.BackColor = UserSetting.colButtonBgNml;
            this.panelBtnBgColS.BackColor = UserSetting.colButtonBgSel;
            this.panelBtnTxtCol.BackColor = UserSetting.colButtonTxt;
            this.panelFormCol.BackColor = UserSetting.colFormBg;
            this.panelSelFormBtCol.BackColor = UserSetting.colSelFormBg;
            this.panelSelFormTxtColE.BackColor = UserSetting.colSelFormTxtE;
            this.panelSelFormTxtColN.BackColor = UserSetting.colSelFormTxtN;
        }
        /// <summary>
        /// パネルの色をUserSettingに反映
        /// </summary>
        private void updateUserSettingColor() {
            // All eight panels are copied back, not only the one that changed.
            UserSetting.colButtonBgDec = this.panelBtnBgColD.BackColor;
            UserSetting.colButtonBgNml = this.panelBtnBgColN.BackColor;
            UserSetting.colButtonBgSel = this.panelBtnBgColS.BackColor;
            UserSetting.colButtonTxt = this.panelBtnTxtCol.BackColor;
            UserSetting.colFormBg = this.panelFormCol.BackColor;
            UserSetting.colSelFormBg = this.panelSelFormBtCol.BackColor;
            UserSetting.colSelFormTxtE = this.panelSelFormTxtColE.BackColor;
            UserSetting.colSelFormTxtN = this.panelSelFormTxtColN.BackColor;
        }

        /// <summary>
        /// フォントパネルの表示文字を更新
        /// </summary>
        private void updatePanelFont() {
            // The font-tab labels display their text in the stored fonts; updateUserSettingFont
            // reads them back with the same pairing.
            this.label_BtnFont.Font = UserSetting.buttonFont;
            this.label_SelFormFontNml.Font = UserSetting.selFontNml;
            this.label_SelFormFontSel.Font = UserSetting.selFontSel;
        }
        /// <summary>
        /// フォントパネルフォントをUserSettingに反映
        /// </summary>
        private void updateUserSettingFont() {
            UserSetting.buttonFont = this.label_BtnFont.Font;
            UserSetting.selFontNml = this.label_SelFormFontNml.Font;
            UserSetting.selFontSel = this.label_SelFormFontSel.Font;
        }

        private void CustomizeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// ウィンドウスタイル設定
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_DLGMODALFRAME is added to the extended style, so the borderless form still
                // gets a dialog frame.
                const int WsExDlgModalFrame = 0x1;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WsExDlgModalFrame;
                return cp;
            }
        }

        private void trackBar_WndTrance_ValueChanged(object sender, EventArgs e)
        {
            // A value of 80 becomes an Opacity of 0.8, and the settings are saved through the
            // static CalbeRen.SetUserSetting on every step of the slider.
            this.textBox_WndTrance.Text = this.trackBar_WndTrance.Value.ToString();
            this.textBox_WndTrance.Invalidate();

            // 設定ファイルへ反映
            UserSetting.Opacity = ((double)this.trackBar_WndTrance.Value / 100.0f);
            CalbeRen.SetUserSetting();
        }

        private void trackBar_ChangeKeyLen_ValueChanged(object sender, EventArgs e)
        {
            // Each step stores the new distance, from 5 to 25, and saves it immediately.
            this.textBox_ChangeKeyLen.Text = this.trackBar_ChangeKeyLen.Value.ToString();
            this.textBox_ChangeKeyLen.Invalidate();

            // 設定ファイルへ反映
            UserSetting.selectChangeLength = this.trackBar_ChangeKeyLen.Value;
            CalbeRen.SetUserSetting();
        }

        /// <summary>
        /// 表示状態変更
        /// </summary>
        private void CustomizeForm_VisibleChanged(object sender, EventArgs e)
        {
            // Controls are refreshed only when the form is shown, not when it is hidden.
            if (this.Visible) {
                this.UpdateControlText();
            }
        }

        /// <summary>
        /// テキストボックスの数字チェック
        /// </summary>
        private void textBoxNumOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps digits, backspace, '.', '%' and the apostrophe, and drops any other typed
            // character by marking it handled. Pasted text is not filtered, so the handlers still
            // parse with TryParse.
            if (((int)e.KeyChar < '0' || '9' < (int)e.KeyChar) && (int)e.KeyChar != (int)'\b' && (int)e.KeyChar != (int)'.' && (int)e.KeyChar != (int)'%' && (int)e.KeyChar != (int)'\'')
                e.Handled = true;
        }

        private void textBox_BtnMvSpan_TextChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric text is ignored and the previous span stays. Values below 1 are
            // replaced by "1"; that write re-enters this handler, which stores 1, and this call
            // then stores 1 as well. For example, "0" gives a span of 1 and "12" gives 12.
            string tmp = ((TextBox)sender).Text;
            if (tmp == null || tmp.Length <= 0) {
                return;
            }

            int val;
            if (!int.TryParse(tmp, out val)) {
                return;
            }
            if (val < 1)
            {
                ((TextBox)sender).Text = 1.ToString();
            }

            if (((TextBox)sender).Text.Length > 0)
                AppliGlobal.ButtonMoveSpan = System.Convert.ToInt32(((TextBox)sender).Text);
        }

        /// <summary>
        /// The index selected at the mouse press in listBox_RegisteredKey; MouseUp moves that item
        /// to the index selected on release.
        /// </summary>
        private int selectedIndex;
        private void listBox_RegisteredKey_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lst = (ListBox)sender;

            // A right-click selects the item under the cursor, so the context menu's delete acts
            // on it. On empty space IndexFromPoint returns -1, which clears the selection.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                lst.SelectedIndex = lst.IndexFromPoint(e.X, e.Y);
            }

            this.selectedIndex = lst.SelectedIndex;

        }

        private void listBox_RegisteredKey_MouseUp(object sender, MouseEventArgs e)
        {
            // Nothing was selected at the press, so there is nothing to move.
            if (this.selectedIndex < 0) {
                return;
            }
            ListBox lst = (ListBox)sender;
            // For example, with items A, B, C, a press on A (0) and a release with C selected (2):
            // A is removed, leaving B, C, then inserted at 2, giving B, C, A. A plain click
            // removes and reinserts at the same index and leaves the update button unchanged.
            int to = lst.SelectedIndex;

            if (this.selectedIndex != to) {
                this.button_UpdateSoftKey.Enabled = true;
            }

            object obj = lst.Items[this.selectedIndex];
            lst.Items.RemoveAt(this.selectedIndex);
            lst.Items.Insert(to, obj);
            lst.SelectedIndex = to;
        }

        private void listBox_VirtualKey_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lst = (ListBox)sender;
            //ドラッグ座標を初期化
            this.selectID = -1;

            // A press on empty space leaves selectID at -1 and returns before recording a start
            // point. A press on an item records that item as the drag source.
            int index = lst.IndexFromPoint( e.X, e.Y );
            if( index < 0 ) return;
            this.selectID = index;

            // ドラッグ開始位置を覚えておく
            this._dragStartPoint = new Point( e.X, e.Y );
        }

        /// <summary>
        /// Point.Empty marks that no press is pending. A drag starts only after the pointer leaves
        /// a system drag rectangle centred on the press. With a 4×4 drag size and a press at
        /// (20,30), the rectangle covers x 18 to 21 and y 28 to 31, so moving to (22,30) starts the
        /// drag.
        /// </summary>
        private void listBox_VirtualKey_MouseMove(object sender, MouseEventArgs e)
        {
            //ドラッグ中でない場合は無視
            if( this._dragStartPoint == Point.Empty )
                return;
            //マウスがあまり動いていない場合は無視
            Rectangle r = new Rectangle(
                this._dragStartPoint.X - SystemInformation.DragSize.Width / 2,
                this._dragStartPoint.Y - SystemInformation.DragSize.Height / 2,
                SystemInformation.DragSize.Width,
                SystemInformation.DragSize.Height);
            if( !r.Contains( e.X, e.Y ) ) {
                //ドラッグ開始位置からテキストを取得
                ListBox lst = (ListBox)sender;
                // The key name is sent as a string copy. DoDragDrop blocks until the drop ends,
                // and the start point is then reset so the next move does not start another drag.
                string txt = (string)lst.Items[this.selectID];
                lst.DoDragDrop( txt, DragDropEffects.Copy );
                //ドラッグ終了
                this._dragStartPoint = Point.Empty;
            }
        }

        // マウスが押されて放されたとき
        private void listBox_VirtualKey_MouseUp( object sender, MouseEventArgs e )
        {
            // ドラッグ終了
            this._dragStartPoint = Point.Empty;
        }

        private void listBox_RegisteredKey_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are accepted only while the owner has a selected button and the dragged data
            // carries a string.
            if (this.GetSelectedButton() == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //ドラッグされている文字列と、リストボックスが受け入れ可能かを取得
            if (e.Data.GetDataPresent(typeof(string))) {
                e.Effect = DragDropEffects.Copy;
            } else {
                e.Effect = DragDropEffects.None;
            }


        }

        private void listBox_RegisteredKey_DragDrop(object sender, DragEventArgs e)
        {
            if (this.GetSelectedButton() == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }



            //ドロップされた文字列を取得してリストボックスに追加
            if (e.Data.GetDataPresent(typeof(string))) {
                ListBox lst = (ListBox)sender;
                string txt = (string)e.Data.GetData(typeof(string));

                // The name is appended to the end of the list and the update button is enabled,
                // but the button's keys do not change until update is clicked. Null or empty
                // strings are refused.
                if (txt != null && txt != "") {
                    lst.Items.Add(txt);
                    this.button_UpdateSoftKey.Enabled = true;
                } else {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            } else {
                e.Effect = DragDropEffects.None;
                return;
            }
        }

        private void listBox_RegisteredKey_DragOver(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// コンテキストメニュー 選択項目を削除するクリックイベント
        /// </summary>
        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            // Removes the entry from the list only; the button keeps its keys until update is
            // clicked.
            int index = listBox_RegisteredKey.SelectedIndex;

            if (index >= 0) {
                listBox_RegisteredKey.Items.RemoveAt(index);
                this.button_UpdateSoftKey.Enabled = true;
            }


        }

        private void button_UpdateSoftKey_Click(object sender, EventArgs e)
        {
            // The update button is disabled only when applying succeeds, so a failed parse leaves
            // it enabled for another try.
            if (this.updateSelectedButton()) {
                ((Button)sender).Enabled = false;
            }

        }

        private void checkBox_IsToggle_CheckedChanged(object sender, EventArgs e)
        {
            // Toggle, width and height edits only enable the update button; nothing reaches the
            // soft button until update is clicked.
            this.button_UpdateSoftKey.Enabled = true;
        }

        private void textBox_BtnWidth_TextChanged(object sender, EventArgs e)
        {
            this.button_UpdateSoftKey.Enabled = true;
        }

        private void textBox_BtnHeight_TextChanged(object sender, EventArgs e)
        {
            this.button_UpdateSoftKey.Enabled = true;
        }

        /// <summary>
        /// ボタンの削除
        /// </summary>
        private void button_DeleteButton_Click(object sender, EventArgs e)
        {
            if (this._selectedButton != null)
            {

                // Deletes the button cached by the last UpdateControlText through the owner's
                // soft-key manager, then reloads the form to show the new selection state.
                CalbeRen frm = (CalbeRen)this.Owner;

                frm.SoftKeyMng.ReleaseButton(this._selectedButton);
                UpdateControlText();
            }

        }

        private void button_CreateButton_Click(object sender, EventArgs e)
        {
            CalbeRen frm = (CalbeRen)this.Owner;

            // Width and height text is checked, and raised to the minimum of 10, as on update.
            int BtnWidth, BtnHeight;
            if (!int.TryParse(this.textBox_BtnWidth.Text, out BtnWidth) || !int.TryParse(this.textBox_BtnHeight.Text, out BtnHeight)) {
                System.Windows.Forms.MessageBox.Show("ボタン高さ、幅に正しい値を入れてください。", "error");
                return;
            }
            // The new button is placed at the manager's default position, with each size raised to
            // at least 10; for example, width 4 and height 30 give 10 by 30. It is made selectable
            // when creation returns a button.
            NonFocusButton btn = frm.CreateAndAddButton( frm.SoftKeyMng._defaultX, frm.SoftKeyMng._defaultY,
                Math.Max(10, BtnWidth), Math.Max(10, BtnHeight));

            if(btn != null)
                btn.SetSelectable(true);

        }

        /// <summary>
        /// フォームのwidth
        /// </summary>
        private void textBox_FormWidth_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォームのheight
        /// </summary>
        private void textBox_FormHeight_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 起動音リスト更新
        /// </summary>
        private void button_SounList_Click(object sender, EventArgs e)
        {
            updateSoundList();
        }

        /// <summary>
        /// 起動音リスト
        /// </summary>
        private void updateSoundList() {

            // Lists the names of the .wav files in AppliGlobal.SoundPath. GetFiles throws if that
            // folder does not exist.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(AppliGlobal.SoundPath);

            // リストを初期化
            this.listBox_Sound.Items.Clear();

            // 絞込みをして、ファイルを取得する
            foreach (System.IO.FileInfo file in di.GetFiles("*.wav"))
            {
                this.listBox_Sound.Items.Add(file.Name);
            }

            // 現在選択されている起動音
            int index = this.listBox_Sound.Items.IndexOf(UserSetting.SoundFile);
            // The saved file is reselected by exact name, and selecting it raises
            // listBox_Sound_SelectedIndexChanged, which stores the same name and asks the owner to
            // reload the sound. If the file is missing, nothing is selected and the saved name
            // stays.
            if (index >= 0)
            {
                this.listBox_Sound.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 起動音 選択イベント
        /// </summary>
        private void listBox_Sound_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshing the list clears it, which raises this handler with a null item; the saved
            // file is kept so that it can be reselected.
            if (((ListBox)sender).SelectedItem == null)
            {
                return;
            }
            // Stores only the file name, without the folder, and has the owner apply it.
            UserSetting.SoundFile = (string)((ListBox)sender).SelectedItem;
            ((CalbeRen)this.Owner).UpdateSound();
        }

        /// <summary>
        /// 背景色デフォルト押下イベント
        /// </summary>
        private void buttonDefaultColor_Click(object sender, EventArgs e)
        {
            // Resets the stored colors, shows them on the panels, then applies them through
            // UserSetting.UpdateAll.
            UserSetting.SetDefaultColor();
            updatePanelColor();
            UserSetting.UpdateAll();
        }


        /// <summary>
        /// カラーダイアログ
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            // Shared by all eight color panels. The sender's current color is offered as the
            // dialog's only custom color.
            this.colorDialog1.CustomColors = new int[] { System.Drawing.ColorTranslator.ToWin32( ((System.Windows.Forms.Panel)sender).BackColor ) };
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                ((System.Windows.Forms.Panel)sender).BackColor = colorDialog1.Color;
                // The panel holds the edited value. All panels are then copied back into
                // UserSetting and applied with UpdateAll, and Cancel changes nothing.
                updateUserSettingColor();
                UserSetting.UpdateAll();

            }

        }




        /// <summary>
        /// フォントダイアログ
        /// </summary>
        private void label_Font_Click(object sender, EventArgs e) {
            // Shared by the three font labels. The chosen font becomes the sender label's font,
            // which is then copied back into UserSetting.
            FontDialog fd = new FontDialog();
            Label lb = (Label)sender;

            fd.Font = lb.Font;
            fd.Color = lb.ForeColor;
            // Sizes in the dialog are limited to 8 through 16 points.
            fd.MaxSize = 16;
            fd.MinSize = 8;
            fd.FontMustExist = true;
            fd.AllowVerticalFonts = true;
            fd.ShowColor = false;   // フォントの色表示（無視してる）
            fd.ShowEffects = false;   // フォントの中の色を有効かしてるかどうか
            fd.FixedPitchOnly = false;
            fd.AllowVerticalFonts = true;

            // Any dialog result other than Cancel applies the font.
            if (fd.ShowDialog() != DialogResult.Cancel) {
                lb.Font = fd.Font;
                updateUserSettingFont();
                UserSetting.UpdateAll();
            }
            // A new dialog is created on each click and disposed here after use.
            fd.Dispose();

        }

        /// <summary>
        /// フォントデフォルト押下イベント
        /// </summary>
        private void button_DefaultFont_Click(object sender, EventArgs e)
        {
            // Resets the stored fonts, shows them on the labels, then applies them through
            // UserSetting.UpdateAll.
            UserSetting.SetDefaultFont();
            updatePanelFont();
            UserSetting.UpdateAll();
        }

    }
}
