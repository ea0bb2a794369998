using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GrayWolf.Controls.dataUNAS_GUI;
using Mono.Cecil;

namespace GrayWolf.Tests
{
    /// <summary>
    /// Helpers of the tests: the sample assembly, hosting controls, waiting, answering modal boxes.
    /// </summary>
    static class Support
    {
        /// <summary>
        /// This test assembly's own file (not its shadow copy).
        /// </summary>
        public static string SamplePath
        {
            get { return new Uri(typeof(Sample).Assembly.CodeBase).LocalPath; }
        }

        public static UNAS OpenSample()
        {
            return new UNAS(SamplePath);
        }

        public static UNAS.SodoMethod Method(UNAS unas, string name)
        {
            TypeDefinition type = unas.MyAssembly.MyAssembly.MainModule.GetType("GrayWolf.Tests.Sample");
            return new UNAS.SodoMethod(type.Methods.First(m => m.Name == name));
        }

        /// <summary>
        /// Shows the control in a form, so that it and its children have handles.
        /// </summary>
        public static T Host<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Pumps messages until the condition holds, for work that Invokes back to this thread.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// Runs the action; each modal box it opens is handed to answer. Returns the message of each
        /// message box, or the caption of another dialog, in order.
        /// </summary>
        public static List<string> AnswerModals(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            List<Form> answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (!form.Modal || answered.Contains(form))
                        continue;
                    answered.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static void Dismiss(Form form)
        {
            form.DialogResult = DialogResult.OK;
        }
    }
}
