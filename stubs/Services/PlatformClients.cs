// Stand-in for the client platform: its application-server clients and its print agent.
// The print agent is no printer: it reads the agreement's fields from ZJXYB and shows them in a
// preview window (a read-only text box), or, when printing, writes them to a text file in the temp folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Client;

namespace Zalsatix.ZJGL_ZJ.Pub.WSClient
{
    /// <summary>The dictionary client of a form's process; it needs a signed-in session.</summary>
    public class Dict_Client
    {
        private readonly string processId;

        public Dict_Client(string processId)
        {
            if (PubFunctionClient.Current == null) throw new InvalidOperationException("No user is signed in.");
            this.processId = processId;
        }
    }

    /// <summary>The bill client of a form's process; it needs a signed-in session.</summary>
    public class ZJBill_Client
    {
        private readonly string processId;

        public ZJBill_Client(string processId)
        {
            if (PubFunctionClient.Current == null) throw new InvalidOperationException("No user is signed in.");
            this.processId = processId;
        }
    }

    /// <summary>
    /// Data rights. The rights held by each user are kept in table DATARIGHT: one row per user
    /// (DATARIGHT_USER, the login's UserName), right object (DATARIGHT_TYPE, e.g. ZJXYGLBTQX, the
    /// agreement buttons, whose codes are those of ZJSJQX) and right code (DATARIGHT_CODE).
    /// </summary>
    public class ZJPubClient
    {
        /// <summary>A condition on the codes of the right object that the signed-in user holds, with
        /// {0} for the column, e.g. "{0} in ('XGBC','SHQXSH')"; "1=0" when the user holds none.
        /// With a joiner other than "in" (e.g. "and") it comes with that joiner in front, ready to
        /// append. No right object means no restriction ("1=1", or "" to append).</summary>
        public static string GetDataRight(string module, string function, string rightType, string joiner)
        {
            string join = (joiner ?? "").Trim();
            bool append = join.Length > 0 && !join.Equals("in", StringComparison.OrdinalIgnoreCase);
            string type = (rightType ?? "").Trim();
            if (type.Length == 0) return append ? "" : "1=1";
            List<string> codes = Rights(type);
            string condition = codes.Count == 0 ? "1=0" : "{0} in (" + QuotedList(codes) + ")";
            return append ? " " + join + " " + condition : condition;
        }

        /// <summary>The codes of the right object held by the signed-in user.</summary>
        internal static List<string> Rights(string rightType)
        {
            PubFunctionClient db = PubFunctionClient.Current;
            DataTable table = db.Query(
                "SELECT DISTINCT DATARIGHT_CODE FROM DATARIGHT WHERE DATARIGHT_USER = @p0 AND DATARIGHT_TYPE = @p1 AND DATARIGHT_CODE IS NOT NULL ORDER BY DATARIGHT_CODE",
                db.GetLoginValue("", "UserName"), rightType).Tables[0];
            var codes = new List<string>();
            foreach (DataRow row in table.Rows)
                codes.Add(row[0].ToString().Trim());
            return codes;
        }

        // 'a','b' — quotes doubled, braces doubled (the result goes through string.Format)
        internal static string QuotedList(List<string> codes)
        {
            var list = new StringBuilder();
            foreach (string code in codes)
            {
                if (list.Length > 0) list.Append(",");
                list.Append("'").Append(code.Replace("'", "''").Replace("{", "{{").Replace("}", "}}")).Append("'");
            }
            return list.ToString();
        }
    }

    /// <summary>The approval workflow: records each submission in table WORKFLOW.</summary>
    public class ZJWorkFlowClient
    {
        /// <summary>Records that the bill billNm of type billType was submitted by the signed-in user
        /// today, and gives back the new workflow id in workflowId. The caller moves the bill on
        /// (status 02, the id in ZJXYB_BZ01). False, with an empty id, when there is no bill.</summary>
        public static bool StartWorkFlow(string company, string billType, string billNm, string description,
            string assembly, string className, string option, ref string workflowId)
        {
            workflowId = "";
            if (string.IsNullOrEmpty(billNm) || billNm.Trim().Length == 0) return false;
            PubFunctionClient db = PubFunctionClient.Current;
            DataTable table = db.Query(
                "INSERT INTO WORKFLOW (WORKFLOW_BILLNM, WORKFLOW_CODE, WORKFLOW_USER, WORKFLOW_DATE) VALUES (@p0, @p1, @p2, @p3);" +
                " SELECT last_insert_rowid()",
                billNm.Trim(), billType ?? "", db.GetLoginValue("", "UserName"), db.GetCurrentDate().Replace(".", "")).Tables[0];
            if (table.Rows.Count == 0) return false;
            workflowId = Convert.ToString(table.Rows[0][0]);
            return workflowId.Length > 0;
        }
    }
}

namespace Zalsatix.ZJGL_ZJ.JS.Control.WSClient
{
    /// <summary>The settlement service: fund centres of units, account groups the user may use, and
    /// the prefixes of bill numbers. Its methods answer "1" when done and "-1" when not.</summary>
    public class ZJJSPubClient
    {
        private static readonly object gate = new object();
        private static ZJJSPubClient srv;

        public static ZJJSPubClient GetSrv()
        {
            lock (gate)
            {
                if (srv == null) srv = new ZJJSPubClient();
                return srv;
            }
        }

        /// <summary>The fund centre of unit dwbh: the centre it is linked to (ZJKZDW), else the
        /// centre the unit owns (ZJJGZD_SSDW); empty codes and "-1" when it has none.</summary>
        public string ZJGetJG(string dwbh, ref string jgbh, ref string jgmc)
        {
            jgbh = "";
            jgmc = "";
            string unit = (dwbh ?? "").Trim();
            DataTable table = PubFunctionClient.Current.Query(
                "SELECT k.ZJKZDW_JGBH, IFNULL(j.ZJJGZD_JGMC, '') FROM ZJKZDW k LEFT JOIN ZJJGZD j ON j.ZJJGZD_JGBH = k.ZJKZDW_JGBH" +
                " WHERE k.ZJKZDW_DWBH = @p0 ORDER BY k.ZJKZDW_JGBH LIMIT 1", unit).Tables[0];
            if (table.Rows.Count == 0)
                table = PubFunctionClient.Current.Query(
                    "SELECT ZJJGZD_JGBH, IFNULL(ZJJGZD_JGMC, '') FROM ZJJGZD WHERE ZJJGZD_SSDW = @p0 ORDER BY ZJJGZD_JGBH LIMIT 1",
                    unit).Tables[0];
            if (table.Rows.Count == 0) return "-1";
            jgbh = table.Rows[0][0].ToString();
            jgmc = table.Rows[0][1].ToString();
            return "1";
        }

        /// <summary>
        /// The account groups (ZJZH_ZHZ) the signed-in user may use, as a condition with {0} for the
        /// column: "{0} in ('g1','g2')" when the user holds account-group rights (DATARIGHT rows of
        /// type ZJZHZ), "1=1" when no account-group rights are recorded for the user. On failure
        /// the message is in err and the answer is "-1".
        /// </summary>
        public string ZJGetZHZ(string module, string function, ref string stdWhere, ref string err)
        {
            stdWhere = "";
            err = "";
            try
            {
                List<string> groups = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJPubClient.Rights("ZJZHZ");
                stdWhere = groups.Count == 0 ? "1=1" : "{0} in (" + Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJPubClient.QuotedList(groups) + ")";
                return "1";
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return "-1";
            }
        }

        /// <summary>The prefixes of the numbers of bill class classSet: the stand-in numbers a bill as
        /// first prefix (the centre) + second prefix (the unit) + sequence, so the prefixes stay as
        /// the form gives them (missing ones become empty). "-1" when no class is given.</summary>
        public string GetprefixObject(string classSet, ref string prefix1, ref string prefix2)
        {
            prefix1 = (prefix1 ?? "").Trim();
            prefix2 = (prefix2 ?? "").Trim();
            return string.IsNullOrEmpty(classSet) || classSet.Trim().Length == 0 ? "-1" : "1";
        }
    }
}

namespace ZalsaTix.BillPrintAgent
{
    /// <summary>Prints bills. A plain stand-in, no printer: each agreement named by its key
    /// (ZJXYB.zjxyb_nm, the first value of each row of keys) is rendered as lines "column: value" from
    /// ZJXYB; a preview shows them in a window with a read-only text box, a print writes them to
    /// a text file in the temp folder.</summary>
    public class BillPrintAgent
    {
        /// <summary>Renders the agreements and shows (preview) or prints them; returns how many
        /// were found.</summary>
        public int PrintBillEx(string billCode, string printFormat, string[][] keys, bool preview)
        {
            var text = new StringBuilder();
            int found = 0;
            string firstKey = "";
            if (keys != null)
                foreach (string[] key in keys)
                {
                    if (key == null || key.Length == 0 || key[0] == null) continue;
                    string bill = Render(billCode, key[0].Trim());
                    if (bill == null) continue;
                    if (found > 0) text.AppendLine().AppendLine(new string('-', 40)).AppendLine();
                    text.Append(bill);
                    if (found == 0) firstKey = key[0].Trim();
                    found++;
                }
            if (found == 0)
            {
                MessageBox.Show("没有可打印的单据。");
                return 0;
            }
            if (preview)
            {
                var box = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Dock = DockStyle.Fill,
                    Font = new Font(FontFamily.GenericMonospace, 10f),
                    Text = text.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n")
                };
                var window = new Form { Text = "打印预览 - " + billCode, ClientSize = new Size(520, 560), StartPosition = FormStartPosition.CenterScreen };
                window.Controls.Add(box);
                window.Show();
            }
            else
            {
                // e.g. ZJDepositBL_<zjxyb_nm>_20240105093012345.txt
                string file = Path.Combine(Path.GetTempPath(), Safe(billCode) + "_" + Safe(firstKey) + "_" +
                    DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
                File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            }
            return found;
        }

        private static string Safe(string name)
        {
            var safe = new StringBuilder();
            foreach (char c in name ?? "")
                safe.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) >= 0 ? '_' : c);
            return safe.Length == 0 ? "bill" : safe.ToString();
        }

        // the agreement's columns, each read as text; null when there is no such agreement
        private static string Render(string billCode, string key)
        {
            PubFunctionClient db = PubFunctionClient.Current;
            var columns = new List<string>();
            foreach (DataRow column in db.Query("PRAGMA table_info(ZJXYB)").Tables[0].Rows)
                columns.Add(column["name"].ToString());
            var select = new StringBuilder();
            foreach (string column in columns)
            {
                if (select.Length > 0) select.Append(", ");
                select.Append("CAST(\"").Append(column).Append("\" AS TEXT) AS \"").Append(column).Append("\"");
            }
            DataTable table = db.Query("SELECT " + select + " FROM ZJXYB WHERE zjxyb_nm = @p0", key).Tables[0];
            if (table.Rows.Count == 0) return null;
            DataRow row = table.Rows[0];
            var text = new StringBuilder();
            text.AppendLine(billCode + "  " + key);
            foreach (DataColumn column in table.Columns)
                text.AppendLine(column.ColumnName + ": " + (row[column] is DBNull ? "" : row[column].ToString()));
            return text.ToString();
        }
    }
}
