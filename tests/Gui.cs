using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

// One collection: the tests share the program's folder and the game folder.
[assembly: Xunit.CollectionBehavior(Xunit.CollectionBehavior.CollectionPerAssembly)]

namespace GH360.Tests
{
    /// <summary>
    /// Runs the tests on one STA thread, as the program runs its window, reaches the private
    /// members of the forms, and answers the modal windows (message boxes, file dialogs and
    /// dialog forms) that a handler opens.
    /// </summary>
    static class Gui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>How many Answering calls are running; only the innermost answers.</summary>
        static int answering;

        static Gui()
        {
            Thread thread = new Thread(() =>
            {
                // A handler's exception ends the test instead of waiting in an error dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception failure) { error = failure; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
                done.Set();
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) type = type.BaseType;
            try { return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Runs an event handler such as "PrepareFiles_Click".</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act; the first modal window it opens is handed to answer. Returns that window's
        /// text (a message box's message), or null when none opened. Any further window fails
        /// the test instead of waiting for an answer.
        /// </summary>
        public static string Answering(Action act, Action<Form> answer)
        {
            int level = ++answering;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Form first = null;
            string seen = null;
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f != first && f.Modal && f.Visible);
                if (modal == null || level != answering) return;
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string text = message != null ? (string)message.GetValue(modal) : modal.Text;
                if (first == null)
                {
                    first = modal;
                    seen = text;
                    // The answer runs outside the tick, so that this timer also ticks in a window
                    // that the answer opens.
                    modal.BeginInvoke(new Action(() =>
                    {
                        try { answer(modal); }
                        catch (Exception failure) { error = failure; }
                        if (modal.Visible) modal.Close();
                    }));
                    return;
                }
                if (error == null) error = new InvalidOperationException("Unexpected window: " + text);
                modal.Close();
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); answering--; }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return seen;
        }

        public static Action<Form> Press(string button)
        {
            return form => ButtonOf(form, button).PerformClick();
        }

        /// <summary>Types path into a file dialog and presses Open.</summary>
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ButtonOf(form, "Open").PerformClick();
            };
        }

        public static Button ButtonOf(Form form, string text)
        {
            return All(form).OfType<Button>().First(b => b.Text.Replace("&", "").Trim() == text);
        }

        static Control[] All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }
    }
}
