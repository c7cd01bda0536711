using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalsatix.Deposit.Tests
{
    /// <summary>A fresh database from db/schema.sql, a signed-in user, and the dialogs a test meets:
    /// each message box is recorded and answered, each help list picks the code queued for it.</summary>
    public abstract class Harness : IDisposable
    {
        private readonly string database = Path.Combine(Path.GetTempPath(), "deposit-test-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly Timer timer = new Timer { Interval = 20 };
        protected readonly List<string> Messages = new List<string>();
        protected readonly Queue<string> HelpPicks = new Queue<string>();
        /// <summary>The codes each help list showed, in the order the lists opened.</summary>
        protected readonly List<string[]> HelpLists = new List<string[]>();
        protected DialogResult Answer = DialogResult.Yes;

        protected Harness()
        {
            timer.Tick += delegate { HandleDialogs(); };
            timer.Start();
        }

        /// <summary>Signs in as a centre user (centre 01) or as a user of unit 0101.</summary>
        protected void SignIn(bool centreUser)
        {
            var login = new Dictionary<string, string>
            {
                { "CompanyID", "0101" }, { "CompanyName", "第一分公司" }, { "UserName", "张三" }, { "Respid", "ZJ" },
                { "IfJsZx", centreUser ? "1" : "0" }, { "ZjZxBH", "01" }, { "ZJZXMC", "资金结算中心" }
            };
            PubFunctionClient.SignIn(login, database, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            Sql("insert into ZJJGZD (ZJJGZD_JGBH, ZJJGZD_JGMC, ZJJGZD_SSDW) values ('01', '资金结算中心', '01'), ('02', '第二结算中心', '02')");
            Sql("insert into LSBZDW (LSBZDW_DWNM, LSBZDW_DWBH, LSBZDW_DWMC) values ('N0101', '0101', '第一分公司'), ('N0102', '0102', '第二分公司'), ('N0201', '0201', '外地公司')");
            Sql("insert into ZJKZDW (ZJKZDW_DWBH, ZJKZDW_JGBH) values ('0101', '01'), ('0102', '01'), ('0201', '02')");
        }

        protected static void Sql(string sql, params object[] args)
        {
            PubFunctionClient.Current.Execute(sql, args);
        }

        protected static DataTable Rows(string sql, params object[] args)
        {
            return PubFunctionClient.Current.Query(sql, args).Tables[0];
        }

        /// <summary>The control of that name anywhere on the form.</summary>
        protected static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the named button of the form, which takes the focus as under the mouse, and lets the form finish.</summary>
        protected static void Click(Form bill, string name)
        {
            Button button = Find<Button>(bill, name);
            button.Focus();
            button.PerformClick();
            Pump();
        }

        /// <summary>Opens an entry panel as the host does, lets the test fill it in, presses OK and
        /// gives back the bill the panel opened.</summary>
        protected static T OpenFromPanel<T>(string panel, Action<Form> fill) where T : Form
        {
            Form window = Zalsatix.Host.Program.Open(panel, new string[0]);
            window.Show();
            Pump();
            fill(window);
            Find<Button>(window, "btnOk").PerformClick();
            Pump();
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>Runs the message loop until nothing is left to do.</summary>
        protected static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        private void HandleDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || form.IsDisposed) continue;
                var help = form as HelpForm;
                if (help != null)
                {
                    var list = (DataGridView)help.Controls["list"];
                    HelpLists.Add(list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
                    bool pick = HelpPicks.Count > 0;
                    if (pick) help.Select(HelpPicks.Dequeue());
                    form.DialogResult = pick ? DialogResult.OK : DialogResult.Cancel;
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null) continue;
                Messages.Add((string)text.GetValue(form));
                form.DialogResult = Answer;
            }
        }

        public virtual void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
            try { File.Delete(database); } catch (IOException) { }
        }
    }
}
