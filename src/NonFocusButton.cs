/*
 * A WinForms button that shows the text of one or more registered keys, switches between normal
 * and shifted labels and tooltips, and can be dragged on a grid while customizing is on. Adding or
 * removing key data rebuilds four cached strings. ChangeButtonText then picks the pair that
 * matches the shift flag, so SetShift or SwichShift only swaps what is shown. Colours and font
 * come from UserSetting, and the reversed flag set by ReverseColor decides which colour goes to
 * the background and which to the text. One static ToolTip is shared by every instance, so turning
 * it on or off affects all buttons at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CalbeRen
{
    /// <summary>
    /// フォーカスを奪わないボタン
    /// </summary>
    public class NonFocusButton : Button
    {
        /// <summary>
        /// Shared by every button; it starts inactive, so no tooltip appears until SwichDispToolTip
        /// turns it on.
        /// </summary>
        static ToolTip toolTipAll = new ToolTip() { Active = false };

        bool onShift = false;
        bool _isToggle = false;
        bool _isReverse = false;
        List<VirtualKeyData> vkList;
        bool _drag;
        System.ComponentModel.IContainer components;
        Button button1;
        /// <summary>
        /// Cached labels rebuilt by updateKeyText: the display texts are the key names run
        /// together, while the tooltip texts put a space between names.
        /// </summary>
        string dispTextNml = "";
        string dispTextSft = "";
        string ttTextNml = "";
        string ttTextSft = "";
        /// <summary>
        /// Cursor position inside the button at mouse down, used to keep the same grab point while
        /// dragging.
        /// </summary>
        Point _dragOffset = new Point();

        public bool IsReverse
        {
            get { return _isReverse; }
        }

        public List<VirtualKeyData> VkList {
            get { return vkList;}
        }

        ~NonFocusButton()
        {

        }

        public NonFocusButton()
        {
            InitializeComponent();
            // Without the Selectable style the control does not take focus when clicked;
            // SetSelectable can turn it back on.
            this.SetStyle(ControlStyles.Selectable, false);

            // These press, hover, back and fore colours are replaced by SetUserSetting below,
            // which also sets the font; the size, margin and flat style set here remain.
            this.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 128, 128);
            this.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 192, 128);
            this.FlatStyle = FlatStyle.Flat;
            this.Location = new Point(10, 10);
            this.Margin = new Padding(1);
            this.Size = new Size(40, 20);
            this.TabIndex = 0;
            this.UseVisualStyleBackColor = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ForeColor = System.Drawing.Color.Black;
            
            // ユーザ設定の反映
            SetUserSetting();
            
            // The button starts with no key data, so nothing is shown until AddVKData is called.
            vkList = new List<VirtualKeyData>();

            // ツールチップ関係の初期化
            toolTipAll.AutoPopDelay = 5000;
            // Delays are in milliseconds and are set again on the shared tooltip each time a
            // button is built; ShowAlways lets tips appear even when the form is not active.
            toolTipAll.InitialDelay = 200;
            toolTipAll.ReshowDelay = 200;
            toolTipAll.ShowAlways = true;

        }

        /// <summary>
        /// Applies the colours and font from UserSetting and reads _isReverse, so a reversed button
        /// stays reversed: its text colour becomes the background and the normal background becomes
        /// the text.
        /// </summary>
        public void SetUserSetting()
        {
            this.FlatAppearance.MouseDownBackColor = UserSetting.colButtonBgDec;
            this.FlatAppearance.MouseOverBackColor = UserSetting.colButtonBgSel;
            if (_isReverse)
            {
                this.BackColor = UserSetting.colButtonTxt;
                this.ForeColor = UserSetting.colButtonBgNml;
            }
            else
            {
                this.BackColor = UserSetting.colButtonBgNml;
                this.ForeColor = UserSetting.colButtonTxt;
            }
            this.Font = UserSetting.buttonFont;
            
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 選択を設定
        /// </summary>
        /// <param name="sw"></param>
        public void SetSelectable(bool sw)
        {
            // Called for every managed button by SoftKeyManager.SetSelectable.
            this.SetStyle(ControlStyles.Selectable, sw);

        }

        /// <summary>
        /// シフトキーの状態をセット
        /// </summary>
        /// <param name="sw">bool</param>
        public void SetShift(bool sw)
        {
            onShift = sw;
            ChangeButtonText();
        }


        /// <summary>
        /// シフトが押されているかを返す
        /// </summary>
        /// <returns></returns>
        public bool GetShift()
        {
            return onShift;

        }

        /// <summary>
        /// シフトのスイッチ
        /// </summary>
        public void SwichShift()
        {
            // Flips the flag and refreshes the label and tooltip at once.
            onShift = (onShift? false :true);
            ChangeButtonText();

        }

        /// <summary>
        /// トグルキーか
        /// </summary>
        public bool IsToggle
        {
            get { return _isToggle; }
            set { _isToggle = value; }

        }

        /// <summary>
        /// ツールチップ表示のオンオフ切り替え
        /// </summary>
        static public void SwichDispToolTip()
        {
            // Toggles the shared tooltip, so every button's tip turns on or off together.
            toolTipAll.Active = (toolTipAll.Active? false :true);
        }


        /// <summary>
        /// ボタンのテキストをシフトに合わせて変える
        /// </summary>
        public void ChangeButtonText()
        {
            // Only swaps in strings cached by updateKeyText; it does not rebuild them from the key
            // list.
            if (onShift)
            {
                this.Text = dispTextSft;
                toolTipAll.SetToolTip(this, ttTextSft);
            }
            else
            {
                this.Text = dispTextNml;
                toolTipAll.SetToolTip(this, ttTextNml);
            }
        }

        /// <summary>
        /// ボタンの表示テキストの中から、指定の文字列長の位置に該当するものを返す
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        public char GetCharByLength(int len)
        {
            // Works on the text now shown, so the result depends on the shift state; empty text
            // returns the null character before any index is computed.
            int textNum = this.Text.Length;
            if (textNum <= 0)
            {
                return '\0';
            }
            // The index comes from CalbeRen.CalcSelectNoByLength, given the requested length and
            // the text length.
            int textNo = CalbeRen.CalcSelectNoByLength(len, textNum);
            return this.Text[textNo];
        }

        /// <summary>
        /// キーの内容を追加
        /// </summary>
        /// <param name="vk"></param>
        public void AddVKData(VirtualKeyData vk)
        {
            // A key already in the list, as List.Contains judges it, is not added again, and the
            // texts are rebuilt only when the list actually changes.
            if (!vkList.Contains(vk))
            {
                vkList.Add(vk);
                updateKeyText();
            }
        }

        /// <summary>
        /// キーの内容を破棄
        /// </summary>
        /// <param name="vk"></param>
        public void SubVKData(VirtualKeyData vk)
        {
            if (vkList.Contains(vk))
            {
                vkList.Remove(vk);
                updateKeyText();
            }
        }

        /// <summary>
        /// キーの内容を全消去
        /// </summary>
        public void ClearAllVKData()
        {
            vkList.Clear();
            updateKeyText();
        }

        /// <summary>
        /// ボタンのテキスト表示を再構成
        /// </summary>
        private void updateKeyText()
        {
            dispTextNml = "";
            dispTextSft = "";
            ttTextNml = "";
            ttTextSft = "";
            // Example: keys with names a and b and shifted names A and B give display texts ab and
            // AB and tooltips a b and A B; an empty list gives empty strings everywhere.
            for (int i = 0; i < vkList.Count; i++)
            {
                dispTextNml += vkList[i].dispName;
                dispTextSft += vkList[i].dispSftName;
                ttTextNml += vkList[i].dispName;
                ttTextSft += vkList[i].dispSftName;
                if (i < vkList.Count - 1)
                {
                    ttTextNml += " ";
                    ttTextSft += " ";
                }
            }
            this.ChangeButtonText();
        }

        /// <summary>
        /// ボタンに登録されているキーの数を返す
        /// </summary>
        /// <returns></returns>
        public int GetRegestVKeyNum()
        {
            return vkList.Count;
        }

        /// <summary>
        /// 登録されているキーの番号を取得
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public VirtualKeyData GetVKey(int no)
        {
            // Out-of-range indexes, including negative ones, give null rather than an exception.
            if ((no >= 0) && (no < GetRegestVKeyNum()))
            {
                return vkList[no];
            }
            return null;
        }

        /// <summary>
        /// ボタンの色を前景背景反転
        /// </summary>
        public void ReverseColor()
        {
            Color bc = this.BackColor;
            this.BackColor = this.ForeColor;
            this.ForeColor = bc;
            // The flag records the swap so SetUserSetting can reapply the colours the same way
            // round.
            _isReverse = (_isReverse ? false : true);
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            toolTipAll.Active = false;
        }

        private void NonFocusButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging is only possible while AppliGlobal reports customize mode; otherwise mouse
            // down, move and up do nothing here.
            if (!AppliGlobal.IsCustomize())
            {
                return; // カスタマイズオフ
            }
            _drag = true;
            _dragOffset.X = e.X;
            _dragOffset.Y = e.Y;
        }

        private void NonFocusButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (!AppliGlobal.IsCustomize())
            {
                return; // カスタマイズオフ
            }
            if (_drag)
            {
                int span = AppliGlobal.ButtonMoveSpan;
                // The new position is the old position plus the cursor movement since mouse down,
                // snapped to a multiple of ButtonMoveSpan by integer division. For example, span
                // 8, Left 30, e.X 15 and offset 5 give 40 / 8 * 8 = 40. Division truncates toward
                // zero, so negative positions snap toward zero.
                this.Left = ((this.Left + e.X - _dragOffset.X) / span)*span;
                this.Top = ((this.Top + e.Y - _dragOffset.Y) / span) * span;
                this.Width = ((NonFocusButton)sender).Width;
                this.Height = ((NonFocusButton)sender).Height;
                this.Invalidate();
            }
        }

        private void NonFocusButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (!AppliGlobal.IsCustomize())
            {
                return; // カスタマイズオフ
            }
            // Ends the drag; the button keeps its last snapped position.
            _drag = false;
        }

        #region コンポーネント デザイナー生成コード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            // 
            // NonFocusButton
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ForeColor = System.Drawing.Color.Black;
            this.UseVisualStyleBackColor = false;
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NonFocusButton_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NonFocusButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NonFocusButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion



    }
}
