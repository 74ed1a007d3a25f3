using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DBManager;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The database of the tests: the SQL Server stand-in that .ci/run starts.
    /// </summary>
    public static class Db
    {
        public const string ConnectionString = "Server=127.0.0.1,14330;Database=DbPruzkumnik;UID=sa;PWD=sa";

        public static SqlManager Manager()
        {
            return new SqlManager(ConnectionString);
        }

        /// <summary>
        /// A query whose one value is passed as the parameter @value.
        /// </summary>
        public static DataTable Query(string sql, object value)
        {
            Dictionary<string, object> parametry = new Dictionary<string, object>();
            parametry.Add("@value", value);
            DataTable dt = new DataTable();
            Manager().Select(sql, ref dt, parametry);
            return dt;
        }

        public static object Scalar(string sql, object value)
        {
            DataTable dt = Query(sql, value);
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        public static long Count(string table, string column, object value)
        {
            return Convert.ToInt64(Scalar("select count(*) from " + table + " where " + column + " = @value", value));
        }

        /// <summary>
        /// The seed user Tester with his role, as the programs hold him after the login.
        /// </summary>
        public static CommonPruzkumnik.User Tester()
        {
            CommonPruzkumnik.User user = new CommonPruzkumnik.User();
            user.IdUser = 1;
            user.IdRole = 1;
            return user;
        }

        public static int Insert(string table, string idName, Dictionary<string, object> values)
        {
            Manager().Insert(values, table, idName);
            return Convert.ToInt32(values["idActuallRow"]);
        }
    }

    /// <summary>
    /// Reaching into forms as a user would: private controls by name, and the modal windows a step opens.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Presses a key in a control as the message loop hands it on: the control, its parents and
        /// the grid that owns an editing control process it before it is dispatched.
        /// </summary>
        public static void Key(Control control, Keys key)
        {
            Message m = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            control.PreProcessControlMessage(ref m);
            Pump();
        }

        /// <summary>
        /// Raises a control's event the way Windows Forms does, through its protected On... method.
        /// </summary>
        public static void Raise(object control, string onMethod, EventArgs args)
        {
            for (Type t = control.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, new Type[] { args.GetType() }, null);
                if (mi != null) { mi.Invoke(control, new object[] { args }); return; }
            }
            throw new MissingMethodException(control.GetType().Name, onMethod);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>
        /// Shows a control in a form, so that its Load runs as in the program.
        /// </summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(900, 600);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// Runs a step that opens modal windows; each one is handed to onWindow, which must close it.
        /// Returns the message box texts and window titles seen.
        /// </summary>
        public static List<string> WithDialogs(Action step, Action<Form> onWindow)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    if (before.Contains(f) || handled.Contains(f) || !f.Visible) continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    onWindow(f);
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Runs a step and answers every message box it shows with the given button.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action step)
        {
            return WithDialogs(step, delegate(Form f)
            {
                FieldInfo buttons = f.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                if (buttons != null)
                    foreach (Button b in (Button[])buttons.GetValue(f))
                        if (b != null && (b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString())) { b.PerformClick(); return; }
                f.DialogResult = answer;
                f.Close();
            });
        }

        private static List<Form> OpenForms()
        {
            List<Form> list = new List<Form>();
            foreach (Form f in Application.OpenForms) list.Add(f);
            return list;
        }
    }
}
