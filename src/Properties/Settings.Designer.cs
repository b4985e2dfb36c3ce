namespace CalbeRen.Properties
{
	/// <summary>
	///   起動から次の起動まで残すユーザー設定
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		///   フォームの位置 (左に寄せて開くカスタマイズ画面の幅の余地を残す)
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("400, 100")]
		public global::System.Drawing.Point FormPos
		{
			get
			{
				return ((global::System.Drawing.Point)(this["FormPos"]));
			}
			set
			{
				this["FormPos"] = value;
			}
		}

		/// <summary>
		///   フォームを表示しているか
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FormVisible
		{
			get
			{
				return ((bool)(this["FormVisible"]));
			}
			set
			{
				this["FormVisible"] = value;
			}
		}

		/// <summary>
		///   起動時に読み込む設定ファイル
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string DefaultSetting
		{
			get
			{
				return ((string)(this["DefaultSetting"]));
			}
			set
			{
				this["DefaultSetting"] = value;
			}
		}

		/// <summary>
		///   設定ファイルのフォルダ
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SettingRoot
		{
			get
			{
				return ((string)(this["SettingRoot"]));
			}
			set
			{
				this["SettingRoot"] = value;
			}
		}

		/// <summary>
		///   選択方式 (0: 距離, 1: 角度)
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int SelectMode
		{
			get
			{
				return ((int)(this["SelectMode"]));
			}
			set
			{
				this["SelectMode"] = value;
			}
		}
	}
}
