/*
 * Creates, names, tracks and releases the NonFocusButton instances of the software keyboard, and
 * passes shared state on to them. Each button is kept in two places: an ordered list, which gives
 * index access and the order used for updates, and a table keyed by its generated name, which
 * keeps names unique. Shift state is pushed to every button so their labels change together, while
 * Ctrl and Alt are only stored here. During customizing, GotFocus handlers record the focused
 * button as SelectedButton and ask the parent form to refresh its customize view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace CalbeRen
{
    /// <summary>
    /// ソフトウェアキーボードのキー配置、キーの管理を行う
    /// </summary>
    public class SoftKeyManager
    {
        /// <summary>
        /// Position and size used by the parameterless CreateButton.
        /// </summary>
        public int _defaultX = 32;
        public int _defaultY = 32;
        public int _defaultW = 40;
        public int _defaultH = 20;

        /// <summary>
        /// Kept in order of creation; index access and the loops that push state to the buttons go
        /// through this list.
        /// </summary>
        List<NonFocusButton> buttonList = new List<NonFocusButton>();
        /// <summary>
        /// Maps each generated name to its button so that CreateButton can find a free name.
        /// </summary>
        Hashtable _btnName = new Hashtable();

        bool onShift = false;
        bool onCtrl = false;
        bool onAlt = false;
        /// <summary>
        /// Starts false to match the NonFocusButton default of not taking focus.
        /// </summary>
        bool isSelectable = false; // 非選択
        NonFocusButton _selectedBtn;
        CalbeRen _parent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent"></param>
        public SoftKeyManager(CalbeRen parent)
        {
            buttonList.Clear();
            _parent = parent;
        }

        /// <summary>
        /// ボタンを作成します。
        /// </summary>
        public NonFocusButton CreateButton(int x, int y, int w, int h)
        {
            NonFocusButton nfb = new NonFocusButton();
            string btnName;
            int btnNm = 0;
            // Tries Button0, Button1 and so on, and takes the lowest name not in the table. For
            // example, with Button0 and Button1 present and Button0 then released, the next button
            // is named Button0 again and gets TabIndex 0.
            while (true)
            {
                btnName = "Button" + btnNm.ToString();
                if (!_btnName.ContainsKey(btnName))
                {
                    nfb.Name = btnName;
                    nfb.TabIndex = btnNm;
                    _btnName.Add(btnName, nfb);
                    break;
                }
                btnNm++;
            }
            // The button is not placed on any form here; the caller has to add it to a parent
            // control.
            buttonList.Add(nfb);

            nfb.Left = x;
            nfb.Top = y;
            nfb.Width = w;
            nfb.Height = h;

            return nfb;
        }

        /// <summary>
        /// ボタンを作成。デフォルトサイズで作成
        /// </summary>
        public NonFocusButton CreateButton()
        {
            return CreateButton(_defaultX, _defaultY, _defaultW, _defaultH);
        }

        /// <summary>
        /// 作成したボタンをすべて解放
        /// </summary>
        public void ReleaseAllButton()
        {
            // Names are removed from the table as each button is disposed. The list is cleared
            // only after the loop, because removing items while a foreach enumerates the list
            // would throw.
            foreach (NonFocusButton btn in buttonList)
            {
                _btnName.Remove(btn.Name);
                btn.Dispose();
            }
            buttonList.Clear();
        }

        /// <summary>
        /// 指定ボタンを解放
        /// </summary>
        /// <param name="btn"></param>
        public void ReleaseButton(NonFocusButton btn)
        {
            // A null argument is ignored; a button not held here is still disposed, and the two
            // Remove calls simply find nothing.
            if (btn != null)
            {
                _btnName.Remove(btn.Name);
                buttonList.Remove(btn);
                btn.Dispose();
            }
        }

        /// <summary>
        /// キーが選択できるかを設定
        /// </summary>
        /// <param name="sw"></param>
        public void SetSelectable(bool sw)
        {
            // Buttons are updated only when the value changes, and only those in the list at that
            // moment.
            if (isSelectable != sw)
            {
                isSelectable = sw;

                // ボタンの設定を設置
                for (int i = 0; i < buttonList.Count; i++)
                {
                    buttonList[i].SetSelectable(isSelectable);
                }
            }
        }

        /// <summary>
        /// SHIFTキーが押されているかを設定
        /// </summary>
        /// <param name="sw"></param>
        public void SetShift(bool sw)
        {
            onShift = sw;
            // Each button updates its own label and tooltip from its cached shifted or normal
            // text.
            for (int i = 0; i < buttonList.Count; i++)
            {
                buttonList[i].SetShift(sw);
            }
        }

        /// <summary>
        /// SHIFTキーが押されているかを返す
        /// </summary>
        /// <returns></returns>
        public bool GetShift()
        {
            return onShift;
        }

        /// <summary>
        /// ONならOFFに、OFFならONに
        /// </summary>
        public void SwichShift()
        {
            onShift = (onShift ? false : true);
            for (int i = 0; i < buttonList.Count; i++)
            {
                buttonList[i].SetShift(onShift);
            }
        }

        /// <summary>
        /// CTRLキーが押されているかを設定
        /// </summary>
        /// <param name="sw"></param>
        public void SetCtrl(bool sw)
        {
            // Ctrl and Alt state is only stored; unlike Shift, it is not passed on to the buttons.
            onCtrl = sw;
        }

        /// <summary>
        /// CTRLキーが押されているかを返す
        /// </summary>
        /// <returns></returns>
        public bool GetCtrl()
        {
            return onCtrl;
        }

        /// <summary>
        /// ONならOFFに、OFFならONに
        /// </summary>
        public void SwichCtrl()
        {
            onCtrl = (onCtrl ? false : true);
        }

        /// <summary>
        /// ALTキーが押されているかを設定
        /// </summary>
        /// <param name="sw"></param>
        public void SetAlt(bool sw)
        {
            onAlt = sw;
        }

        /// <summary>
        /// ALTキーが押されているかを返す
        /// </summary>
        /// <returns></returns>
        public bool GetAlt()
        {
            return onAlt;
        }

        /// <summary>
        /// ONならOFFに、OFFならONに
        /// </summary>
        public void SwichAlt()
        {
            onAlt = (onAlt ? false : true);
        }

        /// <summary>
        /// 現在選択されているボタンの保持
        /// </summary>
        public NonFocusButton SelectedButton
        {
            get { return _selectedBtn; }
            set { _selectedBtn = value; }
        }

        /// <summary>
        /// キー入力を受け付けた（GotFocusが発生した）のをキャッチするイベントの登録
        /// </summary>
        /// <param name="sw"></param>
        public void SetReceiveSelected(bool sw)
        {
            // Removal with a new delegate works because delegates with the same target and method
            // compare equal.
            if (sw)
            {
                for (int i = 0; i < buttonList.Count; i++)
                {
                    buttonList[i].GotFocus += new EventHandler(button_GotFocus);
                }
            }
            else
            {
                for (int i = 0; i < buttonList.Count; i++)
                {
                    buttonList[i].GotFocus -= new EventHandler(button_GotFocus);
                }
            }
        }

        /// <summary>
        /// ボタンのキー入力を受け付けた（GotFocusが発生した）のをキャッチするイベントの登録
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sw"></param>
        public void SetReceiveSelected(NonFocusButton btn, bool sw)
        {
            if (sw)
            {
                btn.GotFocus += new EventHandler(button_GotFocus);
            }
            else
            {
                btn.GotFocus -= new EventHandler(button_GotFocus);
            }
        }


        /// <summary>
        /// GotFocusした時の処理（親の持っているフォームにずっと保持させる必要あり
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_GotFocus(object sender, EventArgs e)
        {
            // Casts the sender to NonFocusButton, which holds for handlers attached through
            // SetReceiveSelected.
            _selectedBtn = (NonFocusButton)sender;
            // The parent is told only after the selection is stored, so its refresh sees the new
            // SelectedButton.
            _parent.UpdateCustomizeForm();
        }

        /// <summary>
        /// 保持しているボタンの数を返す
        /// </summary>
        /// <returns></returns>
        public int GetButtonNum()
        {
            return buttonList.Count;
        }

        /// <summary>
        /// 指定したボタンを返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public NonFocusButton GetButtonByIndex(int id)
        {
            // Out-of-range ids return null.
            if ((id >= 0) && (id < buttonList.Count))
            {
                return buttonList[id];
            }
            return null;
        }

        /// <summary>
        /// ボタンのユーザ設定反映
        /// </summary>
        public void UpdateAllButton()
        {
            foreach (NonFocusButton btn in buttonList)
            {
                // Reapplies the UserSetting colours and font; reversed buttons stay reversed
                // because each one checks its own flag.
                btn.SetUserSetting();
            }
        }
    }
}
