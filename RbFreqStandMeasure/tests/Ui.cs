using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tests
{
    /// <summary>
    /// One WinForms thread for the whole run, with its message loop; tests hand their UI work to it
    /// and wait for its results. Opens the shared connection first, as Program.Main does.
    /// </summary>
    internal static class Ui
    {
        private static Control marshal;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                // a local: this thread must not touch Ui's statics while their initializer waits for it
                control = new Control();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = control;
            Assert.Equal(0, DbConnectService.openDb());
        }

        public static T Call<T>(Func<T> f)
        {
            return (T)marshal.Invoke(f);
        }

        public static void Call(Action a)
        {
            marshal.Invoke(a);
        }

        /// <summary>Runs an action that opens a modal window, without waiting for it.</summary>
        public static void Post(Action a)
        {
            marshal.BeginInvoke(a);
        }

        public static void WaitFor(Func<bool> condition, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Call(condition)) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("waited " + seconds + " s for " + what);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Waits for an open window of type T (a dialog shown with ShowDialog).</summary>
        public static T OpenForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, 20, typeof(T).Name);
            return form;
        }

        /// <summary>Waits for a message box, answers it with the button of that name (Yes, No, OK) and returns its text.</summary>
        public static string AnswerMessageBox(string button)
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, 30, "a message box");
            return Call(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return text;
            });
        }

        /// <summary>Calls a private method of a form, as its event wiring would.</summary>
        public static object Run(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Opens a new main window, as Program.Main does after opening the connection.</summary>
        public static MainForm NewMainForm()
        {
            return Call(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                return main;
            });
        }

        /// <summary>Empties the tables that the tests fill and puts back the seeded test points and levels.</summary>
        public static void ResetDb()
        {
            foreach (string table in new[] { "r_device", "r_detection", "r_detection_item", "r_counter_data", "r_counter_detec_init" })
            {
                Exec("DELETE FROM " + table);
            }
            Exec("INSERT INTO r_counter_detec_init (FREQUENCY, CYCLE) VALUES ('1kHz', '1ms'), ('1MHz', '1us'), ('10MHz', '100ns')");
            Exec("UPDATE r_counter_check_params SET SO_OUT_DELAY = '200', SO_ELE_FREQUENCY = '0.01', SO_ELE_ADD_VALUE = '0.01', SO_ELE_ALARM = '1'");
        }

        public static long AddDevice(string name, string code, string typeId, string statusId)
        {
            Exec("INSERT INTO r_device (DEV_NAME, DEV_CODE, DEV_TYPEID, DEV_MODEL, REG_TIME, CUSTOMER_NAME, CUSTOMER_DEV, STATUSID, CHANNEL, ACTIVE) " +
                 "VALUES (@name, @code, @type, 'M1', NOW(), '张三', '计量院', @status, '', 0)", "@name", name, "@code", code, "@type", typeId, "@status", statusId);
            return Convert.ToInt64(Scalar("SELECT MAX(ID) FROM r_device"));
        }

        public static void Exec(string sql, params object[] args)
        {
            using (MySqlConnection c = DbConnectService.getConnection())
            using (MySqlCommand cmd = Command(c, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The values of a column, read on a connection of the test's own.</summary>
        public static List<string> Column(string sql, params object[] args)
        {
            List<string> values = new List<string>();
            using (MySqlConnection c = DbConnectService.getConnection())
            using (MySqlCommand cmd = Command(c, sql, args))
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read()) values.Add(reader.IsDBNull(0) ? null : reader.GetString(0));
            }
            return values;
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (MySqlConnection c = DbConnectService.getConnection())
            using (MySqlCommand cmd = Command(c, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        private static MySqlCommand Command(MySqlConnection c, string sql, object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
            return cmd;
        }
    }
}
