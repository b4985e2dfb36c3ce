using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalbeRen.Tests
{
    /// <summary>
    /// Creates the keyboard as Program.Main does, with fresh settings and a fresh user32 stand-in log,
    /// and drives its controls through their own event wiring.
    /// </summary>
    public abstract class KeyboardTestBase : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique to each test instance.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "calberen-test-" + Guid.NewGuid().ToString("N"));
        protected global::CalbeRen.CalbeRen Kb;
        protected string[] StartLog;

        protected KeyboardTestBase()
        {
            Directory.CreateDirectory(Dir);
            // This is set before Start, so the log also catches what the keyboard sends while it
            // is constructed.
            Environment.SetEnvironmentVariable("USER32_LOG", Path.Combine(Dir, "user32.log"));
            global::CalbeRen.Properties.Settings.Default.Reset();
            AppliGlobal.Customize = false;
            AppliGlobal.ButtonMoveSpan = 4;
            AppliGlobal.PlaySound = false;
            StartLog = Start();
        }

        /// <summary>Starts the keyboard as Program.Main does; returns what it sent while starting.</summary>
        protected string[] Start()
        {
            Kb = new global::CalbeRen.CalbeRen();
            // The log is read between the constructor and Show. StartLog holds only what
            // construction sent, and anything sent during Show or the pump waits for the test's
            // first Sent call.
            string[] sent = Sent();
            Kb.Show();
            Pump(100);
            return sent;
        }

        protected static void Pump(int ms)
        {
            // Messages are pumped for about ms milliseconds with 10 ms sleeps; 100 gives roughly
            // ten DoEvents passes.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public void Dispose()
        {
            AppliGlobal.Customize = false;
            Kb.Dispose();
            Directory.Delete(Dir, true);
        }

        /// <summary>Lines the user32 stand-in wrote for SendInput since the last call.</summary>
        protected string[] Sent()
        {
            string log = Environment.GetEnvironmentVariable("USER32_LOG");
            // A missing file means nothing was sent since the last read.
            if (!File.Exists(log)) { return new string[0]; }
            string[] lines = File.ReadAllLines(log);
            // Deleting the file makes the next call see only newer lines.
            File.Delete(log);
            return lines;
        }

        protected NonFocusButton Key(string label)
        {
            for (int i = 0; i < Kb.SoftKeyMng.GetButtonNum(); i++)
            {
                NonFocusButton b = Kb.SoftKeyMng.GetButtonByIndex(i);
                // The first key whose text matches wins when labels repeat.
                if (b.Text == label) { return b; }
            }
            throw new Exception("no key " + label);
        }

        protected static T Field<T>(object o, string name)
        {
            // An unknown name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        protected static object Call(object o, string name, params object[] args)
        {
            // Methods are matched by name and argument count only, so the first overload with that
            // count is used. Inherited members such as Control's OnMouseDown are included.
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        protected static MouseEventArgs Mouse(MouseButtons button, int x, int y)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        /// <summary>Presses the left button on a key at a screen point.</summary>
        protected void Press(Control key, int x, int y)
        {
            Cursor.Position = new Point(x, y);
            // The event args always carry (5,5), so the screen point reaches the key only through
            // Cursor.Position.
            Call(key, "OnMouseDown", Mouse(MouseButtons.Left, 5, 5));
        }

        protected void MoveTo(Control key, int x, int y)
        {
            Cursor.Position = new Point(x, y);
            Call(key, "OnMouseMove", Mouse(MouseButtons.Left, 5, 5));
        }

        protected void Release(Control key)
        {
            Call(key, "OnMouseUp", Mouse(MouseButtons.Left, 5, 5));
        }

        protected void ClickKey(Control key)
        {
            Press(key, 200, 200);
            Release(key);
        }

        protected static void Click(Control c)
        {
            Call(c, "OnClick", EventArgs.Empty);
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each control comes before its descendants.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Runs an action that opens modal windows; each one is read ("title|texts of its controls")
        /// and closed with the given result.
        /// </summary>
        protected static List<string> WithModal(Action act, DialogResult result = DialogResult.Cancel)
        {
            List<string> seen = new List<string>();
            // This timer ticks on the UI thread. The modal dialog's own message loop keeps it
            // running while act blocks.
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                // ToList takes a snapshot, because closing forms changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Only the texts of the form's direct child controls are recorded.
                    seen.Add(f.Text + "|" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
                    Button b = All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == result);
                    // When no button has the wanted result, setting DialogResult closes the modal
                    // form directly.
                    if (b != null) { b.PerformClick(); } else { f.DialogResult = result; }
                }
            };
            t.Start();
            try { act(); }
            finally { t.Dispose(); }
            return seen;
        }
    }
}
