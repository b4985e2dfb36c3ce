namespace CalbeRen
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Screen position and kind of one soft-key button. Type holds a KeyType value cast to int, so
	/// compare it against (int)KeyType members.
	/// </summary>
	public class SKeyButtonData
	{
		public enum KeyType
		{
			KT_Normal,
			KT_Toggle
		}

		private Point	_pos;
		/// <summary>
		/// Not checked against KeyType; the setter accepts any int.
		/// </summary>
		private int		_type;

		public Point Pos
		{
			set
			{
				_pos = value;
			}
			get
			{
				return _pos;
			}
		}

		public int Type
		{
			set
			{
				_type = value;
			}
			get
			{
				return _type;
			}
		}

		public SKeyButtonData(Point pos, int type)
		{
			_pos  = pos;
			_type = type;
		}
	}

	/// <summary>
	/// One row of the key table. The constructor resolves the name through StrToVkCode.GetCode,
	/// which throws for an unregistered name. A bad row in the static table therefore fails the
	/// first use of VirtualKeyManager with a TypeInitializationException.
	/// </summary>
	public class VirtualKeyData
	{
		public string	name;
		public VkCode	vkCode;
		public string	dispName;
		/// <summary>
		/// Alternate label; rows with no alternate repeat dispName.
		/// </summary>
		public string	dispSftName;
		/// <summary>
		/// Group numbers run from 0 to 26, the same count as the 27 skiTable entries; -1 puts a key
		/// in no group.
		/// </summary>
		public int		keyGrp;

		public VirtualKeyData(string str, string n, string sn, int grp)
		{
			this.name        = str;
			this.vkCode      = StrToVkCode.GetCode( str );
			this.dispName    = n;
			this.dispSftName = sn;
			this.keyGrp      = grp;
		}
	}
	
	public class VirtualKeyManager
	{
		/// <summary>
		/// Layout grid: BX, BY is the first button, SPNX the column step, SPNY the row step. For
		/// column 2, row 3: (4 + 48*2, 28 + 24*3) = (100, 100).
		/// </summary>
		private const int BX = 4;
		private const int BY = 28;
		private const int SPNY = 24;
		private const int SPNX = 48;

		/// <summary>
		/// Row order is the index GetVKeyData uses. Names must be unique, because the constructor
		/// adds each one to a Hashtable, whose Add throws on a duplicate key.
		/// </summary>
		private static VirtualKeyData[] table = new VirtualKeyData [] {
			new VirtualKeyData( "CHAR_A"          , "a"   , "A" , 0) ,
			new VirtualKeyData( "CHAR_B"          , "b"   , "B" , 0) ,
			new VirtualKeyData( "CHAR_C"          , "c"   , "C" , 0) ,
			new VirtualKeyData( "CHAR_D"          , "d"   , "D" , 0) ,
			new VirtualKeyData( "CHAR_E"          , "e"   , "E" , 0) ,
			new VirtualKeyData( "CHAR_F"          , "f"   , "F" , 1) ,
			new VirtualKeyData( "CHAR_G"          , "g"   , "G" , 1) ,
			new VirtualKeyData( "CHAR_H"          , "h"   , "H" , 1) ,
			new VirtualKeyData( "CHAR_I"          , "i"   , "I" , 1) ,
			new VirtualKeyData( "CHAR_J"          , "j"   , "J" , 1) ,
			new VirtualKeyData( "CHAR_K"          , "k"   , "K" , 2) ,
			new VirtualKeyData( "CHAR_L"          , "l"   , "L" , 2) ,
			new VirtualKeyData( "CHAR_M"          , "m"   , "M" , 2) ,
			new VirtualKeyData( "CHAR_N"          , "n"   , "N" , 2) ,
			new VirtualKeyData( "CHAR_O"          , "o"   , "O" , 2) ,
			new VirtualKeyData( "CHAR_P"          , "p"   , "P" , 3) ,
			new VirtualKeyData( "CHAR_Q"          , "q"   , "Q" , 3) ,
			new VirtualKeyData( "CHAR_R"          , "r"   , "R" , 3) ,
			new VirtualKeyData( "CHAR_S"          , "s"   , "S" , 3) ,
			new VirtualKeyData( "CHAR_T"          , "t"   , "T" , 3) ,
			new VirtualKeyData( "CHAR_U"          , "u"   , "U" , 4) ,
			new VirtualKeyData( "CHAR_V"          , "v"   , "V" , 4) ,
			new VirtualKeyData( "CHAR_W"          , "w"   , "W" , 4) ,
			new VirtualKeyData( "CHAR_X"          , "x"   , "X" , 5) ,
			new VirtualKeyData( "CHAR_Y"          , "y"   , "Y" , 5) ,
			new VirtualKeyData( "CHAR_Z"          , "z"   , "Z" , 5) ,
			new VirtualKeyData( "CHAR_0"          , "0"   , "0" , 6) ,
			new VirtualKeyData( "CHAR_1"          , "1"   , "!" , 6) ,
			new VirtualKeyData( "CHAR_2"          , "2"   , "\"", 6) ,
			new VirtualKeyData( "CHAR_3"          , "3"   , "#" , 6) ,
			new VirtualKeyData( "CHAR_4"          , "4"   , "$" , 6) ,
			new VirtualKeyData( "CHAR_5"          , "5"   , "%" , 7) ,
			new VirtualKeyData( "CHAR_6"          , "6"   , "&" , 7) ,
			new VirtualKeyData( "CHAR_7"          , "7"   , "'" , 7) ,
			new VirtualKeyData( "CHAR_8"          , "8"   , "(" , 7) ,
			new VirtualKeyData( "CHAR_9"          , "9"   , ")" , 7) ,
			new VirtualKeyData( "OEM_COMMA"       , ","   , "<" , 8) ,
			new VirtualKeyData( "OEM_PERIOD"      , "."   , ">" , 8) ,
			new VirtualKeyData( "OEM_PLUS"        , ";"   , "+" , 8) ,
			new VirtualKeyData( "OEM_MINUS"       , "-"   , "=" , 8) ,
			new VirtualKeyData( "OEM_1"           , ":"   , "*" , 8) ,
			new VirtualKeyData( "OEM_8"           , "_"   , "_" , 8) ,
			new VirtualKeyData( "OEM_5"           , "\\"  , "|" , 9) ,
			new VirtualKeyData( "OEM_2"           , "/"   , "?" , 9) ,
			new VirtualKeyData( "OEM_4"           , "["   , "{" , 9) ,
			new VirtualKeyData( "OEM_6"           , "]"   , "}" , 9) ,
			new VirtualKeyData( "OEM_3"           , "@"   , "`" , 9) ,
			new VirtualKeyData( "OEM_7"           , "^"   , "~" , 9) ,
			new VirtualKeyData( "TAB"             , "Tab" , "Tab" , 10),
			new VirtualKeyData( "SPACE"           , "Spc" , "Spc" , 11),
			new VirtualKeyData( "RETURN"          , "Ent" , "Ent" , 12),
			new VirtualKeyData( "ESCAPE"          , "Esc" , "Esc" , 13),
			new VirtualKeyData( "BACK"            , "BS"  , "BS"  , 14),
			new VirtualKeyData( "DELETE"          , "Del" , "Del" , 14),
			new VirtualKeyData( "UP"              , "↑"   , "↑"   , 15),
			new VirtualKeyData( "DOWN"            , "↓"   , "↓"   , 16),
			new VirtualKeyData( "LEFT"            , "←"   , "←"   , 17),
			new VirtualKeyData( "RIGHT"           , "→"   , "→"   , 18),
			new VirtualKeyData( "PRIOR"           , "PU"  , "PU"  , 19),
			new VirtualKeyData( "NEXT"            , "PD"  , "PD"  , 19),
			new VirtualKeyData( "END"             , "Ed"  , "Ed"  , 19),
			new VirtualKeyData( "HOME"            , "Hm"  , "Hm"  , 19),
			new VirtualKeyData( "F1"              , "F1"  , "F1"  , 20),
			new VirtualKeyData( "F2"              , "F2"  , "F2"  , 20),
			new VirtualKeyData( "F3"              , "F3"  , "F3"  , 20),
			new VirtualKeyData( "F4"              , "F4"  , "F4"  , 20),
			new VirtualKeyData( "F5"              , "F5"  , "F5"  , 20),
			new VirtualKeyData( "F6"              , "F6"  , "F6"  , 20),
			new VirtualKeyData( "F7"              , "F7"  , "F7"  , 21),
			new VirtualKeyData( "F8"              , "F8"  , "F8"  , 21),
			new VirtualKeyData( "F9"              , "F9"  , "F9"  , 21),
			new VirtualKeyData( "F10"             , "F10" , "F10" , 21),
			new VirtualKeyData( "F11"             , "F11" , "F11" , 21),
			new VirtualKeyData( "F12"             , "F12" , "F12" , 21),
			new VirtualKeyData( "SHIFT"           , "Sft" , "Sft" , 22),
			new VirtualKeyData( "CONTROL"         , "Ctl" , "Ctl" , 23),
			new VirtualKeyData( "MENU"            , "Alt" , "Alt" , 24),
			new VirtualKeyData( "INSERT"          , "Ins" , "Ins" , 25),
			new VirtualKeyData( "KANJI"           , "漢"  , "漢"  , 26),
			new VirtualKeyData( "PAUSE"           , "Pas" , "Pas" , -1),
			new VirtualKeyData( "CAPITAL"         , "Cap" , "Cap" , -1),
			new VirtualKeyData( "CONVERT"         , "Cnv" , "Cnv" , -1),
			new VirtualKeyData( "NONCONVERT"      , "NCv" , "NCv" , -1),
			new VirtualKeyData( "SNAPSHOT"        , "SS" , "SS" , -1),
			new VirtualKeyData( "HELP"            , "Hlp" , "Hlp" , -1),
			new VirtualKeyData( "LWIN"            , "Win" , "Win" , -1),
			new VirtualKeyData( "APPS"            , "App" , "App" , -1),
			new VirtualKeyData( "SLEEP"           , "Slp" , "Slp" , -1),
			new VirtualKeyData( "BROWSER_BACK"    , "BBk" , "BBk" , -1),
			new VirtualKeyData( "BROWSER_FORWARD" , "BFw" , "BFw" , -1),
			new VirtualKeyData( "BROWSER_REFRESH" , "BRf" , "BRf" , -1),
			new VirtualKeyData( "BROWSER_STOP"    , "BSt" , "BSt" , -1),
			new VirtualKeyData( "BROWSER_SEARCH"  , "BSc" , "BSc" , -1),
			new VirtualKeyData( "BROWSER_FAVORITES","BFa" , "BFa" , -1),
			new VirtualKeyData( "BROWSER_HOME"    , "BHm" , "BHm" , -1)
		};

		/// <summary>
		/// Button positions in six columns of up to five rows. Index order does not follow the
		/// grid: index 14 sits at column 4, row 0, ahead of the column 3 entries. Only the last
		/// five, indexes 22 to 26, are toggles; in table those group numbers hold SHIFT, CONTROL,
		/// MENU, INSERT and KANJI.
		/// </summary>
		private static SKeyButtonData[] skiTable = new SKeyButtonData [] {
			new SKeyButtonData( new Point( BX      , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX      , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX      , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX      , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX      , BY + SPNY * 4) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),

			new SKeyButtonData( new Point( BX+SPNX , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX , BY + SPNY * 4) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),

			new SKeyButtonData( new Point( BX+SPNX*2 , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*2 , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*2 , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*2 , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),

			new SKeyButtonData( new Point( BX+SPNX*4 , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*3 , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*3 , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*3 , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*3 , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),

			new SKeyButtonData( new Point( BX+SPNX*4 , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*4 , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),
			new SKeyButtonData( new Point( BX+SPNX*4 , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Normal  ),

			new SKeyButtonData( new Point( BX+SPNX*5 , BY           ) ,  (int)SKeyButtonData.KeyType.KT_Toggle  ),
			new SKeyButtonData( new Point( BX+SPNX*5 , BY + SPNY * 1) ,  (int)SKeyButtonData.KeyType.KT_Toggle  ),
			new SKeyButtonData( new Point( BX+SPNX*5 , BY + SPNY * 2) ,  (int)SKeyButtonData.KeyType.KT_Toggle  ),
			new SKeyButtonData( new Point( BX+SPNX*5 , BY + SPNY * 3) ,  (int)SKeyButtonData.KeyType.KT_Toggle  ),
			new SKeyButtonData( new Point( BX+SPNX*5 , BY + SPNY * 4) ,  (int)SKeyButtonData.KeyType.KT_Toggle  )
		};
	
		private int _buttonNum;

		public VirtualKeyManager()
		{
			// 27 here; the key table's own length is reported separately by GetVKeyNum.
			_buttonNum = skiTable.Length;

			foreach( VirtualKeyData vk in table )
			{
				// Throws ArgumentException if two rows share a name.
				_buttonHash.Add(vk.name, vk);
			}
		}
		public int GetVKeyNum()
		{
			return table.Length;
		}
		public int GetButtonGroupNum()
		{
			return _buttonNum;
		}
		/// <summary>
		/// No range check: an index outside 0 to GetVKeyNum()-1 throws IndexOutOfRangeException.
		/// </summary>
		public VirtualKeyData GetVKeyData(int no)
		{
			return (table[no]);
		}
		/// <summary>
		/// Valid from 0 to GetButtonGroupNum()-1; anything else throws IndexOutOfRangeException.
		/// </summary>
		public SKeyButtonData GetSKeyBtnData(int no)
		{
			return (skiTable[no]);
		}

		/// <summary>
		/// Returns null for a name not in the table rather than throwing, unlike
		/// StrToVkCode.GetCode. A null name throws ArgumentNullException.
		/// </summary>
		public VirtualKeyData GetVkDataByName(string name)
		{
			return (VirtualKeyData)_buttonHash[name];
		}

		/// <summary>
		/// Declared last, but field initializers run before the constructor body, so the table
		/// exists when the constructor fills it.
		/// </summary>
		private Hashtable _buttonHash = new Hashtable();
	}
}
