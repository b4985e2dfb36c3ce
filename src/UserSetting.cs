using System.Drawing;

namespace CalbeRen
{
    /// <summary>
    /// ユーザーが変更できる表示色、フォントなどの設定
    /// </summary>
    public static class UserSetting
    {
        /// <summary>フォーム背景色</summary>
        public static Color colFormBg;
        /// <summary>ボタン文字色</summary>
        public static Color colButtonTxt;
        /// <summary>ボタン背景色（通常）</summary>
        public static Color colButtonBgNml;
        /// <summary>ボタン背景色（選択）</summary>
        public static Color colButtonBgSel;
        /// <summary>ボタン背景色（決定）</summary>
        public static Color colButtonBgDec;
        /// <summary>選択表示背景色</summary>
        public static Color colSelFormBg;
        /// <summary>選択表示文字色（通常）</summary>
        public static Color colSelFormTxtN;
        /// <summary>選択表示文字色（強調）</summary>
        public static Color colSelFormTxtE;

        /// <summary>ボタンフォント</summary>
        public static Font buttonFont;
        /// <summary>選択文字（通常）フォント</summary>
        public static Font selFontNml;
        /// <summary>選択文字（選択）フォント</summary>
        public static Font selFontSel;

        /// <summary>ウィンドウの不透明度</summary>
        public static double Opacity;
        /// <summary>キー切り替え距離</summary>
        public static int selectChangeLength;
        /// <summary>選択時のサウンドファイル名 (AppliGlobal.SoundPath 内)</summary>
        public static string SoundFile;

        /// <summary>
        /// すべての設定をデフォルトにする
        /// </summary>
        public static void Init()
        {
            SetDefaultColor();
            SetDefaultFont();
            Opacity = 0.75;
            selectChangeLength = 10;
            SoundFile = "click.wav";
        }

        /// <summary>
        /// 色をデフォルトにする
        /// </summary>
        public static void SetDefaultColor()
        {
            colFormBg = SystemColors.Control;
            colButtonTxt = Color.Black;
            colButtonBgNml = Color.WhiteSmoke;
            colButtonBgSel = Color.FromArgb(255, 192, 128);
            colButtonBgDec = Color.FromArgb(255, 128, 128);
            colSelFormBg = Color.WhiteSmoke;
            colSelFormTxtN = Color.Gray;
            colSelFormTxtE = Color.Red;
        }

        /// <summary>
        /// フォントをデフォルトにする
        /// </summary>
        public static void SetDefaultFont()
        {
            buttonFont = new Font("MS UI Gothic", 8F);
            selFontNml = new Font("MS UI Gothic", 10F);
            selFontSel = new Font("MS UI Gothic", 12F, FontStyle.Bold);
        }

        /// <summary>
        /// 現在の設定をすべてのウィンドウに適用する
        /// </summary>
        public static void UpdateAll()
        {
            CalbeRen.SetUserSetting();
        }
    }
}
