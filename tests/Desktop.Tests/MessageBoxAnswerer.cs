using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Desktop.Tests
{
    /// <summary>
    /// While it lives, closes every message box the screens under test show (the program's MessageDialogue too)
    /// as a user clicking its first button, and keeps their texts, so a test can run code that asks the user something; dialogs of the
    /// named form classes are answered OK as well.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly string[] dialogs;
        private readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
        private Form answering;
        public readonly List<string> Texts = new List<string>();

        /// <summary>Answers the dialogs of this form class with the given action (typing into it, clicking its buttons).</summary>
        public void Answer(string dialog, Action<Form> answer)
        {
            answers[dialog] = answer;
        }

        public MessageBoxAnswerer(params string[] dialogs)
        {
            this.dialogs = dialogs;
            timer.Interval = 100;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        private void Answer()
        {
            foreach (Form form in new List<Form>(OpenForms()))
            {
                if (form.GetType().Name == "MessageDialogue" && form.Visible)
                {
                    // the program's own message box (subject, message, don't-show-again tick)
                    Texts.Add((string)form.GetType().GetProperty("Message").GetValue(form, null));
                    form.DialogResult = DialogResult.OK;
                }
                else if (form.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    // the first button: OK, or Yes of a question
                    Button first = null;
                    foreach (Control control in form.Controls)
                    {
                        Button button = control as Button;
                        if (button != null && button.Visible && (first == null || button.Left < first.Left))
                            first = button;
                    }
                    if (first != null)
                    {
                        first.PerformClick();
                    }
                    else
                    {
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }
                }
                else if (answers.ContainsKey(form.GetType().Name) && form.Visible && answering == null)
                {
                    // posted, so that a message box the answer raises is answered by a later tick
                    Form dialog = answering = form;
                    dialog.BeginInvoke((MethodInvoker)delegate
                    {
                        answers[dialog.GetType().Name](dialog);
                        answering = null;
                    });
                }
                else if (Array.IndexOf(dialogs, form.GetType().Name) >= 0 && form.Modal)
                {
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
