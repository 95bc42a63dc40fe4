/*
 * Gives the tests one long-lived WinForms thread and a small MySQL helper. Start creates that
 * thread with a hidden control to invoke onto and a 50 ms timer. Run executes each test body there
 * through Invoke, so every control is touched on the thread that owns it, then closes all forms
 * and rethrows any failure on the test thread. While a body waits inside a modal dialog the timer
 * keeps ticking, and Answer records and answers message boxes or passes other modal dialogs to
 * OnDialog. Because this state is static and shared, parallel test runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace valnelin.Tests
{
    /// <summary>
    /// Runs test bodies on one WinForms thread. A timer on that thread answers message boxes (recording
    /// their text) and hands any other modal dialog to <see cref="OnDialog"/>.
    /// </summary>
    internal static class Ui
    {
        private static Control invoker;
        /// <summary>
        /// Forms already answered. The timer can tick again before an answered form has closed, and
        /// this set keeps it from being answered twice.
        /// </summary>
        private static readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// Mono's private message box form class, found by reflection so Answer can tell message
        /// boxes from other forms and read their private text and button fields.
        /// </summary>
        private static readonly Type MessageBoxForm =
            typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        public static readonly List<string> Messages = new List<string>();
        public static DialogResult YesNoAnswer = DialogResult.Yes;
        public static Action<Form> OnDialog;

        private static void Start()
        {
            var ready = new ManualResetEvent(false);
            // ready blocks Start until the invoker's handle exists, since Invoke from Run needs
            // it.
            var thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => Messages.Add("exception: " + e.Exception);
                invoker = new Control();
                _ = invoker.Handle;   // Invoke needs the handle
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            // WinForms needs an STA thread. Making it a background thread lets the test process
            // end while Application.Run still loops.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        private static void Answer()
        {
            // ToList snapshots the open forms, because setting DialogResult closes a modal form
            // and changes the collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || handled.Contains(f)) continue;
                if (f.GetType() == MessageBoxForm)
                {
                    handled.Add(f);
                    Messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    var buttons = (MessageBoxButtons)MessageBoxForm.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // YesNo boxes get the configured YesNoAnswer; any other box is answered OK.
                    f.DialogResult = buttons == MessageBoxButtons.YesNo ? YesNoAnswer : DialogResult.OK;
                }
                else if (f.Modal && OnDialog != null)
                {
                    handled.Add(f);
                    // The handler is copied so a later reset of OnDialog does not affect it.
                    // BeginInvoke runs it after this tick, inside the dialog's own message loop.
                    var handler = OnDialog;
                    f.BeginInvoke(new Action(() => handler(f)));
                }
            }
        }

        /// <summary>Runs the body on the UI thread, with fresh message and dialog state.</summary>
        public static void Run(Action body)
        {
            if (invoker == null) Start();
            Exception error = null;
            invoker.Invoke(new Action(() =>
            {
                // Each body starts with no messages, no dialog handler and Yes for confirmations.
                Messages.Clear();
                OnDialog = null;
                YesNoAnswer = DialogResult.Yes;
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // Closing every open form, login and main windows included, keeps one test's
                    // screens out of the next. DoEvents processes the close messages.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                    Application.DoEvents();
                }
            }));
            // Rethrows on the test thread with the original stack trace, so an Assert failing
            // inside the body fails the test.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps messages until the condition holds (for async handlers and timers).</summary>
        public static void WaitUntil(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Must be called on the UI thread, as inside Run, because DoEvents pumps only the
            // calling thread's messages.
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met; messages: " + string.Join(" | ", Messages) + "; forms: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + f.Visible)));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string name)
        {
            // PerformClick can be swallowed by focus validation under Mono; a user can click any shown, enabled button.
            var button = Find<Button>(root, name);
            Assert.True(button.Enabled && button.Visible, name + " is not clickable");
            // Calls the protected OnClick directly, which raises the button's Click handlers as a
            // user click would.
            Raise(button, "OnClick", EventArgs.Empty);
        }

        public static T Open<T>() where T : Form
        {
            // Returns the most recently opened form of that type; with T as Form, that is simply
            // the newest window.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Raises a protected On... event method of a control, as a user action would.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            // Looks up the non-public instance method whose single parameter is exactly the
            // runtime type of args.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        /// <summary>Answers Mono's save-file dialog with a path.</summary>
        public static void SaveAs(Form dialog, string path)
        {
            var controls = dialog.Controls.Cast<Control>().ToList();
            // The file name box is the combo box whose text ends in .xlsx and is not a filter
            // entry; filter entries contain (*.
            controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".xlsx") && !c.Text.Contains("(*")).Text = path;
            Raise(controls.OfType<Button>().Single(b => b.Text == "Save"), "OnClick", EventArgs.Empty);
        }

        /// <summary>Logs in as the operator and opens a screen from the main window.</summary>
        public static T OpenScreen<T>(string button) where T : Form
        {
            // Each call logs in again through a new login window and relies on Run closing all
            // windows afterwards.
            var login = new LoginForm();
            login.Show();
            Find<TextBox>(login, "operator_textBox").Text = "測試員";
            Click(login, "login_btn");
            Click(Open<MainForm>(), button);
            return Open<T>();
        }
    }

    /// <summary>Test data through the program's own MySqlHelper.</summary>
    internal static class Db
    {
        public static void Exec(params string[] statements)
        {
            foreach (string sql in statements)
                Assert.NotEqual("-1", new MySqlHelper().ReviseData(sql));
        }

        public static DataTable Read(string sql) => new MySqlHelper().ReadData(sql);

        public static string Scalar(string sql) => Read(sql).Rows[0][0].ToString();

        public static void Clear(params string[] tables)
        {
            // Backticks let reserved words such as order be used as table names.
            foreach (string t in tables) Exec("DELETE FROM `" + t + "`");
        }
    }
}
