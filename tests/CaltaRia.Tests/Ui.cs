using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CaltaRia.Tests
{
    /// <summary>
    /// Runs the window's messages on the test thread until a condition holds, answering each modal
    /// dialog that opens meanwhile, so no test waits on one.
    /// </summary>
    public static class Ui
    {
        public static void Pump(Func<bool> done, Action<Form> answer, int seconds = 60)
        {
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(it => it.Modal && answered.Add(it)).ToList())
                {
                    // Answered from the message loop, not inside the tick, so that a dialog the
                    // answer opens gets answered too.
                    form.BeginInvoke(new Action(() => answer(form)));
                }
            };
            timer.Start();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>Runs an action on the owner's message loop, as a click would.</summary>
        public static void Run(Control owner, Action action, Action<Form> answer, Func<bool> done = null, int seconds = 120)
        {
            bool returned = false;
            owner.BeginInvoke(new Action(() =>
            {
                action();
                returned = true;
            }));
            Pump(() => returned && (done == null || done()), answer, seconds);
        }

        /// <summary>Types a path into a file dialog's name box and opens it.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Controls(dialog).OfType<ComboBox>().First(it => it.DropDownStyle == ComboBoxStyle.DropDown && it.GetType() == typeof(ComboBox)).Text = path;
            Click(dialog, "Open");
        }

        /// <summary>The texts a dialog holds, a message box's message among them.</summary>
        public static string MessageText(Form box)
        {
            return Controls(box).Select(it => it.Text).Concat(box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(it => it.FieldType == typeof(string)).Select(it => (string)it.GetValue(box))).Aggregate("", (a, b) => a + "|" + b);
        }

        public static void Click(Control parent, string text)
        {
            Controls(parent).OfType<Button>().First(it => it.Text == text).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(it => new[] { it }.Concat(Controls(it)));
        }
    }
}
