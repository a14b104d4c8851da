using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Avatar;
using Xunit;

// The forms share static state (FrmMain.Instance, FrmEdit.Instance, the database file), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Avatar.Tests
{
    /// <summary>
    /// A fresh program folder state for each test: no database (recreated from Schema.sql), no Config.ini, no layouts,
    /// and helpers to drive the forms the way the program joins them.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        protected TestBase()
        {
            File.Delete(Path.Combine(Dir, "Avatar.db"));
            File.Delete(Path.Combine(Dir, "Config.ini"));
            foreach (string sub in new[] { "Layout", "Export" })
                if (Directory.Exists(Path.Combine(Dir, sub))) Directory.Delete(Path.Combine(Dir, sub), true);
            CurrentUser.Username = "admin";
            CurrentUser.Power = "管理员";
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>Runs the action; every modal window it opens (message boxes, previews, dialogs) is read and closed.
        /// Returns the message texts (for other windows, their title).</summary>
        protected static List<string> Answer(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Lets the forms handle what is queued (loads, layout, timers).</summary>
        protected static void Pump(int times = 5)
        {
            for (int i = 0; i < times; i++) Application.DoEvents();
        }

        /// <summary>Starts the main window as Program does after signing in; it opens FrmList and FrmEdit.</summary>
        protected static FrmMain StartMain()
        {
            var main = new FrmMain();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>A private field of a form (the designers keep their controls private).</summary>
        protected static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Calls a private handler of a form.</summary>
        protected static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        protected static System.Data.DataTable Query(string sql)
        {
            return DBHelper.GetDataTable(new StringBuilder(sql));
        }
    }
}
