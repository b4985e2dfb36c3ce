using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalbeRen
{
    /// <summary>
    /// 選択中のキーを表示するフォーム
    /// ボタンのキーを並べ、ドラッグの距離または方向で選ばれたキーを強調する
    /// </summary>
    public class SelectCharForm : Form
    {
        /// <summary>
        /// 選択できるキー
        /// </summary>
        private List<VirtualKeyData> _vkList = new List<VirtualKeyData>();

        /// <summary>
        /// シフト表示するか
        /// </summary>
        private bool _dispShift = false;

        /// <summary>
        /// 選択中のキーの表示名
        /// </summary>
        private string _char = "";

        /// <summary>
        /// マウスを押した位置
        /// </summary>
        private Point _basePos = Point.Empty;

        /// <summary>
        /// マウスの現在位置
        /// </summary>
        private Point _selectedPos = Point.Empty;

        /// <summary>
        /// 選択番号
        /// </summary>
        private int _selectedNo = 0;

        /// <summary>
        /// キー一つ分の表示の大きさ
        /// </summary>
        private int _cellSize;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectCharForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.DoubleBuffered = true;
            this.Paint += new PaintEventHandler(this.SelectCharForm_Paint);
            SetUserSetting();
        }

        /// <summary>
        /// 表示してもアクティブにしない
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// ウィンドウスタイル設定（ツールウィンドウ、アクティブにならない）
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WsExToolWindow = 0x80;
                const int WsExNoActivate = 0x08000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WsExToolWindow | WsExNoActivate;
                return cp;
            }
        }

        /// <summary>
        /// シフト時の表示名を表示するか
        /// </summary>
        public bool DispShift
        {
            get { return _dispShift; }
            set
            {
                _dispShift = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 選択されているキーの番号
        /// </summary>
        public int SelectedNo
        {
            get { return _selectedNo; }
        }

        /// <summary>
        /// 選択するキーを設定
        /// </summary>
        /// <param name="list">ボタンのキー</param>
        public void SetVkList(List<VirtualKeyData> list)
        {
            _vkList = list;
            _selectedNo = 0;
            updateLayout();
            Invalidate();
        }

        /// <summary>
        /// 表示する文字を設定
        /// </summary>
        /// <param name="str">表示名</param>
        public void SetChar(string str)
        {
            _char = str;
            Invalidate();
        }

        /// <summary>
        /// マウスを押した位置（スクリーン座標）を設定
        /// </summary>
        public void SetBasePos(int x, int y)
        {
            _basePos = new Point(x, y);
            updateSelectedNo();
        }

        /// <summary>
        /// マウスの現在位置（スクリーン座標）を設定して選択番号を更新
        /// </summary>
        public void SetSelectedPos(int x, int y)
        {
            _selectedPos = new Point(x, y);
            updateSelectedNo();
        }

        /// <summary>
        /// ユーザー設定から表示色、フォント、選択方式の配置を設定する
        /// </summary>
        public void SetUserSetting()
        {
            this.BackColor = UserSetting.colSelFormBg;
            updateLayout();
            Invalidate();
        }

        /// <summary>
        /// 押した位置と現在位置から選択番号を計算する
        /// </summary>
        private void updateSelectedNo()
        {
            int dx = _selectedPos.X - _basePos.X;
            int dy = _selectedPos.Y - _basePos.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            int count = _vkList.Count;

            if (AppliGlobal.SelMode == AppliGlobal.SelectMode.SM_Rotate)
            {
                // 上を先頭に時計回りで一周をキーの数で等分する。キー切り替え距離までは先頭のまま
                _selectedNo = 0;
                if (count > 1 && len >= UserSetting.selectChangeLength)
                {
                    double angle = Math.Atan2(dx, -dy) * 180.0 / Math.PI;
                    double sector = 360.0 / count;
                    _selectedNo = (int)((angle + 360.0 + sector / 2) / sector) % count;
                }
            }
            else
            {
                _selectedNo = CalbeRen.CalcSelectNoByLength(len, count);
            }
            if (_selectedNo < count)
            {
                _char = keyName(_selectedNo);
            }
            Invalidate();
        }

        /// <summary>
        /// キーの表示名
        /// </summary>
        private string keyName(int no)
        {
            return _dispShift ? _vkList[no].dispSftName : _vkList[no].dispName;
        }

        /// <summary>
        /// 選択方式に合わせてフォームの大きさを決める
        /// 距離：キーを横一列に並べる　角度：キーを円周上に並べる
        /// </summary>
        private void updateLayout()
        {
            int count = Math.Max(_vkList.Count, 1);
            _cellSize = Math.Max(UserSetting.selFontSel.Height, UserSetting.selFontNml.Height) * 2;
            if (AppliGlobal.SelMode == AppliGlobal.SelectMode.SM_Rotate)
            {
                int radius = Math.Max(_cellSize, (int)(count * _cellSize / (2 * Math.PI)));
                this.ClientSize = new Size(radius * 2 + _cellSize, radius * 2 + _cellSize);
            }
            else
            {
                this.ClientSize = new Size(_cellSize * count, _cellSize);
            }
        }

        /// <summary>
        /// キー番号の表示位置
        /// </summary>
        private Rectangle cellRect(int no)
        {
            if (AppliGlobal.SelMode == AppliGlobal.SelectMode.SM_Rotate)
            {
                double theta = 2 * Math.PI * no / _vkList.Count;
                int radius = (ClientSize.Width - _cellSize) / 2;
                int cx = ClientSize.Width / 2 + (int)(radius * Math.Sin(theta));
                int cy = ClientSize.Height / 2 - (int)(radius * Math.Cos(theta));
                return new Rectangle(cx - _cellSize / 2, cy - _cellSize / 2, _cellSize, _cellSize);
            }
            return new Rectangle(_cellSize * no, 0, _cellSize, _cellSize);
        }

        /// <summary>
        /// 描画
        /// </summary>
        private void SelectCharForm_Paint(object sender, PaintEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            for (int i = 0; i < _vkList.Count; i++)
            {
                bool selected = (i == _selectedNo);
                TextRenderer.DrawText(e.Graphics, keyName(i),
                    selected ? UserSetting.selFontSel : UserSetting.selFontNml, cellRect(i),
                    selected ? UserSetting.colSelFormTxtE : UserSetting.colSelFormTxtN, flags);
            }
            if (AppliGlobal.SelMode == AppliGlobal.SelectMode.SM_Rotate)
            {
                // 中心には選択中の文字
                TextRenderer.DrawText(e.Graphics, _char, UserSetting.selFontSel, ClientRectangle,
                    UserSetting.colSelFormTxtE, flags);
            }
        }
    }
}
