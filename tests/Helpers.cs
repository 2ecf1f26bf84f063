using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;

namespace NorsaTra.Tests
{
    /// <summary>Opens the forms from the main window's menu, reaches their controls and handlers as their events do, and answers their message boxes.</summary>
    static class Helpers
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Any).Invoke(form, args);
        }

        /// <summary>Clicks the main window's menu entry and returns the child form it opened.</summary>
        public static T Open<T>(string menuText) where T : Form
        {
            TELNOLOR_MDIParent main = new TELNOLOR_MDIParent();
            main.Show();
            main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == menuText).PerformClick();
            return (T)main.MdiChildren.Single();
        }

        /// <summary>Types the text into a grid's cell as a user does, through its editing control, and leaves it for the next visible cell of the row.</summary>
        public static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.CurrentCell = grid.Rows[row].Cells[column]; // Mono moves to another row on the second set only
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            int next = column + 1;
            while (!grid.Columns[next].Visible)
            {
                next++;
            }
            grid.CurrentCell = grid.Rows[row].Cells[next];
        }

        public static void Close(Form child)
        {
            (child.MdiParent ?? child).Dispose();
        }

        static NpgsqlConnection Connect()
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["NorsaTra"].ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Recreates the tables from db/schema.sql and db/sample.sql.</summary>
        public static void ResetDatabase()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Execute("DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + File.ReadAllText(Path.Combine(dir, "db", "schema.sql")) + File.ReadAllText(Path.Combine(dir, "db", "sample.sql")));
        }

        public static void Execute(string sql)
        {
            using (NpgsqlConnection connection = Connect())
            {
                new NpgsqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public static string Scalar(string sql)
        {
            using (NpgsqlConnection connection = Connect())
            {
                return Convert.ToString(new NpgsqlCommand(sql, connection).ExecuteScalar());
            }
        }

        /// <summary>Runs the action while a timer answers each message box it shows with the next answer; returns the boxes' texts.</summary>
        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                        {
                            texts.Add((string)open.GetType().GetField("msgbox_text", Any).GetValue(open));
                            open.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
