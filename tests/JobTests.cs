using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = global::CalbeRen.Properties.Settings;

namespace CalbeRen.Tests
{
    /// <summary>One test a job of shared/JOBS.md, then the rules and error paths those jobs rest on.</summary>
    public class JobTests : KeyboardTestBase
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private SelectCharForm Popup { get { return Field<SelectCharForm>(Kb, "selCharForm"); } }
        private CustomizeForm Customize { get { return Field<CustomizeForm>(Kb, "_cstmForm"); } }
        private ToolStripMenuItem Menu(string name) { return Field<ToolStripMenuItem>(Kb, name); }

        private void Drag(NonFocusButton key, int dx, int dy)
        {
            Press(key, 300, 300);
            MoveTo(key, 300 + dx, 300 + dy);
            Release(key);
        }

        [Fact]
        public void Job01_StartShowsDefaultLayoutAndReleasesModifiers()
        {
            string[] labels = Enumerable.Range(0, Kb.SoftKeyMng.GetButtonNum()).Select(i => Kb.SoftKeyMng.GetButtonByIndex(i).Text).ToArray();
            Assert.Equal(new[] { "abcde", "fghij", "klmno", "pqrst", "uvw", "xyz", "01234", "56789", ",.;-:_", "\\/[]@^",
                "Tab", "Spc", "Ent", "Esc", "BSDel", "↑", "↓", "←", "→", "PUPDEdHm", "F1F2F3F4F5F6", "F7F8F9F10F11F12",
                "Sft", "Ctl", "Alt", "Ins", "漢" }, labels);
            Assert.Equal(new[] { "Sft", "Ctl", "Alt", "Ins", "漢" },
                Enumerable.Range(0, 27).Select(i => Kb.SoftKeyMng.GetButtonByIndex(i)).Where(b => b.IsToggle).Select(b => b.Text));
            Assert.Equal(new[] { "keyup 0x10", "keyup 0x11", "keyup 0x12", "keyup 0x2D" }, StartLog);
            Assert.Equal(Settings.Default.FormPos, Kb.Location);
            Assert.NotNull(Field<NotifyIcon>(Kb, "notifyIcon1").Icon);
        }

        [Fact]
        public void Job02_OneKeyButtonSendsItsKeyDownAndUpEvenAfterADrag()
        {
            ClickKey(Key("Tab"));
            Assert.Equal(new[] { "keydown 0x09", "keyup 0x09" }, Sent());

            Drag(Key("Spc"), 45, 0);
            Assert.False(Popup.Visible);
            Assert.Equal(new[] { "keydown 0x20", "keyup 0x20" }, Sent());
        }

        [Fact]
        public void Job03_DistancePickStepsEveryChangeLengthAndReleaseSendsTheChoice()
        {
            NonFocusButton abc = Key("abcde");
            Press(abc, 300, 300);
            Assert.True(Popup.Visible);
            MoveTo(abc, 309, 300);
            Assert.Equal(0, Popup.SelectedNo);
            MoveTo(abc, 310, 300);
            Assert.Equal(1, Popup.SelectedNo);
            MoveTo(abc, 300, 325);
            Assert.Equal(2, Popup.SelectedNo);
            Assert.Equal(325 - Popup.Height, Popup.Top);
            Release(abc);
            Assert.False(Popup.Visible);
            Assert.Equal(new[] { "keydown 0x43", "keyup 0x43" }, Sent());

            ClickKey(abc);
            Assert.Equal(new[] { "keydown 0x41", "keyup 0x41" }, Sent());
        }

        [Fact]
        public void Job04_AnglePickTakesTheDirectionAroundThePressPoint()
        {
            Menu("ToolStripMenuItem_Rot").PerformClick();
            Assert.Equal(AppliGlobal.SelectMode.SM_Rotate, AppliGlobal.SelMode);
            Assert.True(Menu("ToolStripMenuItem_Rot").Checked);
            Assert.False(Menu("ToolStripMenuItem_Dst").Checked);

            NonFocusButton abc = Key("abcde");
            Press(abc, 300, 300);
            MoveTo(abc, 330, 300);
            Assert.Equal(300, Popup.Left + Popup.Width / 2);
            Assert.Equal(300, Popup.Top + Popup.Height / 2);
            Release(abc);
            Assert.Equal(new[] { "keydown 0x42", "keyup 0x42" }, Sent());

            Drag(abc, 0, 30);
            Drag(abc, -30, -10);
            Drag(abc, 4, 4);
            Assert.Equal(new[] { "keydown 0x44", "keyup 0x44", "keydown 0x45", "keyup 0x45", "keydown 0x41", "keyup 0x41" }, Sent());

            Menu("ToolStripMenuItem_Dst").PerformClick();
            Assert.Equal(AppliGlobal.SelectMode.SM_Distance, AppliGlobal.SelMode);
        }

        [Fact]
        public void Job05_ModifiersLatchAndShiftRelabelsTheKeys()
        {
            NonFocusButton sft = Key("Sft");
            Color back = sft.BackColor;
            ClickKey(sft);
            Assert.Equal(new[] { "keydown 0x10" }, Sent());
            Assert.Equal("ABCDE", Kb.SoftKeyMng.GetButtonByIndex(0).Text);
            Assert.Equal(back, sft.ForeColor);
            Assert.Equal("%&'()", Kb.SoftKeyMng.GetButtonByIndex(7).Text);
            Press(Key("0!\"#$"), 300, 300);
            Assert.True(Popup.DispShift);
            Release(Key("0!\"#$"));
            Assert.Equal(new[] { "keydown 0x30", "keyup 0x30" }, Sent());

            ClickKey(sft);
            Assert.Equal(new[] { "keyup 0x10" }, Sent());
            Assert.Equal("abcde", Kb.SoftKeyMng.GetButtonByIndex(0).Text);
            Assert.Equal(back, sft.BackColor);

            ClickKey(Key("Ctl"));
            ClickKey(Key("Alt"));
            ClickKey(Key("Ctl"));
            Assert.Equal(new[] { "keydown 0x11", "keydown 0x12", "keyup 0x11" }, Sent());
        }

        [Fact]
        public void Job06_RightButtonSwitchesTooltipsAndCancelsAPick()
        {
            FieldInfo mouseState = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
            ToolTip tips = (ToolTip)typeof(NonFocusButton).GetField("toolTipAll", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            bool before = tips.Active;
            NonFocusButton abc = Key("abcde");
            try
            {
                mouseState.SetValue(null, MouseButtons.Right);
                Call(abc, "OnMouseDown", Mouse(MouseButtons.Right, 5, 5));
                Assert.NotEqual(before, tips.Active);

                mouseState.SetValue(null, MouseButtons.None);
                Press(abc, 300, 300);
                MoveTo(abc, 320, 300);
                mouseState.SetValue(null, MouseButtons.Left | MouseButtons.Right);
                Call(abc, "OnMouseDown", Mouse(MouseButtons.Right, 5, 5));
                Assert.False(Popup.Visible);
            }
            finally
            {
                mouseState.SetValue(null, MouseButtons.None);
            }
            Release(abc);
            Assert.Empty(Sent());
        }

        [Fact]
        public void Job07_TargetFollowsTheForegroundWindowButNeverTheKeyboard()
        {
            SetForegroundWindow((IntPtr)0x1234);
            Pump(400);
            Assert.Equal((IntPtr)0x1234, AppliGlobal.TargetWnd);

            SetForegroundWindow(Kb.Handle);
            Pump(400);
            Assert.Equal((IntPtr)0x1234, AppliGlobal.TargetWnd);
        }

        [Fact]
        public void Job08_CustomizeEditsKeysAndTheLayout()
        {
            Menu("menuStrip_Customize").Checked = true;
            CustomizeForm cf = Customize;
            Assert.True(cf.Visible);
            Assert.Equal(Kb.Left - cf.Width, cf.Left);
            Assert.Equal(FormBorderStyle.Sizable, Kb.FormBorderStyle);
            Assert.False(Menu("menuStrip_LoadSetting").Enabled);
            Assert.False(Menu("menuStrip_SaveSetting").Enabled);
            Assert.True((bool)Call(Key("Esc"), "GetStyle", ControlStyles.Selectable));

            NonFocusButton tab = Key("Tab");
            ClickKey(tab);
            Assert.Empty(Sent());
            Call(tab, "OnGotFocus", EventArgs.Empty);
            ListBox keys = Field<ListBox>(cf, "listBox_RegisteredKey");
            Assert.Equal(new[] { "TAB" }, keys.Items.Cast<string>());
            Assert.Equal("Button10", Field<GroupBox>(cf, "groupBox_SelectedButton").Text);

            Call(keys, "OnDragDrop", new DragEventArgs(new DataObject("SPACE"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Field<TextBox>(cf, "textBox_BtnWidth").Text = "5";
            Field<CheckBox>(cf, "checkBox_IsToggle").Checked = true;
            Button update = Field<Button>(cf, "button_UpdateSoftKey");
            Click(update);
            Assert.Equal("TabSpc", tab.Text);
            Assert.Equal(10, tab.Width);
            Assert.True(tab.IsToggle);

            Field<TextBox>(cf, "textBox_BtnHeight").Text = "1.";
            Assert.Single(WithModal(() => Click(update)), m => m.StartsWith("error|"));
            Assert.Single(WithModal(() => Click(Field<Button>(cf, "button_CreateButton"))), m => m.StartsWith("error|"));
            Assert.Equal(27, Kb.SoftKeyMng.GetButtonNum());
            Field<TextBox>(cf, "textBox_BtnHeight").Text = "20";

            Field<TextBox>(cf, "textBox_BtnMvSpan").Text = "8";
            Call(tab, "OnMouseDown", Mouse(MouseButtons.Left, 5, 5));
            Call(tab, "OnMouseMove", Mouse(MouseButtons.Left, 18, 8));
            Call(tab, "OnMouseUp", Mouse(MouseButtons.Left, 18, 8));
            Assert.Equal(new Point(112, 24), tab.Location);

            Field<TextBox>(cf, "textBox_BtnHeight").Text = "5";
            Click(Field<Button>(cf, "button_CreateButton"));
            Assert.Equal(28, Kb.SoftKeyMng.GetButtonNum());
            Assert.Equal(10, Kb.SoftKeyMng.GetButtonByIndex(27).Height);
            Click(Field<Button>(cf, "button_DeleteButton"));
            Assert.Equal(27, Kb.SoftKeyMng.GetButtonNum());
            Assert.DoesNotContain(tab, Kb.Controls.Cast<Control>());

            Menu("menuStrip_Customize").Checked = false;
            Assert.False(cf.Visible);
            Assert.True(Menu("menuStrip_LoadSetting").Enabled);
            Assert.False((bool)Call(Key("Esc"), "GetStyle", ControlStyles.Selectable));
            ClickKey(Key("Esc"));
            Assert.Equal(new[] { "keydown 0x1B", "keyup 0x1B" }, Sent());
        }

        [Fact]
        public void Job09_ColourAndFontChoicesApplyAtOnceAndDefaultsRestoreThem()
        {
            Menu("menuStrip_Customize").Checked = true;
            CustomizeForm cf = Customize;
            Field<ColorDialog>(cf, "colorDialog1").Color = Color.Red;
            Field<Panel>(cf, "panelSelFormBtCol").BackColor = Color.Blue;
            WithModal(() => Click(Field<Panel>(cf, "panelBtnTxtCol")), DialogResult.OK);
            Assert.Equal(Color.Red.ToArgb(), Key("Tab").ForeColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Popup.BackColor.ToArgb());

            Click(Field<Button>(cf, "buttonDefaultColor"));
            Assert.Equal(Color.Black.ToArgb(), Key("Tab").ForeColor.ToArgb());
            Assert.Equal(Color.WhiteSmoke.ToArgb(), Field<Panel>(cf, "panelSelFormBtCol").BackColor.ToArgb());

            Label buttonFont = Field<Label>(cf, "label_BtnFont");
            buttonFont.Font = new Font(buttonFont.Font.FontFamily, 12F);
            WithModal(() => Click(buttonFont), DialogResult.OK);
            Assert.Equal(12F, Key("Tab").Font.Size);

            Click(Field<Button>(cf, "button_DefaultFont"));
            Assert.Equal(8F, Key("Tab").Font.Size);
            Assert.Equal(8F, buttonFont.Font.Size);
        }

        [Fact]
        public void Job10_OtherSettingsChangeOpacityChangeLengthAndSound()
        {
            Menu("menuStrip_Customize").Checked = true;
            CustomizeForm cf = Customize;
            Field<TrackBar>(cf, "trackBar_WndTrance").Value = 90;
            Assert.Equal(0.9, Kb.Opacity, 2);
            Field<TrackBar>(cf, "trackBar_ChangeKeyLen").Value = 20;
            Assert.Equal(Kb.Width.ToString(), Field<TextBox>(cf, "textBox_FormWidth").Text);

            ListBox sounds = Field<ListBox>(cf, "listBox_Sound");
            Assert.Contains("click.wav", sounds.Items.Cast<string>());
            sounds.ClearSelected();
            Assert.Equal("click.wav", UserSetting.SoundFile);
            Click(Field<Button>(cf, "button_SounList"));
            Assert.Equal("click.wav", sounds.SelectedItem);
            sounds.SelectedItem = "click.wav";
            Assert.Equal("click.wav", UserSetting.SoundFile);
            Assert.Equal(AppliGlobal.SoundPath + "click.wav", Field<SoundPlayer>(Kb, "_wavePlayer").SoundLocation);

            Menu("menuStrip_Customize").Checked = false;
            Drag(Key("abcde"), 45, 0);
            Assert.Equal(new[] { "keydown 0x43", "keyup 0x43" }, Sent());
        }

        [Fact]
        public void Job11_SavedFileRestoresLookAndLayoutAtTheNextStart()
        {
            UserSetting.Opacity = 0.6;
            UserSetting.colFormBg = Color.Navy;
            UserSetting.selFontSel = new Font(FontFamily.GenericSerif, 14F, FontStyle.Bold);
            UserSetting.UpdateAll();
            Key("Tab").Left = 150;
            Key("abcde").SubVKData(Kb.VirtualKeyMng.GetVkDataByName("CHAR_E"));
            string file = Path.Combine(Dir, "setting.xml");
            Call(Kb, "writeSettingToXML", file);
            Assert.Equal(file, Settings.Default.DefaultSetting);

            Kb.Dispose();
            Start();
            Assert.Equal(0.6, Kb.Opacity, 2);
            Assert.Equal(Color.Navy.ToArgb(), Kb.BackColor.ToArgb());
            Assert.Equal(14F, UserSetting.selFontSel.Size);
            Assert.Equal(FontStyle.Bold, UserSetting.selFontSel.Style);
            Assert.Equal(27, Kb.SoftKeyMng.GetButtonNum());
            Assert.Equal(150, Key("Tab").Left);
            Assert.True(Key("Sft").IsToggle);
            ClickKey(Key("abcd"));
            Assert.Equal(new[] { "keydown 0x41", "keyup 0x41" }, Sent());
        }

        [Fact]
        public void Job11_DamagedFileResetsColoursAndFontsAndKeepsTheLayout()
        {
            UserSetting.colFormBg = Color.Navy;
            UserSetting.buttonFont = new Font(FontFamily.GenericSerif, 14F);
            string file = Path.Combine(Dir, "damaged.xml");
            File.WriteAllText(file, "<setting><main_form><key_change_len>20</key_change_len></main_form>" +
                "<font><button>\"Serif\",9</button></font></setting>");
            var messages = WithModal(() => Call(Kb, "readSettingFromXML", file));
            Assert.Equal(new[] { "カラー設定読み込みエラー", "フォント設定エラー1", "ボタン配置情報エラー" }, messages.Select(m => m.Split('|')[0]));
            Assert.Equal(20, UserSetting.selectChangeLength);
            Assert.Equal(SystemColors.Control.ToArgb(), Kb.BackColor.ToArgb());
            Assert.Equal(8F, Key("Tab").Font.Size);
            Assert.Equal(27, Kb.SoftKeyMng.GetButtonNum());

            File.WriteAllText(file, "<setting><font><button>\"Serif\",9,Wavy</button></font></setting>");
            UserSetting.buttonFont = new Font(FontFamily.GenericSerif, 14F);
            Assert.Contains(WithModal(() => Call(Kb, "readSettingFromXML", file)), m => m.StartsWith("フォント設定エラー2"));
            Assert.Equal(8F, UserSetting.buttonFont.Size);
        }

        [Fact]
        public void Job12_VersionDialogShowsNameAndVersion()
        {
            var dialogs = WithModal(() => Menu("menuStrip_version").PerformClick(), DialogResult.OK);
            Assert.Single(dialogs);
            Assert.Contains("CalbeRen", dialogs[0]);
            Assert.Contains(typeof(AboutBox1).Assembly.GetName().Version.ToString(3), dialogs[0]);
        }

        [Fact]
        public void Job13_ExitSavesStateAndReleasesModifiersAndTheTrayShowsTheKeyboard()
        {
            Kb.Location = new Point(450, 120);
            Menu("ToolStripMenuItem_Rot").PerformClick();
            ClickKey(Key("Sft"));
            Sent();
            Menu("menuStrip_Exit").PerformClick();
            Pump(100);
            Assert.True(Kb.IsDisposed);
            Assert.Equal(new[] { "keyup 0x10", "keyup 0x11", "keyup 0x12", "keyup 0x2D" }, Sent());
            Assert.True(Settings.Default.FormVisible);

            Kb.Dispose();
            AppliGlobal.SelMode = AppliGlobal.SelectMode.SM_Distance;
            Start();
            Assert.Equal(AppliGlobal.SelectMode.SM_Rotate, AppliGlobal.SelMode);
            Assert.Equal(new Point(450, 120), Kb.Location);

            Kb.Hide();
            Call(Kb, "notifyIcon1_MouseClick", Field<NotifyIcon>(Kb, "notifyIcon1"), Mouse(MouseButtons.Left, 0, 0));
            Pump(100);
            Assert.True(Kb.Visible);
            Assert.Equal(new Point(450, 120), Kb.Location);
        }

        [Fact]
        public void SelectNoByLengthWrapsAndGuardsBadInput()
        {
            Assert.Equal(0, global::CalbeRen.CalbeRen.CalcSelectNoByLength(35.7, 3));
            Assert.Equal(4, global::CalbeRen.CalbeRen.CalcSelectNoByLength(49, 5));
            Assert.Equal(0, global::CalbeRen.CalbeRen.CalcSelectNoByLength(-1, 5));
            Assert.Equal(0, global::CalbeRen.CalbeRen.CalcSelectNoByLength(30, 0));
        }
    }
}
