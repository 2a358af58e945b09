using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Tests
{
    /// <summary>
    /// Drives the modal dialogs that the library opens, as a user would: each step waits until it can act
    /// (its form is open and ready) and then acts. Steps run from a UI timer while the dialog's own loop runs.
    /// </summary>
    public class Ui : IDisposable
    {
        /// <summary>
        /// Steps run in order. A step that returns false stays at the front and is tried again on
        /// the next tick.
        /// </summary>
        private readonly LinkedList<Func<bool>> m_Steps = new LinkedList<Func<bool>>();
        private readonly Timer m_Timer = new Timer { Interval = 50 };
        private readonly DateTime m_Deadline;
        public string Failure { get; private set; }

        public Ui(int timeoutSeconds = 30)
        {
            // The deadline counts from construction, not from when the first step runs.
            m_Deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            m_Timer.Tick += Tick;
            m_Timer.Start();
        }

        /// <summary>When a form of type T is open (and the condition holds), acts on it.</summary>
        public Ui On<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            m_Steps.AddLast(() =>
            {
                T form = Open<T>();
                // An open form that is hidden or not yet ready is waited for, not acted on.
                if (form == null || !form.Visible || (ready != null && !ready(form)))
                    return false;
                // Acted on outside the timer's tick: Mono holds a timer back while its tick runs, and the action
                // may open a dialog of its own that the next steps answer.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        action(form);
                    }
                    catch (Exception ex)
                    {
                        // A failing action is recorded and the dialogs are aborted, so the
                        // exception never escapes into the message loop.
                        Abort(ex.ToString());
                    }
                });
                return true;
            });
            return this;
        }

        /// <summary>Answers the next message box with the given button and keeps its text.</summary>
        public Ui Answer(DialogResult result, List<string> texts = null)
        {
            m_Steps.AddLast(() =>
            {
                // The box is matched by type name. The latest visible box is the one answered.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return false;
                if (texts != null)
                    texts.Add(MessageText(box));
                // Setting DialogResult on the modal box closes it.
                box.DialogResult = result;
                return true;
            });
            return this;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Whether the form is Mono's file dialog with its folder listed: the dialog lists it on a thread of its own that
        /// reports back to the dialog, and pressing Open or Save before then can end the process once the dialog is closed.
        /// </summary>
        public static bool FileDialogReady(Form form)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            if (form.GetType().Name != "DialogForm")
                return false;
            // The private fields are read by name. If one is absent this throws, and Tick turns
            // that into a failure.
            object vfs = typeof(FileDialog).GetField("vfs", flags).GetValue(form.GetType().GetField("owner", flags).GetValue(form));
            System.Threading.Thread worker = (System.Threading.Thread)vfs.GetType().GetField("worker", flags).GetValue(vfs);
            // A null worker means the listing has not started, so the dialog is ready only after
            // its worker has finished.
            return worker != null && !worker.IsAlive;
        }

        public static string MessageText(Form box)
        {
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Without the field, the caption is used in its place.
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        private void Tick(object sender, EventArgs e)
        {
            // A step is taken off before it runs, so that the steps after it can run from inside a dialog it opens.
            while (m_Steps.Count > 0)
            {
                Func<bool> step = m_Steps.First.Value;
                m_Steps.RemoveFirst();
                bool done;
                try
                {
                    done = step();
                }
                catch (Exception ex)
                {
                    Abort(ex.ToString());
                    return;
                }
                if (!done)
                {
                    // The step goes back in front so the order is kept, and the next tick retries
                    // it.
                    m_Steps.AddFirst(step);
                    break;
                }
            }
            // The timeout acts only while a modal form is open, since with none open nothing is
            // waiting on the test.
            if (DateTime.Now > m_Deadline && Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                Abort((m_Steps.Count > 0 ? "timed out waiting for a dialog (" + m_Steps.Count + " steps left)" : "a dialog was left open") + "; open: " + String.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : "(hidden)") + Status(f))));
        }

        private static string Status(Form form)
        {
            DevExpress.XtraBars.Ribbon.RibbonForm ribbonForm = form as DevExpress.XtraBars.Ribbon.RibbonForm;
            return ribbonForm == null || ribbonForm.StatusBar == null ? "" : " [" + String.Join("|", ribbonForm.StatusBar.ItemLinks.Select(l => l.Item.Caption)) + "]";
        }

        private void Abort(string failure)
        {
            // Only the first failure is kept.
            Failure = Failure ?? failure;
            m_Steps.Clear();
            // The list is copied first because closing forms changes OpenForms. Aborting each
            // modal form lets the test's ShowDialog calls return.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                form.DialogResult = DialogResult.Abort;
        }

        public void Dispose()
        {
            // The timer stops before the failure is thrown, so no step runs afterwards.
            m_Timer.Dispose();
            if (Failure != null)
                throw new Exception("UI steps failed: " + Failure);
        }
    }
}
