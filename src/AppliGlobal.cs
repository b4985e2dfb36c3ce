using System;
using System.IO;

namespace CalbeRen
{
    /// <summary>
    /// アプリケーション全体で共有する状態
    /// </summary>
    public static class AppliGlobal
    {
        /// <summary>
        /// 選択方式 (Settings.SelectMode に 0, 1 で保存する)
        /// </summary>
        public enum SelectMode
        {
            /// <summary>移動距離で選択</summary>
            SM_Distance,
            /// <summary>移動方向(角度)で選択</summary>
            SM_Rotate
        }

        /// <summary>
        /// 現在の選択方式
        /// </summary>
        public static SelectMode SelMode = SelectMode.SM_Distance;

        /// <summary>
        /// キー入力を送るウィンドウのハンドル
        /// </summary>
        public static IntPtr TargetWnd = IntPtr.Zero;

        /// <summary>
        /// カスタマイズモード中か
        /// </summary>
        public static bool Customize = false;

        /// <summary>
        /// 選択時に音を鳴らすか (サウンドメニューは最初チェック済み)
        /// </summary>
        public static bool PlaySound = true;

        /// <summary>
        /// カスタマイズ時にボタンをドラッグするときの移動幅 (0 は不可)
        /// </summary>
        public static int ButtonMoveSpan = 4;

        /// <summary>
        /// サウンドファイルのフォルダ (末尾に区切り文字あり)
        /// </summary>
        public static string SoundPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sound") + Path.DirectorySeparatorChar;

        /// <summary>
        /// カスタマイズモード中かを返す
        /// </summary>
        /// <returns></returns>
        public static bool IsCustomize()
        {
            return Customize;
        }
    }
}
