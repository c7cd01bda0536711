/*
 * Tests for three forms that work on audited agreements: the expiry list, the fixed-rate change
 * and the linked view of a single agreement. Agreement seeds ZJXYB rows whose expiry is a day
 * offset from today, so cut-offs are checked without fixed dates. Forms open through the host with
 * Open; rows are read from the bound DataTable with Column or from the bill's data set with Shown,
 * and stored status and rate are checked in the database. Grid clicks and double-clicks are raised
 * through the protected On* methods so the forms' own handlers run as they would for the mouse.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalsatix.Deposit.Control;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Tests
{
    /// <summary>The expiry list (ZJXYDQTS), the rate change (ZJXYLVBG) and the linked view of one agreement (ZJXYSQLinkBill).</summary>
    public class DueRateLinkTests : Harness
    {
        private static string Day(int days)
        {
            // Invariant culture keeps the yyyyMMdd digits independent of the machine's calendar;
            // Day(3) is three days after today and Day(-2) two days before.
            return DateTime.Today.AddDays(days).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>An agreement on account A1 (unit 0101) ending in `due` days, rate 1.2%.</summary>
        private static void Agreement(string nm, string type, string status = "04", string centre = "01", string unit = "0101",
            int due = 0, string floating = "0")
        {
            // The key doubles as the number's suffix, so "D1" gets number "XYD1"; rate 0.012 is
            // 1.2% and floating goes to ZJXYB_XM01.
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_JGBH, ZJXYB_DWBH, ZJXYB_XYZH, ZJXYB_JE, ZJXYB_LL," +
                " ZJXYB_XM01, ZJXYB_QDRQ, ZJXYB_QSRQ, ZJXYB_JZRQ, ZJXYB_SQRQ, ZJXYB_SQR) values (@p0, 'XY' || @p0, @p1, @p2, @p3, @p4, 'A1', 50000, 0.012," +
                " @p5, '20240101', '20240101', @p6, '20240101', '张三')", nm, type, status, centre, unit, floating, Day(due));
        }

        private static void Accounts()
        {
            Sql("insert into LSWBZD (lswbzd_bzbh, LSWBZD_BZMC) values ('RMB', '人民币')");
            // Two accounts in RMB; their numbers 1001 and 1002 are what the linked-accounts grid
            // shows.
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, zjzh_state) values ('A1', '1001', '一分公司结算户', 'RMB', '3'), ('A2', '1002', '二分公司结算户', 'RMB', '3')");
        }

        private static Form Open(string name, params string[] args)
        {
            Form form = Zalsatix.Host.Program.Open(name, args);
            form.Show();
            Pump();
            return form;
        }

        private static void Raise(System.Windows.Forms.Control control, string method, EventArgs e)
        {
            // The On* methods are protected, so reflection invokes them directly, running the
            // control's handlers without real mouse input.
            typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump();
        }

        /// <summary>A click on a grid cell, as the mouse gives it.</summary>
        private static void Click(DataGrid grid, int row, int column)
        {
            // Aims at the centre of the cell's bounds so the grid's hit test lands in that cell; a
            // down then an up makes a full click.
            var bounds = grid.GetCellBounds(row, column);
            var e = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
            Raise(grid, "OnMouseDown", e);
            Raise(grid, "OnMouseUp", e);
        }

        private static string[] Column(DataGrid grid, string column)
        {
            var table = (DataTable)grid.DataSource;
            // A grid with no data source yields an empty array rather than throwing, so an empty
            // list can be asserted as such.
            return table == null ? new string[0] : table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        private static DataRow Shown(TopListBottomCard bill)
        {
            var ds = (DataSet)typeof(TopListBottomCard).GetField("ds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bill);
            // Single fails unless the bill's first table holds exactly one row, which checks that
            // only one agreement was loaded.
            return ds.Tables[0].Rows.Cast<DataRow>().Single();
        }

        private static string Status(string nm)
        {
            return Rows("select zjxyb_xyzt from ZJXYB where zjxyb_nm = @p0", nm).Rows[0][0].ToString();
        }

        private static double Rate(string nm)
        {
            // The rate is read as text, parsed with invariant culture and rounded to 8 places, so
            // a sum such as 0.012 + (-0.005) compares equal to 0.007.
            return Math.Round(Convert.ToDouble(Rows("select cast(ZJXYB_LL as text) from ZJXYB where zjxyb_nm = @p0", nm).Rows[0][0], CultureInfo.InvariantCulture), 8);
        }

        // ------------------------------------------------------------------ 协议到期提示

        [Fact]
        public void DueListOpensTheAgreementAndTerminatesIt()
        {
            SignIn(centreUser: true);
            // Sets this centre's look-ahead to 10 days, so D1, due in 3 days, falls inside it.
            Sql("insert into LSGSCS (LSGSCS_MKID, LSGSCS_HSDW, LSGSCS_KEY, LSGSCS_VALUE) values ('ZJ', '01', 'ZJ_XYTSTS', '10')");
            Agreement("D1", "03", due: 3);
            // D2 expired two days ago and belongs to unit 0102, yet the centre user still sees it,
            // and it is listed before D1.
            Agreement("D2", "07", due: -2, unit: "0102");
            Agreement("D3", "05", status: "03");             // not audited
            Agreement("D4", "04", centre: "02", unit: "0201"); // another centre
            Form form = Open("ZJXYDQTS");
            var grid = Find<DataGridEx>(form, "Grid1");
            // Only D2 and D1 are listed: D3 is not audited and D4 belongs to centre 02.
            Assert.Equal(new[] { "XYD2", "XYD1" }, Column(grid, "zjxyb_xybh"));

            grid.CurrentRowIndex = 1;
            // Double-clicking the second row opens the internal agreement bill loaded with D1
            // alone.
            Raise(grid, "OnDoubleClick", EventArgs.Empty);
            var bill = Application.OpenForms.OfType<ZJNBXYSQAuditBill>().Single();
            Assert.Equal("D1", Shown(bill)["zjxyb_nm"]);
            bill.Close();

            // btnPrePrint terminates the current row, still D1: after confirmation its status
            // becomes "06" and it leaves the list.
            Find<Button>(form, "btnPrePrint").PerformClick();
            Assert.Equal(new[] { "确定终止吗？", "协议终止成功！" }, Messages);
            Assert.Equal("06", Status("D1"));
            Assert.Equal(new[] { "XYD2" }, Column(grid, "zjxyb_xybh"));
        }

        [Theory]
        [InlineData(null, new[] { "XYT0" })]
        [InlineData("7", new[] { "XYT0", "XYT7" })]
        public void DueDateCutOffIsTodayPlusTheCentresSetting(string days, string[] listed)
        {
            SignIn(centreUser: true);
            // With no setting only agreements due today are listed; with 7, those due within 7
            // days, and T8 stays out. The 30 days set for centre 02 is not applied to these centre
            // 01 agreements.
            if (days != null)
                Sql("insert into LSGSCS (LSGSCS_MKID, LSGSCS_HSDW, LSGSCS_KEY, LSGSCS_VALUE) values ('ZJ', '01', 'ZJ_XYTSTS', @p0)", days);
            Sql("insert into LSGSCS (LSGSCS_MKID, LSGSCS_HSDW, LSGSCS_KEY, LSGSCS_VALUE) values ('ZJ', '02', 'ZJ_XYTSTS', '30')");
            Agreement("T0", "03", due: 0);
            Agreement("T7", "06", due: 7);
            Agreement("T8", "04", due: 8);
            Assert.Equal(listed, Column(Find<DataGridEx>(Open("ZJXYDQTS"), "Grid1"), "zjxyb_xybh"));
        }

        [Fact]
        public void UnitUserSeesOwnCompanyOnlyAndCannotTerminate()
        {
            SignIn(centreUser: false);
            Agreement("U1", "03");
            // Only U1, on unit 0101, is listed for a unit user; U2 on 0102 is hidden.
            Agreement("U2", "03", unit: "0102");
            Form form = Open("ZJXYDQTS");
            Assert.Equal(new[] { "XYU1" }, Column(Find<DataGridEx>(form, "Grid1"), "zjxyb_xybh"));
            // A unit user is refused termination and the status stays "04".
            Find<Button>(form, "btnPrePrint").PerformClick();
            Assert.Equal(new[] { "您不能进行协议终止" }, Messages);
            Assert.Equal("04", Status("U1"));
        }

        // ------------------------------------------------------------------ 协议利率变更

        [Fact]
        public void RateChangeAppliesToTickedAgreementsAndOpensTheAgreement()
        {
            SignIn(centreUser: true);
            // Only R1 and R2 are listed: R3 has a floating rate, R4 is at "06", R5 is of type 04
            // and R6 belongs to centre 02.
            Agreement("R1", "03");
            Agreement("R2", "03", unit: "0102");
            Agreement("R3", "03", floating: "1");
            Agreement("R4", "03", status: "06");
            Agreement("R5", "04");
            Agreement("R6", "03", centre: "02", unit: "0201");
            Form form = Open("ZJXYLVBG");
            var grid = Find<DataGridEx>(form, "Grid1");
            Assert.Equal(new[] { "XYR1", "XYR2" }, Column(grid, "ZJXYB_XYBH"));

            var all = Find<CheckBox>(form, "chkALL");
            // Raising OnClick on the select-all box ticks every row's Check column.
            Raise(all, "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "True", "True" }, Column(grid, "Check"));
            // unticking a row clears the select-all box and leaves the other row ticked
            Click(grid, 0, 0);
            Assert.False(all.Checked);
            Assert.Equal(new[] { "False", "True" }, Column(grid, "Check"));
            // Only R2 stays ticked, so only its rate changes: target 2.5 stores 0.025 while R1
            // keeps 0.012.
            Find<TextBoxEx>(form, "txtMBZ").Text = "2.5";
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(new[] { "变更成功！" }, Messages);
            Assert.Equal(new[] { 0.012, 0.025 }, new[] { Rate("R1"), Rate("R2") });
            // The grid shows rates as percentages, 0.025 as "2.5", refreshed after the change.
            Assert.Equal(new[] { "1.2", "2.5" }, Column(grid, "zjxybNLV"));

            // btnLC opens the current row, R1, in the internal agreement bill.
            Find<Button>(form, "btnLC").PerformClick();
            Assert.Equal("R1", Shown(Application.OpenForms.OfType<ZJNBXYSQAuditBill>().Single())["zjxyb_nm"]);
        }

        [Fact]
        public void RateListFollowsTheTickedFilters()
        {
            SignIn(centreUser: true);
            Accounts();
            // F1 is on unit 0101 and drops out under the unit filter; F3 expires 400 days ahead,
            // past the 100-day date.
            Agreement("F1", "04");
            Agreement("F2", "04", unit: "0102", due: 40);
            Agreement("F3", "04", unit: "0102", due: 400);
            Form form = Open("ZJXYLVBG");
            // With RadioValue "0" the list covers these type 04 agreements.
            Find<RadioButtonList>(form, "rbXYLX").RadioValue = "0";
            Find<CheckBox>(form, "chkDW").Checked = true;
            HelpPicks.Enqueue("0102");
            Find<TextHelp>(form, "txtDW").ShowHelp();
            Find<CheckBox>(form, "chkZZRQ").Checked = true;
            Find<ComboBox>(form, "drpFH1").SelectedValue = "<=";
            Find<TextBoxEx>(form, "txtjzrq").Text = DateTime.Today.AddDays(100).ToString("yyyy.MM.dd");
            // The list is read after btnFresh, once type, unit, date operator and date are all
            // set.
            Find<Button>(form, "btnFresh").PerformClick();
            Assert.Equal(new[] { "XYF2" }, Column(Find<DataGridEx>(form, "Grid1"), "ZJXYB_XYBH"));
        }

        [Theory]
        [InlineData(true, "2.5", 0.025)]   // target: the new rate
        [InlineData(false, "-0.5", 0.007)] // change: added to the old 1.2%
        public void TargetSetsTheRateAndChangeAddsToIt(bool target, string value, double expected)
        {
            SignIn(centreUser: true);
            Agreement("V1", "03");
            Agreement("V2", "03");
            Form form = Open("ZJXYLVBG");
            // rb1 takes a target rate and rb2 a change, both entered as percentages.
            Find<RadioButton>(form, target ? "rb1" : "rb2").Checked = true;
            Find<CheckBox>(form, "chkALL").Checked = true;
            Find<TextBoxEx>(form, target ? "txtMBZ" : "txtBDZ").Text = value;
            Find<Button>(form, "btnOK").PerformClick();
            // Target 2.5 gives 0.025; change -0.5 is added to 1.2% to give 0.7%, stored as 0.007,
            // on both ticked agreements.
            Assert.Equal(new[] { expected, expected }, new[] { Rate("V1"), Rate("V2") });
        }

        [Fact]
        public void RateChangeNeedsAValueAndATickedAgreement()
        {
            SignIn(centreUser: true);
            Agreement("E1", "03");
            Form form = Open("ZJXYLVBG");
            var ok = Find<Button>(form, "btnOK");
            // The first press with no target warns, and "0" gets the same warning since the target
            // must be above zero.
            ok.PerformClick();
            Find<TextBoxEx>(form, "txtMBZ").Text = "0";
            ok.PerformClick();
            // In change mode an empty value asks for a non-zero change; 0.5 passes but no
            // agreement is ticked, so the last warning appears and the rate stays 0.012.
            Find<RadioButton>(form, "rb2").Checked = true;
            ok.PerformClick();
            Find<TextBoxEx>(form, "txtBDZ").Text = "0.5";
            ok.PerformClick();
            Assert.Equal(new[] { "请输入大于零目标值!", "请输入大于零目标值!", "请输入不等于零变动值!", "请选择要变更固定利率的协议!" }, Messages);
            Assert.Equal(0.012, Rate("E1"));
        }

        [Fact]
        public void RateChangeIsForCentreUsersOnly()
        {
            SignIn(centreUser: false);
            Form form = Zalsatix.Host.Program.Open("ZJXYLVBG", new string[0]);
            // Show can throw ObjectDisposedException when the form disposes itself while loading;
            // the catch lets the message and the disposal still be asserted.
            try { form.Show(); } catch (ObjectDisposedException) { }
            Pump();
            Assert.Equal(new[] { "非资金中心人员不能操作该功能!" }, Messages);
            Assert.True(form.IsDisposed);
        }

        // ------------------------------------------------------------------ 协议申请联查

        [Fact]
        public void LinkedViewShowsOneAgreementWithItsLinkedAccounts()
        {
            SignIn(centreUser: true);
            Accounts();
            Agreement("L1", "06");
            Agreement("L2", "03");
            Sql("insert into ZJXYZH (ZJXYZH_XYNM, ZJXYZH_ZHNM) values ('L1', 'A1'), ('L1', 'A2')");
            // The arguments are "1" and the agreement key; only L1 is loaded although L2 also
            // exists.
            Form form = Open("ZJXYSQLinkBill", "1", "L1");
            Assert.Equal("XYL1", Find<TextBoxEx>(form, "txtXYBH").Text);
            // The amount 50000 is shown with a thousands separator and two decimals.
            Assert.Equal("50,000.00", Find<TextBoxEx>(form, "txtJE").Text);
            Assert.Equal(new[] { "1001", "1002" }, Column(Find<DataGridEx>(form, "grid2"), "zjzh_zhbh"));
        }

        [Theory]
        [InlineData("05", "txtTZBL", "0.3")]
        [InlineData("07", "txtSHJE", "5,000.00")]
        public void LinkedViewBindsTheFieldsOfItsType(string type, string box, string expected)
        {
            SignIn(centreUser: true);
            Agreement("K1", type);
            // Ratio, mode and SHJE are all set so each case checks that its type binds its own
            // box: type 05 the ratio and mode, type 07 the amount.
            Sql("update ZJXYB set ZJXYB_TZBL = 0.3, ZJXYB_TZFS = '2', ZJXYB_SHJE = 5000 where zjxyb_nm = 'K1'");
            Form form = Open("ZJXYSQLinkBill", "1", "K1");
            Assert.Equal(expected, Find<TextBoxEx>(form, box).Text);
            if (type == "05") Assert.Equal("2", Find<ComboBox>(form, "comBoxTZFS").SelectedValue);
        }
    }
}
