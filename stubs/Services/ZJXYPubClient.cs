// Stand-in for the client platform's agreement service (ZJXYPubClient), working against the SQLite database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zalsatix.GS.Public.Biz.Client;

namespace Zalsatix.ZJGL_ZJ.XY.Control.WSClient
{
    /// <summary>
    /// The agreement service: lists, saves, deletes, audits, terminates and re-rates the agreements
    /// of table ZJXYB, and keeps the accounts linked to an account-limit agreement (ZJXYZH).
    /// Status codes (ZJXYB.zjxyb_xyzt): 01 saved, 02 submitted to the workflow, 03 pending audit,
    /// 04 audited, 05 sent back by the workflow, 06 terminated.
    /// Dates are stored as yyyyMMdd; what the forms send (yyyyMMdd or yyyy.MM.dd) is normalised.
    /// </summary>
    public class ZJXYPubClient
    {
        public const string StatusSaved = "01";
        public const string StatusSubmitted = "02";
        public const string StatusPending = "03";
        public const string StatusAudited = "04";
        public const string StatusReturned = "05";
        public const string StatusTerminated = "06";

        private static readonly object gate = new object();
        private static ZJXYPubClient srv;

        public static ZJXYPubClient GetSrv()
        {
            lock (gate)
            {
                if (srv == null) srv = new ZJXYPubClient();
                return srv;
            }
        }

        private static PubFunctionClient Db
        {
            get { return PubFunctionClient.Current; }
        }

        // Columns of the result that hold numbers; every other column is text.
        private static readonly string[] NumericColumns = { "ZJXYB_JE", "ZJXYB_SHJE", "ZJXYB_XHJE", "ZJXYB_LL", "ZJXYB_TZBL" };
        // ZJXYB columns that hold dates.
        private static readonly string[] DateColumns = { "ZJXYB_QDRQ", "ZJXYB_QSRQ", "ZJXYB_JZRQ", "ZJXYB_SQRQ", "zjxyb_shrq" };

        // One row per agreement, with the names the forms show next to the codes.
        // {0} is the column list of ZJXYB.
        private const string AgreementSelect =
            "SELECT {0}," +
            " (SELECT u.LSBZDW_DWMC FROM LSBZDW u WHERE u.LSBZDW_DWBH = x.ZJXYB_DWBH LIMIT 1) AS LSBZDW_DWMC," +
            " (SELECT a.ZJZH_ZHBH FROM ZJZH a WHERE a.ZJZH_ZHNM = x.ZJXYB_XYZH LIMIT 1) AS XYZHBH," +
            " (SELECT a.ZJZH_MC FROM ZJZH a WHERE a.ZJZH_ZHNM = x.ZJXYB_XYZH LIMIT 1) AS XYZHMC," +
            " (SELECT d.ZJZH_ZHBH FROM ZJZH d WHERE d.ZJZH_ZHNM = x.ZJXYB_DFZH LIMIT 1) AS DFZHBH," +
            " (SELECT d.ZJZH_MC FROM ZJZH d WHERE d.ZJZH_ZHNM = x.ZJXYB_DFZH LIMIT 1) AS DFZHMC," +
            " (SELECT c.LSWBZD_BZMC FROM LSWBZD c WHERE c.lswbzd_bzbh = " + CurrencyExpr + " LIMIT 1) AS LSWBZD_BZMC," +
            " (SELECT b.FULLNAME FROM BANKS b WHERE b.BankID =" +
            "   (SELECT a.zjzh_bankID FROM ZJZH a WHERE a.ZJZH_ZHNM = x.ZJXYB_XYZH LIMIT 1) LIMIT 1) AS FULLNAME," +
            " CASE x.zjxyb_xyzt WHEN '01' THEN '未提交' WHEN '02' THEN '审批中' WHEN '03' THEN '待审核'" +
            "   WHEN '04' THEN '已审核' WHEN '05' THEN '已退回' WHEN '06' THEN '已终止' ELSE '' END AS zjxyb_cdzt," +
            " CASE x.ZJXYB_LXBH WHEN '03' THEN '内部协定协议' WHEN '04' THEN '银行协定协议' WHEN '05' THEN '透支协议'" +
            "   WHEN '06' THEN '账户限额协议' WHEN '07' THEN '账户划拨协议' ELSE '' END AS zjxyb_xylx" +
            " FROM ZJXYB x";

        // The agreement's currency: its own, else that of its account.
        private const string CurrencyExpr =
            "COALESCE(NULLIF(x.ZJXYB_BZBH, ''), (SELECT a.zjzh_bzbh FROM ZJZH a WHERE a.ZJZH_ZHNM = x.ZJXYB_XYZH LIMIT 1))";
        // The signing date, or the application date while the agreement is not signed yet.
        private const string SigningDateExpr = "REPLACE(COALESCE(NULLIF(x.ZJXYB_QDRQ, ''), x.ZJXYB_SQRQ), '.', '')";
        private const string EndDateExpr = "REPLACE(IFNULL(x.ZJXYB_JZRQ, ''), '.', '')";

        // ------------------------------------------------------------------ queries

        /// <summary>
        /// Lists agreements. mode "1": by key when key is given, otherwise by centre, unit, type and
        /// status (a bare code or a list such as '01','05') and a signing-date range; mode "": by key;
        /// mode "2": audited agreements falling due (end date between dateFrom and dateTo).
        /// Returns "1" with the rows (possibly none) in pds.Tables[0], or "-1" with the error in msg.
        /// </summary>
        public string ZJXYBPLCX(string mode, string key, string centre, string unit, string type, string status,
            string dateFrom, string dateTo, ref DataSet pds, ref string msg)
        {
            msg = "";
            try
            {
                mode = (mode ?? "").Trim();
                var where = new Where();
                key = (key ?? "").Trim();
                if (mode == "" || mode == "1")
                {
                    if (key.Length > 0) where.Add("x.zjxyb_nm = {0}", key);
                    else if (mode == "") where.Add("1 = 0"); // by key, and no key given
                }
                else if (mode != "2")
                {
                    pds = EmptyResult();
                    msg = "不支持的查询方式：" + mode;
                    return "-1";
                }
                where.AddIfGiven("x.ZJXYB_JGBH = {0}", centre);
                where.AddIfGiven("x.ZJXYB_DWBH = {0}", unit);
                where.AddIn("x.ZJXYB_LXBH", Codes(type));
                List<string> statuses = Codes(status);
                // The approval workflow is not rebuilt: its stand-in passes every submission at once,
                // so a query for pending audit (03) also lists the submitted agreements (02), as 03.
                bool passedOn = statuses.Contains(StatusPending) && !statuses.Contains(StatusSubmitted);
                if (passedOn) statuses.Add(StatusSubmitted);
                where.AddIn("x.zjxyb_xyzt", statuses);
                string from = NormalizeDate(dateFrom), to = NormalizeDate(dateTo);
                if (mode == "2")
                {
                    where.Add(EndDateExpr + " <> ''");
                    if (from.Length > 0) where.Add(EndDateExpr + " >= {0}", from);
                    if (to.Length > 0) where.Add(EndDateExpr + " <= {0}", to);
                }
                else
                {
                    if (from.Length > 0) where.Add(SigningDateExpr + " >= {0}", from);
                    if (to.Length > 0) where.Add(SigningDateExpr + " <= {0}", to);
                }
                string order = mode == "2" ? " ORDER BY " + EndDateExpr + ", x.ZJXYB_XYBH" : " ORDER BY x.ZJXYB_XYBH, x.zjxyb_nm";
                DataTable table = Agreements(where, order);
                if (passedOn)
                {
                    foreach (DataRow row in table.Rows)
                        if (Text(row["zjxyb_xyzt"]) == StatusSubmitted)
                        {
                            row["zjxyb_xyzt"] = StatusPending;
                            row["zjxyb_cdzt"] = "待审核";
                        }
                    table.AcceptChanges();
                }
                if (mode == "2")
                {
                    // the expiry list binds these names in lower case
                    Rename(table, "ZJXYB_XYBH", "zjxyb_xybh");
                    Rename(table, "XYZHMC", "xyzhmc");
                    Rename(table, "ZJXYB_QSRQ", "zjxyb_qsrq");
                    Rename(table, "ZJXYB_JZRQ", "zjxyb_jzrq");
                    Rename(table, "ZJXYB_LXBH", "zjxyb_lxbh");
                }
                pds = Wrap(table);
                return "1";
            }
            catch (Exception ex)
            {
                pds = EmptyResult();
                msg = ex.Message;
                return "-1";
            }
        }

        /// <summary>
        /// Agreements of type (03 or 04) of a centre whose fixed rate may be changed: not terminated and
        /// with a fixed rate. dwbh/bzbh filter unit and currency when given; qsrqCond/jzrqCond are
        /// conditions on the start and end date such as &gt;='2024.01.31'.
        /// </summary>
        public string ZJXYLVBGQuery(string type, string jgbh, string dwbh, string bzbh, string qsrqCond, string jzrqCond,
            ref DataSet pds, ref string msg)
        {
            msg = "";
            try
            {
                var where = new Where();
                where.AddIn("x.ZJXYB_LXBH", Codes(type));
                where.AddIfGiven("x.ZJXYB_JGBH = {0}", jgbh);
                where.AddIfGiven("x.ZJXYB_DWBH = {0}", dwbh);
                where.AddIfGiven(CurrencyExpr + " = {0}", bzbh);
                where.Add("IFNULL(x.zjxyb_xyzt, '') <> {0}", StatusTerminated);
                where.Add("IFNULL(x.ZJXYB_XM01, '') IN ('', '0')");
                AddDateCondition(where, "REPLACE(IFNULL(x.ZJXYB_QSRQ, ''), '.', '')", qsrqCond);
                AddDateCondition(where, EndDateExpr, jzrqCond);
                DataTable table = Agreements(where, " ORDER BY x.ZJXYB_XYBH, x.zjxyb_nm");
                Rename(table, "ZJXYB_QSRQ", "zjxyb_qsrq");
                Rename(table, "ZJXYB_JZRQ", "zjxyb_jzrq");
                pds = Wrap(table);
                return "1";
            }
            catch (Exception ex)
            {
                pds = EmptyResult();
                msg = ex.Message;
                return "-1";
            }
        }

        /// <summary>The accounts linked to an agreement (table "ZJXYZH": ZJXYZH_ZHNM, zjzh_zhbh, ZJZH_MC).</summary>
        public string ZJZHBCX(string xynm, ref DataSet ds)
        {
            try
            {
                DataTable raw = Db.Query(
                    "SELECT l.ZJXYZH_XYNM, l.ZJXYZH_ZHNM," +
                    " (SELECT z.ZJZH_ZHBH FROM ZJZH z WHERE z.ZJZH_ZHNM = l.ZJXYZH_ZHNM LIMIT 1) AS zjzh_zhbh," +
                    " (SELECT z.ZJZH_MC FROM ZJZH z WHERE z.ZJZH_ZHNM = l.ZJXYZH_ZHNM LIMIT 1) AS ZJZH_MC" +
                    " FROM ZJXYZH l WHERE l.ZJXYZH_XYNM = @p0 ORDER BY 3", xynm ?? "").Tables[0];
                DataTable table = new DataTable("ZJXYZH");
                foreach (string name in new[] { "ZJXYZH_XYNM", "ZJXYZH_ZHNM", "zjzh_zhbh", "ZJZH_MC" })
                    table.Columns.Add(name, typeof(string));
                foreach (DataRow r in raw.Rows)
                    table.Rows.Add(Text(r[0]), Text(r[1]), Text(r[2]), Text(r[3]));
                table.AcceptChanges();
                ds = Wrap(table);
                return "1";
            }
            catch (Exception)
            {
                ds = EmptyResult();
                return "-1";
            }
        }

        // ------------------------------------------------------------------ save and delete

        /// <summary>Saves the agreement rows of ds.Tables[0]: flag "1" inserts them under new keys, "2" updates them.
        /// Columns that are not columns of ZJXYB are ignored. Returns "" or the error.</summary>
        public string ZJDepositSave(DataSet ds, string flag)
        {
            try
            {
                List<string> keys;
                return SaveAgreements(ds, flag, out keys);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>Saves an account-limit agreement (as ZJDepositSave) and replaces its linked accounts
        /// with the rows of accounts (column ZJXYZH_ZHNM). Returns "" or the error.</summary>
        public string ZJXYSQSave(DataSet agreement, DataSet accounts, string flag)
        {
            try
            {
                var links = new List<string>();
                if (accounts != null && accounts.Tables.Count > 0 && accounts.Tables[0].Columns.Contains("ZJXYZH_ZHNM"))
                {
                    foreach (DataRow r in accounts.Tables[0].Rows)
                    {
                        if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                        string zhnm = Text(r["ZJXYZH_ZHNM"]).Trim();
                        if (zhnm.Length > 0 && !links.Contains(zhnm)) links.Add(zhnm);
                    }
                }
                foreach (string zhnm in links)
                    if (Db.Query("SELECT 1 FROM ZJZH WHERE ZJZH_ZHNM = @p0", zhnm).Tables[0].Rows.Count == 0)
                        return "关联账户不存在：" + zhnm;

                List<string> keys;
                string err = SaveAgreements(agreement, flag, out keys);
                if (err.Length > 0) return err;
                foreach (string nm in keys)
                {
                    Db.Execute("DELETE FROM ZJXYZH WHERE ZJXYZH_XYNM = @p0", nm);
                    foreach (string zhnm in links)
                        Db.Execute("INSERT INTO ZJXYZH (ZJXYZH_XYNM, ZJXYZH_ZHNM) VALUES (@p0, @p1)", nm, zhnm);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>Deletes an agreement that has not gone to the workflow (status 01 or 05) with its linked
        /// accounts. Returns "1", or "-1" with the error in err. An empty key (a row never saved) deletes nothing.</summary>
        public string ZJXYBDEL(string nm, ref string err)
        {
            err = "";
            try
            {
                nm = (nm ?? "").Trim();
                if (nm.Length == 0) return "1";
                DataRow row = Agreement(nm);
                if (row == null)
                {
                    err = "协议不存在：" + nm;
                    return "-1";
                }
                string status = Text(row["zjxyb_xyzt"]);
                if (status != StatusSaved && status != StatusReturned && status != "")
                {
                    err = "协议已提交审批（状态" + status + "），不能删除！";
                    return "-1";
                }
                Db.Execute("DELETE FROM ZJXYZH WHERE ZJXYZH_XYNM = @p0", nm);
                Db.Execute("DELETE FROM ZJXYB WHERE zjxyb_nm = @p0", nm);
                return "1";
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return "-1";
            }
        }

        // ------------------------------------------------------------------ audit

        /// <summary>Audits an agreed-deposit agreement (03, 04): pending (02/03) becomes audited (04), with the
        /// signed-in user and today as auditor and audit date. Returns "" or the error.</summary>
        public string ZJXDAuditSave(string nm, string account, string amount, string startDate, string endDate)
        {
            return Audit(nm, startDate, endDate);
        }

        /// <summary>Withdraws the audit of an agreed-deposit agreement: 04 back to 03. Returns "" or the error.</summary>
        public string ZJXDAuditCancleSave(string nm, string account, string amount, string startDate, string endDate)
        {
            return CancelAudit(nm);
        }

        /// <summary>Audits an agreement (types 05, 06, 07): 02 or 03 becomes 04. Returns "" or the error.</summary>
        public string ZJDepositAuditSave(string nm)
        {
            return Audit(nm, null, null);
        }

        /// <summary>Withdraws the audit of an agreement: 04 back to 03. Returns "" or the error.</summary>
        public string ZJDepositCancelAuditSave(string nm)
        {
            return CancelAudit(nm);
        }

        private string Audit(string nm, string startDate, string endDate)
        {
            try
            {
                DataRow row = Agreement(nm);
                if (row == null) return "协议不存在：" + nm;
                string status = Text(row["zjxyb_xyzt"]);
                if (status == StatusAudited) return "该协议已经审核过！";
                // Submitted (02) counts as pending: the workflow stand-in passes every submission at once.
                if (status != StatusPending && status != StatusSubmitted) return "协议不是待审核状态（状态" + status + "），不能审核！";
                string start = NormalizeDate(startDate);
                if (start.Length == 0) start = NormalizeDate(Text(row["ZJXYB_QSRQ"]));
                string end = NormalizeDate(endDate);
                if (end.Length == 0) end = NormalizeDate(Text(row["ZJXYB_JZRQ"]));
                if (end.Length == 0) return "截止日期不能为空，请先保存再审核！";
                if (start.Length > 0 && string.CompareOrdinal(start, end) > 0) return "起始日期不能大于截止日期！";
                int n = Db.Execute(
                    "UPDATE ZJXYB SET zjxyb_xyzt = @p0, zjxyb_shr = @p1, zjxyb_shrq = @p2 WHERE zjxyb_nm = @p3 AND zjxyb_xyzt = @p4",
                    StatusAudited, Db.GetLoginValue("", "UserName"), Today(), nm, status);
                return n == 1 ? "" : "协议状态已改变，请刷新后重试！";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private string CancelAudit(string nm)
        {
            try
            {
                DataRow row = Agreement(nm);
                if (row == null) return "协议不存在：" + nm;
                string status = Text(row["zjxyb_xyzt"]);
                if (status == StatusTerminated) return "该协议已经终止，不能取消审核！";
                if (status != StatusAudited) return "协议未审核（状态" + status + "），不能取消审核！";
                int n = Db.Execute(
                    "UPDATE ZJXYB SET zjxyb_xyzt = @p0, zjxyb_shr = NULL, zjxyb_shrq = NULL WHERE zjxyb_nm = @p1 AND zjxyb_xyzt = @p2",
                    StatusPending, nm, StatusAudited);
                return n == 1 ? "" : "协议状态已改变，请刷新后重试！";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // ------------------------------------------------------------------ terminate and re-rate

        /// <summary>Terminates an audited agreement: status 06 and end date today. Returns "" or the error.</summary>
        public string ZJXYZZ(string nm)
        {
            try
            {
                DataRow row = Agreement(nm);
                if (row == null) return "协议不存在：" + nm;
                string status = Text(row["zjxyb_xyzt"]);
                if (status == StatusTerminated) return "该协议已经终止！";
                if (status != StatusAudited) return "只有已审核的协议才能终止（状态" + status + "）！";
                int n = Db.Execute(
                    "UPDATE ZJXYB SET zjxyb_xyzt = @p0, ZJXYB_JZRQ = @p1 WHERE zjxyb_nm = @p2 AND zjxyb_xyzt = @p3",
                    StatusTerminated, Today(), nm, StatusAudited);
                return n == 1 ? "" : "协议状态已改变，请刷新后重试！";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>Changes the fixed rate (ZJXYB_LL, a fraction) of the agreements in nmList (keys joined by
        /// commas): mode "1" sets it to rate, mode "2" adds rate to it. Terminated agreements and
        /// floating-rate agreements are refused. Returns "" or the error.</summary>
        public string ZJXDXYLVBG(string nmList, double rate, string mode)
        {
            try
            {
                if (mode != "1" && mode != "2") return "变更方式无效：" + mode;
                List<string> keys = Codes(nmList);
                if (keys.Count == 0) return "请选择要变更利率的协议！";
                var changes = new List<KeyValuePair<string, double>>();
                foreach (string nm in keys)
                {
                    DataRow row = Agreement(nm);
                    if (row == null) return "协议不存在：" + nm;
                    string name = Text(row["ZJXYB_XYBH"]);
                    if (Text(row["zjxyb_xyzt"]) == StatusTerminated) return "协议" + name + "已经终止，不能变更利率！";
                    if (Text(row["ZJXYB_XM01"]) == "1") return "协议" + name + "是浮动利率，不能变更固定利率！";
                    double old = row["ZJXYB_LL"] is DBNull ? 0 : Convert.ToDouble(row["ZJXYB_LL"], CultureInfo.InvariantCulture);
                    double value = Math.Round(mode == "1" ? rate : old + rate, 10);
                    if (value < 0) return "协议" + name + "变更后的利率小于零！";
                    changes.Add(new KeyValuePair<string, double>(nm, value));
                }
                foreach (var change in changes)
                    Db.Execute("UPDATE ZJXYB SET ZJXYB_LL = @p0 WHERE zjxyb_nm = @p1", change.Value, change.Key);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // ------------------------------------------------------------------ helpers

        private string SaveAgreements(DataSet ds, string flag, out List<string> keys)
        {
            keys = new List<string>();
            if (flag != "1" && flag != "2") return "保存方式无效：" + flag;
            if (ds == null || ds.Tables.Count == 0) return "没有要保存的协议！";
            DataTable source = ds.Tables[0];
            Dictionary<string, string> columns = ZjxybColumns(); // name -> declared type
            var writes = new List<KeyValuePair<DataRow, Dictionary<string, object>>>();
            foreach (DataRow r in source.Rows)
            {
                if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (DataColumn c in source.Columns)
                {
                    string name;
                    if (!TryColumn(columns, c.ColumnName, out name) || name.Equals("zjxyb_nm", StringComparison.OrdinalIgnoreCase)) continue;
                    string err;
                    object v = StoredValue(name, columns[name], r[c], out err);
                    if (err != null) return err;
                    values[name] = v;
                }
                writes.Add(new KeyValuePair<DataRow, Dictionary<string, object>>(r, values));
            }
            if (writes.Count == 0) return "没有要保存的协议！";

            // check everything before writing anything
            foreach (var w in writes)
            {
                string nm = source.Columns.Contains("zjxyb_nm") ? Text(w.Key["zjxyb_nm"]).Trim() : "";
                if (flag == "2")
                {
                    if (nm.Length == 0) return "协议内码为空，不能修改！";
                    if (Agreement(nm) == null) return "协议不存在或已被删除：" + nm;
                }
                object xybh;
                if (w.Value.TryGetValue("ZJXYB_XYBH", out xybh) && !(xybh is DBNull) && xybh.ToString().Length > 0)
                {
                    object jgbh;
                    w.Value.TryGetValue("ZJXYB_JGBH", out jgbh);
                    int same = Db.Query("SELECT zjxyb_nm FROM ZJXYB WHERE ZJXYB_XYBH = @p0 AND IFNULL(ZJXYB_JGBH, '') = @p1 AND IFNULL(zjxyb_nm, '') <> @p2",
                        xybh, jgbh is string ? jgbh : "", flag == "2" ? nm : "").Tables[0].Rows.Count;
                    if (same > 0) return "协议编号已存在：" + xybh;
                }
            }

            foreach (var w in writes)
            {
                Dictionary<string, object> values = w.Value;
                // an agreement without a currency takes that of its account
                object bzbh, xyzh;
                if ((!values.TryGetValue("ZJXYB_BZBH", out bzbh) || bzbh is DBNull || bzbh.ToString() == "")
                    && values.TryGetValue("ZJXYB_XYZH", out xyzh) && !(xyzh is DBNull) && columns.ContainsKey("ZJXYB_BZBH"))
                {
                    DataTable acc = Db.Query("SELECT zjzh_bzbh FROM ZJZH WHERE ZJZH_ZHNM = @p0", xyzh).Tables[0];
                    if (acc.Rows.Count > 0 && Text(acc.Rows[0][0]).Length > 0) values["ZJXYB_BZBH"] = Text(acc.Rows[0][0]);
                }
                var args = new List<object>();
                string nm;
                if (flag == "1")
                {
                    nm = Guid.NewGuid().ToString("N");
                    object status;
                    if (columns.ContainsKey("zjxyb_xyzt") && (!values.TryGetValue("zjxyb_xyzt", out status) || status is DBNull || status.ToString() == ""))
                        values["zjxyb_xyzt"] = StatusSaved;
                    var names = new List<string> { "zjxyb_nm" };
                    args.Add(nm);
                    foreach (var kv in values)
                    {
                        names.Add(kv.Key);
                        args.Add(kv.Value);
                    }
                    string sql = "INSERT INTO ZJXYB (" + string.Join(", ", names) + ") VALUES (" +
                                 string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
                    Db.Execute(sql, args.ToArray());
                }
                else
                {
                    nm = Text(w.Key["zjxyb_nm"]).Trim();
                    var sets = new List<string>();
                    foreach (var kv in values)
                    {
                        sets.Add(kv.Key + " = @p" + args.Count);
                        args.Add(kv.Value);
                    }
                    if (sets.Count > 0)
                    {
                        args.Add(nm);
                        Db.Execute("UPDATE ZJXYB SET " + string.Join(", ", sets) + " WHERE zjxyb_nm = @p" + (args.Count - 1), args.ToArray());
                    }
                }
                keys.Add(nm);
                if (source.Columns.Contains("zjxyb_nm") && !source.Columns["zjxyb_nm"].ReadOnly)
                    w.Key["zjxyb_nm"] = nm;
            }
            return "";
        }

        // The columns of ZJXYB as the database declares them (name -> type), case-insensitive.
        private static Dictionary<string, string> ZjxybColumns()
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Db.Query("PRAGMA table_info(ZJXYB)").Tables[0].Rows)
                result[Text(r["name"])] = Text(r["type"]).ToUpperInvariant();
            return result;
        }

        private static bool TryColumn(Dictionary<string, string> columns, string name, out string declared)
        {
            foreach (string key in columns.Keys)
                if (key.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    declared = key;
                    return true;
                }
            declared = null;
            return false;
        }

        // The value as it is stored: numbers as REAL (commas dropped, "" as NULL), dates as yyyyMMdd.
        private static object StoredValue(string column, string type, object value, out string err)
        {
            err = null;
            if (value == null || value is DBNull) return DBNull.Value;
            if (IsNumericType(type))
            {
                if (value is double || value is float || value is decimal || value is int || value is long)
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                string s = value.ToString().Replace(",", "").Trim();
                if (s.Length == 0) return DBNull.Value;
                double d;
                if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    err = column + "不是有效的数字：" + value;
                    return null;
                }
                return d;
            }
            if (DateColumns.Any(c => c.Equals(column, StringComparison.OrdinalIgnoreCase)))
                return NormalizeDate(value.ToString());
            return Text(value);
        }

        private static DataRow Agreement(string nm)
        {
            DataTable t = Typed(Db.Query("SELECT " + ColumnList(ZjxybColumns()) + " FROM ZJXYB x WHERE x.zjxyb_nm = @p0",
                (nm ?? "").Trim()).Tables[0]);
            return t.Rows.Count > 0 ? t.Rows[0] : null;
        }

        private static DataTable Agreements(Where where, string order)
        {
            string select = AgreementSelect.Replace("{0}", ColumnList(ZjxybColumns()));
            DataTable raw = Db.Query(select + where.Sql + order, where.Args.ToArray()).Tables[0];
            return Typed(raw);
        }

        private static string ColumnList(Dictionary<string, string> columns)
        {
            return string.Join(", ", columns.Select(c => "x." + c.Key));
        }

        private static bool IsNumericType(string type)
        {
            return type.Contains("REAL") || type.Contains("INT") || type.Contains("NUM") || type.Contains("FLOA") || type.Contains("DOUB");
        }

        // A copy of the query result with fixed column types (text, amounts and rates as double) and the
        // computed annual rate in percent, zjxybNLV.
        private static DataTable Typed(DataTable raw)
        {
            var table = new DataTable("ZJXYB");
            var numericNames = new HashSet<string>(NumericColumns, StringComparer.OrdinalIgnoreCase);
            foreach (var c in ZjxybColumns())
                if (IsNumericType(c.Value)) numericNames.Add(c.Key);
            foreach (DataColumn c in raw.Columns)
            {
                bool numeric = numericNames.Contains(c.ColumnName);
                table.Columns.Add(c.ColumnName, numeric ? typeof(double) : typeof(string));
            }
            table.Columns.Add("zjxybNLV", typeof(string));
            foreach (DataRow r in raw.Rows)
            {
                DataRow n = table.NewRow();
                foreach (DataColumn c in raw.Columns)
                {
                    object v = r[c];
                    if (v is DBNull || v == null) continue;
                    if (table.Columns[c.ColumnName].DataType == typeof(double))
                    {
                        double d;
                        if (v is string)
                        {
                            if (double.TryParse(((string)v).Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) n[c.ColumnName] = d;
                        }
                        else n[c.ColumnName] = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    }
                    else n[c.ColumnName] = Text(v);
                }
                if (table.Columns.Contains("ZJXYB_LL") && !(n["ZJXYB_LL"] is DBNull))
                    n["zjxybNLV"] = Math.Round((double)n["ZJXYB_LL"] * 100, 6).ToString("0.######", CultureInfo.InvariantCulture);
                else
                    n["zjxybNLV"] = "";
                table.Rows.Add(n);
            }
            table.AcceptChanges();
            return table;
        }

        private static void Rename(DataTable table, string from, string to)
        {
            if (table.Columns.Contains(from)) table.Columns[from].ColumnName = to;
        }

        private static DataSet Wrap(DataTable table)
        {
            var ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        private static DataSet EmptyResult()
        {
            return Wrap(new DataTable("ZJXYB"));
        }

        // A condition such as >='2024.01.31' (operator and quoted date) on a stored yyyyMMdd date.
        private static void AddDateCondition(Where where, string column, string condition)
        {
            if (string.IsNullOrWhiteSpace(condition)) return;
            Match m = Regex.Match(condition, @"^\s*(>=|<=|<>|=|>|<)\s*'((?:[^']|'')*)'\s*$");
            if (!m.Success) throw new ArgumentException("日期条件无效：" + condition);
            string date = NormalizeDate(m.Groups[2].Value.Replace("''", "'"));
            where.Add(column + " " + m.Groups[1].Value + " {0}", date);
        }

        /// <summary>yyyyMMdd from yyyyMMdd, yyyy.MM.dd, yyyy-M-d, yyyy/MM/dd; "" for empty.</summary>
        public static string NormalizeDate(string value)
        {
            string s = (value ?? "").Trim();
            if (s.Length == 0) return "";
            string[] parts = s.Split(new[] { '.', '-', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 3 && parts.All(p => p.All(char.IsDigit)))
                return parts[0].PadLeft(4, '0') + parts[1].PadLeft(2, '0') + parts[2].PadLeft(2, '0');
            return new string(s.Where(char.IsDigit).ToArray());
        }

        // Codes from a bare code (03), a list (03,04) or a quoted list ('01','05').
        private static List<string> Codes(string value)
        {
            var result = new List<string>();
            foreach (string part in (value ?? "").Split(','))
            {
                string code = part.Trim().Trim('\'').Trim();
                if (code.Length > 0 && !result.Contains(code)) result.Add(code);
            }
            return result;
        }

        private static string Today()
        {
            return NormalizeDate(Db.GetCurrentDate());
        }

        private static string Text(object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // A WHERE clause whose values go in as parameters @p0, @p1, ...
        private class Where
        {
            private readonly List<string> parts = new List<string>();
            public readonly List<object> Args = new List<object>();

            public string Sql
            {
                get { return parts.Count == 0 ? "" : " WHERE " + string.Join(" AND ", parts); }
            }

            public void Add(string condition, params object[] values)
            {
                var names = new object[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    names[i] = "@p" + Args.Count;
                    Args.Add(values[i]);
                }
                parts.Add("(" + string.Format(CultureInfo.InvariantCulture, condition, names) + ")");
            }

            public void AddIfGiven(string condition, string value)
            {
                if (!string.IsNullOrWhiteSpace(value)) Add(condition, value.Trim());
            }

            public void AddIn(string column, List<string> codes)
            {
                if (codes.Count == 0) return;
                var sb = new StringBuilder(column + " IN (");
                for (int i = 0; i < codes.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    sb.Append("{" + i + "}");
                }
                sb.Append(")");
                Add(sb.ToString(), codes.Cast<object>().ToArray());
            }
        }
    }
}
