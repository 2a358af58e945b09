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
        private readonly Queue<Func<bool>> m_Steps = new Queue<Func<bool>>();
        private readonly Timer m_Timer = new Timer { Interval = 50 };
        private readonly DateTime m_Deadline;
        public string Failure { get; private set; }

        public Ui(int timeoutSeconds = 30)
        {
            m_Deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            m_Timer.Tick += Tick;
            m_Timer.Start();
        }

        /// <summary>When a form of type T is open (and the condition holds), acts on it.</summary>
        public Ui On<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            m_Steps.Enqueue(() =>
            {
                T form = Open<T>();
                if (form == null || !form.Visible || (ready != null && !ready(form)))
                    return false;
                action(form);
                return true;
            });
            return this;
        }

        /// <summary>Answers the next message box with the given button and keeps its text.</summary>
        public Ui Answer(DialogResult result, List<string> texts = null)
        {
            m_Steps.Enqueue(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null)
                    return false;
                if (texts != null)
                    texts.Add(MessageText(box));
                box.DialogResult = result;
                return true;
            });
            return this;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static string MessageText(Form box)
        {
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        private void Tick(object sender, EventArgs e)
        {
            try
            {
                while (m_Steps.Count > 0 && m_Steps.Peek()())
                    m_Steps.Dequeue();
            }
            catch (Exception ex)
            {
                Abort(ex.ToString());
            }
            if (m_Steps.Count > 0 && DateTime.Now > m_Deadline)
                Abort("timed out waiting for a dialog; open: " + String.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : "(hidden)"))));
        }

        private void Abort(string failure)
        {
            Failure = failure;
            m_Steps.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                form.DialogResult = DialogResult.Abort;
        }

        public void Dispose()
        {
            m_Timer.Dispose();
            if (Failure != null)
                throw new Exception("UI steps failed: " + Failure);
        }
    }
}
