using System;
using System.Windows.Forms;
using System.Collections;

namespace CalbeRen
{
    /// <summary>
    /// アプリケーションのエントリポイント
    /// </summary>
    static class Program
    {
        /// <summary>
        /// メインフォームを生成して実行する
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Main must keep [STAThread]: Windows Forms needs a single-threaded apartment for its
            // message loop and for COM-based features such as the clipboard and drag-and-drop.
            Application.Run(new CalbeRen());
        }
    }

    /// <summary>
    /// Maps key names to VkCode values; each key is the VkCode member name without its VK_ prefix.
    /// Every name used in the VirtualKeyManager table must be registered here, or building that
    /// table throws.
    /// </summary>
    public class StrToVkCode
    {
        /// <summary>
        /// Created when the class is first used, so the whole map is built once before any lookup.
        /// The runtime runs this static initializer only once, even if several threads touch the
        /// class at the same time.
        /// </summary>
        private static StrToVkCode instance = new StrToVkCode();
        public static StrToVkCode Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Keys must be unique: Hashtable.Add throws ArgumentException on a duplicate. Because this
        /// runs inside the static initializer, the failure surfaces as TypeInitializationException
        /// on the first call to GetCode. The class then stays unusable for the rest of the process.
        /// </summary>
        private StrToVkCode()
        {
            // hashTbl already exists here, since field initializers run before the constructor
            // body even though it is declared at the end of the class.
            hashTbl.Add("LBUTTON", VkCode.VK_LBUTTON);
            hashTbl.Add("RBUTTON", VkCode.VK_RBUTTON);
            hashTbl.Add("CANCEL", VkCode.VK_CANCEL);
            hashTbl.Add("MBUTTON", VkCode.VK_MBUTTON);
            hashTbl.Add("XBUTTON1", VkCode.VK_XBUTTON1);
            hashTbl.Add("XBUTTON2", VkCode.VK_XBUTTON2);
            hashTbl.Add("BACK", VkCode.VK_BACK);
            hashTbl.Add("TAB", VkCode.VK_TAB);
            hashTbl.Add("CLEAR", VkCode.VK_CLEAR);
            hashTbl.Add("RETURN", VkCode.VK_RETURN);
            hashTbl.Add("SHIFT", VkCode.VK_SHIFT);
            hashTbl.Add("CONTROL", VkCode.VK_CONTROL);
            hashTbl.Add("MENU", VkCode.VK_MENU);
            hashTbl.Add("PAUSE", VkCode.VK_PAUSE);
            hashTbl.Add("CAPITAL", VkCode.VK_CAPITAL);
            hashTbl.Add("KANA", VkCode.VK_KANA);
            hashTbl.Add("JUNJA", VkCode.VK_JUNJA);
            hashTbl.Add("FINAL", VkCode.VK_FINAL);
            hashTbl.Add("KANJI", VkCode.VK_KANJI);
            hashTbl.Add("ESCAPE", VkCode.VK_ESCAPE);
            hashTbl.Add("CONVERT", VkCode.VK_CONVERT);
            hashTbl.Add("NONCONVERT", VkCode.VK_NONCONVERT);
            hashTbl.Add("ACCEPT", VkCode.VK_ACCEPT);
            hashTbl.Add("MODECHANGE", VkCode.VK_MODECHANGE);
            hashTbl.Add("SPACE", VkCode.VK_SPACE);
            hashTbl.Add("PRIOR", VkCode.VK_PRIOR);
            hashTbl.Add("NEXT", VkCode.VK_NEXT);
            hashTbl.Add("END", VkCode.VK_END);
            hashTbl.Add("HOME", VkCode.VK_HOME);
            hashTbl.Add("LEFT", VkCode.VK_LEFT);
            hashTbl.Add("UP", VkCode.VK_UP);
            hashTbl.Add("RIGHT", VkCode.VK_RIGHT);
            hashTbl.Add("DOWN", VkCode.VK_DOWN);
            hashTbl.Add("SELECT", VkCode.VK_SELECT);
            hashTbl.Add("PRINT", VkCode.VK_PRINT);
            hashTbl.Add("EXECUTE", VkCode.VK_EXECUTE);
            hashTbl.Add("SNAPSHOT", VkCode.VK_SNAPSHOT);
            hashTbl.Add("INSERT", VkCode.VK_INSERT);
            hashTbl.Add("DELETE", VkCode.VK_DELETE);
            hashTbl.Add("HELP", VkCode.VK_HELP);
            // Digit and letter keys are registered under a CHAR_ prefix, so callers must write
            // "CHAR_0" or "CHAR_A", not "0" or "A".
            hashTbl.Add("CHAR_0", VkCode.VK_CHAR_0);
            hashTbl.Add("CHAR_1", VkCode.VK_CHAR_1);
            hashTbl.Add("CHAR_2", VkCode.VK_CHAR_2);
            hashTbl.Add("CHAR_3", VkCode.VK_CHAR_3);
            hashTbl.Add("CHAR_4", VkCode.VK_CHAR_4);
            hashTbl.Add("CHAR_5", VkCode.VK_CHAR_5);
            hashTbl.Add("CHAR_6", VkCode.VK_CHAR_6);
            hashTbl.Add("CHAR_7", VkCode.VK_CHAR_7);
            hashTbl.Add("CHAR_8", VkCode.VK_CHAR_8);
            hashTbl.Add("CHAR_9", VkCode.VK_CHAR_9);
            hashTbl.Add("CHAR_A", VkCode.VK_CHAR_A);
            hashTbl.Add("CHAR_B", VkCode.VK_CHAR_B);
            hashTbl.Add("CHAR_C", VkCode.VK_CHAR_C);
            hashTbl.Add("CHAR_D", VkCode.VK_CHAR_D);
            hashTbl.Add("CHAR_E", VkCode.VK_CHAR_E);
            hashTbl.Add("CHAR_F", VkCode.VK_CHAR_F);
            hashTbl.Add("CHAR_G", VkCode.VK_CHAR_G);
            hashTbl.Add("CHAR_H", VkCode.VK_CHAR_H);
            hashTbl.Add("CHAR_I", VkCode.VK_CHAR_I);
            hashTbl.Add("CHAR_J", VkCode.VK_CHAR_J);
            hashTbl.Add("CHAR_K", VkCode.VK_CHAR_K);
            hashTbl.Add("CHAR_L", VkCode.VK_CHAR_L);
            hashTbl.Add("CHAR_M", VkCode.VK_CHAR_M);
            hashTbl.Add("CHAR_N", VkCode.VK_CHAR_N);
            hashTbl.Add("CHAR_O", VkCode.VK_CHAR_O);
            hashTbl.Add("CHAR_P", VkCode.VK_CHAR_P);
            hashTbl.Add("CHAR_Q", VkCode.VK_CHAR_Q);
            hashTbl.Add("CHAR_R", VkCode.VK_CHAR_R);
            hashTbl.Add("CHAR_S", VkCode.VK_CHAR_S);
            hashTbl.Add("CHAR_T", VkCode.VK_CHAR_T);
            hashTbl.Add("CHAR_U", VkCode.VK_CHAR_U);
            hashTbl.Add("CHAR_V", VkCode.VK_CHAR_V);
            hashTbl.Add("CHAR_W", VkCode.VK_CHAR_W);
            hashTbl.Add("CHAR_X", VkCode.VK_CHAR_X);
            hashTbl.Add("CHAR_Y", VkCode.VK_CHAR_Y);
            hashTbl.Add("CHAR_Z", VkCode.VK_CHAR_Z);
            hashTbl.Add("LWIN", VkCode.VK_LWIN);
            hashTbl.Add("RWIN", VkCode.VK_RWIN);
            hashTbl.Add("APPS", VkCode.VK_APPS);
            hashTbl.Add("SLEEP", VkCode.VK_SLEEP);
            hashTbl.Add("NUMPAD0", VkCode.VK_NUMPAD0);
            hashTbl.Add("NUMPAD1", VkCode.VK_NUMPAD1);
            hashTbl.Add("NUMPAD2", VkCode.VK_NUMPAD2);
            hashTbl.Add("NUMPAD3", VkCode.VK_NUMPAD3);
            hashTbl.Add("NUMPAD4", VkCode.VK_NUMPAD4);
            hashTbl.Add("NUMPAD5", VkCode.VK_NUMPAD5);
            hashTbl.Add("NUMPAD6", VkCode.VK_NUMPAD6);
            hashTbl.Add("NUMPAD7", VkCode.VK_NUMPAD7);
            hashTbl.Add("NUMPAD8", VkCode.VK_NUMPAD8);
            hashTbl.Add("NUMPAD9", VkCode.VK_NUMPAD9);
            hashTbl.Add("MULTIPLY", VkCode.VK_MULTIPLY);
            hashTbl.Add("ADD", VkCode.VK_ADD);
            hashTbl.Add("SEPARATOR", VkCode.VK_SEPARATOR);
            hashTbl.Add("SUBTRACT", VkCode.VK_SUBTRACT);
            hashTbl.Add("DECIMAL", VkCode.VK_DECIMAL);
            hashTbl.Add("DIVIDE", VkCode.VK_DIVIDE);
            hashTbl.Add("F1", VkCode.VK_F1);
            hashTbl.Add("F2", VkCode.VK_F2);
            hashTbl.Add("F3", VkCode.VK_F3);
            hashTbl.Add("F4", VkCode.VK_F4);
            hashTbl.Add("F5", VkCode.VK_F5);
            hashTbl.Add("F6", VkCode.VK_F6);
            hashTbl.Add("F7", VkCode.VK_F7);
            hashTbl.Add("F8", VkCode.VK_F8);
            hashTbl.Add("F9", VkCode.VK_F9);
            hashTbl.Add("F10", VkCode.VK_F10);
            hashTbl.Add("F11", VkCode.VK_F11);
            hashTbl.Add("F12", VkCode.VK_F12);
            hashTbl.Add("F13", VkCode.VK_F13);
            hashTbl.Add("F14", VkCode.VK_F14);
            hashTbl.Add("F15", VkCode.VK_F15);
            hashTbl.Add("F16", VkCode.VK_F16);
            hashTbl.Add("F17", VkCode.VK_F17);
            hashTbl.Add("F18", VkCode.VK_F18);
            hashTbl.Add("F19", VkCode.VK_F19);
            hashTbl.Add("F20", VkCode.VK_F20);
            hashTbl.Add("F21", VkCode.VK_F21);
            hashTbl.Add("F22", VkCode.VK_F22);
            hashTbl.Add("F23", VkCode.VK_F23);
            hashTbl.Add("F24", VkCode.VK_F24);
            hashTbl.Add("NUMLOCK", VkCode.VK_NUMLOCK);
            hashTbl.Add("SCROLL", VkCode.VK_SCROLL);
            hashTbl.Add("LSHIFT", VkCode.VK_LSHIFT);
            hashTbl.Add("RSHIFT", VkCode.VK_RSHIFT);
            hashTbl.Add("LCONTROL", VkCode.VK_LCONTROL);
            hashTbl.Add("RCONTROL", VkCode.VK_RCONTROL);
            hashTbl.Add("LMENU", VkCode.VK_LMENU);
            hashTbl.Add("RMENU", VkCode.VK_RMENU);
            hashTbl.Add("BROWSER_BACK", VkCode.VK_BROWSER_BACK);
            hashTbl.Add("BROWSER_FORWARD", VkCode.VK_BROWSER_FORWARD);
            hashTbl.Add("BROWSER_REFRESH", VkCode.VK_BROWSER_REFRESH);
            hashTbl.Add("BROWSER_STOP", VkCode.VK_BROWSER_STOP);
            hashTbl.Add("BROWSER_SEARCH", VkCode.VK_BROWSER_SEARCH);
            hashTbl.Add("BROWSER_FAVORITES", VkCode.VK_BROWSER_FAVORITES);
            hashTbl.Add("BROWSER_HOME", VkCode.VK_BROWSER_HOME);
            hashTbl.Add("VOLUME_MUTE", VkCode.VK_VOLUME_MUTE);
            hashTbl.Add("VOLUME_DOWN", VkCode.VK_VOLUME_DOWN);
            hashTbl.Add("VOLUME_UP", VkCode.VK_VOLUME_UP);
            hashTbl.Add("MEDIA_NEXT_TRACK", VkCode.VK_MEDIA_NEXT_TRACK);
            hashTbl.Add("MEDIA_PREV_TRACK", VkCode.VK_MEDIA_PREV_TRACK);
            hashTbl.Add("MEDIA_STOP", VkCode.VK_MEDIA_STOP);
            hashTbl.Add("MEDIA_PLAY_PAUSE", VkCode.VK_MEDIA_PLAY_PAUSE);
            hashTbl.Add("LAUNCH_MAIL", VkCode.VK_LAUNCH_MAIL);
            hashTbl.Add("LAUNCH_MEDIA_SELECT", VkCode.VK_LAUNCH_MEDIA_SELECT);
            hashTbl.Add("LAUNCH_APP1", VkCode.VK_LAUNCH_APP1);
            hashTbl.Add("LAUNCH_APP2", VkCode.VK_LAUNCH_APP2);
            hashTbl.Add("OEM_1", VkCode.VK_OEM_1);
            hashTbl.Add("OEM_PLUS", VkCode.VK_OEM_PLUS);
            hashTbl.Add("OEM_COMMA", VkCode.VK_OEM_COMMA);
            hashTbl.Add("OEM_MINUS", VkCode.VK_OEM_MINUS);
            hashTbl.Add("OEM_PERIOD", VkCode.VK_OEM_PERIOD);
            hashTbl.Add("OEM_2", VkCode.VK_OEM_2);
            hashTbl.Add("OEM_3", VkCode.VK_OEM_3);
            hashTbl.Add("OEM_4", VkCode.VK_OEM_4);
            hashTbl.Add("OEM_5", VkCode.VK_OEM_5);
            hashTbl.Add("OEM_6", VkCode.VK_OEM_6);
            hashTbl.Add("OEM_7", VkCode.VK_OEM_7);
            hashTbl.Add("OEM_8", VkCode.VK_OEM_8);
            hashTbl.Add("OEM_AX", VkCode.VK_OEM_AX);
            hashTbl.Add("OEM_102", VkCode.VK_OEM_102);
            hashTbl.Add("ICO_HELP", VkCode.VK_ICO_HELP);
            hashTbl.Add("ICO_00", VkCode.VK_ICO_00);
            hashTbl.Add("PROCESSKEY", VkCode.VK_PROCESSKEY);
            hashTbl.Add("ICO_CLEAR", VkCode.VK_ICO_CLEAR);
            hashTbl.Add("PACKET", VkCode.VK_PACKET);
            hashTbl.Add("OEM_RESET", VkCode.VK_OEM_RESET);
            hashTbl.Add("OEM_JUMP", VkCode.VK_OEM_JUMP);
            hashTbl.Add("OEM_PA1", VkCode.VK_OEM_PA1);
            hashTbl.Add("OEM_PA2", VkCode.VK_OEM_PA2);
            hashTbl.Add("OEM_PA3", VkCode.VK_OEM_PA3);
            hashTbl.Add("OEM_WSCTRL", VkCode.VK_OEM_WSCTRL);
            hashTbl.Add("OEM_CUSEL", VkCode.VK_OEM_CUSEL);
            hashTbl.Add("OEM_ATTN", VkCode.VK_OEM_ATTN);
            hashTbl.Add("OEM_FINISH", VkCode.VK_OEM_FINISH);
            hashTbl.Add("OEM_COPY", VkCode.VK_OEM_COPY);
            hashTbl.Add("OEM_AUTO", VkCode.VK_OEM_AUTO);
            hashTbl.Add("OEM_ENLW", VkCode.VK_OEM_ENLW);
            hashTbl.Add("OEM_BACKTAB", VkCode.VK_OEM_BACKTAB);
            hashTbl.Add("ATTN", VkCode.VK_ATTN);
            hashTbl.Add("CRSEL", VkCode.VK_CRSEL);
            hashTbl.Add("EXSEL", VkCode.VK_EXSEL);
            hashTbl.Add("EREOF", VkCode.VK_EREOF);
            hashTbl.Add("PLAY", VkCode.VK_PLAY);
            hashTbl.Add("ZOOM", VkCode.VK_ZOOM);
            hashTbl.Add("NONAME", VkCode.VK_NONAME);
            hashTbl.Add("PA1", VkCode.VK_PA1);
            hashTbl.Add("OEM_CLEAR", VkCode.VK_OEM_CLEAR);
        }       

        /// <summary>
        /// Lookup compares strings exactly and is case-sensitive, so "shift" does not find "SHIFT".
        /// An unknown name throws a plain Exception whose message carries the name. A null name
        /// throws ArgumentNullException from Hashtable.Contains before that check can run.
        /// </summary>
        public static VkCode GetCode(string name)
        {
            if (!instance.hashTbl.Contains(name))
            {
                throw new Exception("仮想キー名称が間違ってます : " + name);
            }

            // The unboxing cast cannot fail, since the constructor stores only VkCode values.
            return (VkCode)instance.hashTbl[name];
        }

        /// <summary>
        /// Filled only by the constructor; nothing in this class adds or removes entries
        /// afterwards.
        /// </summary>
        private Hashtable hashTbl = new Hashtable();
    }
}
