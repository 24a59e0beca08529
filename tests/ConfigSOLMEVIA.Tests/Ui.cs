using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ConfigSOLMEVIA.Tests
{
    /// <summary>
    /// Reaches a form's designer fields and answers the modal dialogs and message boxes that the
    /// program's handlers open, as a user would.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs answer on the next modal form that opens; a message box's text goes to Said.
        /// </summary>
        public static void WhenModal(Action<Form> answer)
        {
            // a dialog open now is the one being answered, not the next
            Form[] open = Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToArray();
            Timer timer = new Timer { Interval = 50 };
            Pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !open.Contains(x));
                if (f == null)
                    return;
                timer.Stop();
                Pending.Remove(timer);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                    Said = (string)text.GetValue(f);
                answer(f);
            };
            timer.Start();
        }

        public static void Raise(DataGridView grid, string handler, int row, int col)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        public static void ClickRow(DataGridView grid, int row)
        {
            Raise(grid, "OnCellClick", row, 0);
        }

        public static void Edit(DataGridView grid, int row, int col, Action<dlgProperty> answer)
        {
            Ui.WhenModal(f => answer((dlgProperty)f));
            Raise(grid, "OnCellDoubleClick", row, col);
        }

        public static string Said = null;

        private static readonly System.Collections.Generic.List<Timer> Pending = new System.Collections.Generic.List<Timer>();

        /// <summary>
        /// Answers the next message box with OK and keeps its text in Said.
        /// </summary>
        public static void ExpectMessage()
        {
            Said = null;
            WhenModal(f => f.DialogResult = DialogResult.OK);
        }

        /// <summary>
        /// Opens the main window as Program does; answers left waiting by an earlier test are
        /// dropped.
        /// </summary>
        public static MainForm Start()
        {
            Pending.ForEach(t => t.Stop());
            Pending.Clear();
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
