/*
 * Exercises the termination panel ZJXYZZ_Index and the TopListBottomCard bills it opens for
 * agreement types 03 to 07. Start signs in as a centre user and seeds two banks, a currency and
 * accounts A1 to A3. Agreement inserts rows with a status, unit, type and signing date. OpenBill
 * fills the panel through a queued help pick and presses OK. The bill's list is read by reflection
 * from its private ds field. Terminate presses btnSH, and Status reads back the stored status and
 * end date, so each test can compare the database with the reloaded list.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Tests
{
    /// <summary>协议终止: the entry panel ZJXYZZ_Index and the five termination bills it opens.</summary>
    public class TerminationTests : Harness
    {
        /// <summary>
        /// Computed once for the class in yyyyMMdd form, because a terminated agreement's end date
        /// is compared with it.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyyMMdd");

        /// <summary>
        /// Reads the text of any named control, whatever its type, for boxes that are not all of
        /// one class.
        /// </summary>
        private static string Box(System.Windows.Forms.Control form, string name)
        {
            return Find<System.Windows.Forms.Control>(form, name).Text;
        }

        /// <summary>Signs in as a centre user; accounts A1 (bank B1), A2 (bank B2), A3.</summary>
        private void Start()
        {
            SignIn(centreUser: true);
            Sql("insert into BANKS (BankID, FULLNAME) values ('B1', '工商银行'), ('B2', '建设银行')");
            Sql("insert into LSWBZD (lswbzd_bzbh, LSWBZD_BZMC) values ('RMB', '人民币')");
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, zjzh_bankID) values " +
                "('A1', '1001', '结算户一', 'RMB', 'B1'), ('A2', '1002', '结算户二', 'RMB', 'B2'), ('A3', '1003', '结算户三', 'RMB', 'B1')");
        }

        /// <summary>An agreement XY&lt;nm&gt; of centre 01 signed on the given day; its upward limit is the
        /// amount and its downward limit half of it.</summary>
        private static void Agreement(string nm, string type, string signed, string status = "04", string unit = "0101",
            string account = "A1", double amount = 1000, string end = "20301231")
        {
            // One signed date fills the signing, start, application and audit dates. ZJXYB_SHJE
            // takes the amount and ZJXYB_XHJE half of it, so 1234.5 gives 617.25. Every row has
            // counterpart account A3, rate 0.0135 and ZJXYB_TZFS 1.
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_JGBH, ZJXYB_DWBH, ZJXYB_XYZH, ZJXYB_DFZH," +
                " ZJXYB_JE, ZJXYB_SHJE, ZJXYB_XHJE, ZJXYB_LL, ZJXYB_TZFS, ZJXYB_QDRQ, ZJXYB_QSRQ, ZJXYB_JZRQ, ZJXYB_SQRQ, ZJXYB_SQR, zjxyb_shr, zjxyb_shrq)" +
                " values (@p0, @p1, @p2, @p3, '01', @p4, @p5, 'A3', @p6, @p6, @p7, 0.0135, '1', @p8, @p8, @p9, @p8, '李四', '王五', @p8)",
                nm, "XY" + nm, type, status, unit, account, amount, amount / 2, signed, end);
        }

        /// <summary>Opens 协议终止 as the host does, picks unit 0101 from the help, the type and the
        /// signing dates, presses OK and gives back the bill it opened.</summary>
        private TopListBottomCard OpenBill(string type, string from = "", string to = "")
        {
            // The unit is picked first, then the type is set through SelectedValue. from and to go
            // into the signing-date boxes as given, empty by default.
            return OpenFromPanel<TopListBottomCard>("ZJXYZZ_Index", window =>
            {
                HelpPicks.Enqueue("0101");
                Find<TextHelp>(window, "txtDW").ShowHelp();
                Find<ComboBox>(window, "cbxCKLX").SelectedValue = type;
                Find<TextBoxEx>(window, "txtQDRQ1").Text = from;
                Find<TextBoxEx>(window, "txtQDRQ2").Text = to;
            });
        }

        private static DataTable List(TopListBottomCard bill)
        {
            // Reflection reads the bill's private DataSet field named ds; its first table is the
            // list the bill shows.
            var ds = (DataSet)typeof(TopListBottomCard).GetField("ds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bill);
            return ds.Tables[0];
        }

        private static string[] Keys(TopListBottomCard bill)
        {
            return List(bill).Rows.Cast<DataRow>().Select(r => r["zjxyb_nm"].ToString()).ToArray();
        }

        private static void Select(TopListBottomCard bill, int row)
        {
            // Moving the currency manager's position on the list table changes the current
            // agreement. The pump lets the card and its dependent boxes follow.
            bill.BindingContext[List(bill)].Position = row;
            Pump();
        }

        /// <summary>Presses 终止 on the selected agreement.</summary>
        private static void Terminate(TopListBottomCard bill)
        {
            Find<Button>(bill, "btnSH").PerformClick();
            Pump();
        }

        private static string[] Status(string nm)
        {
            DataRow row = Rows("select zjxyb_xyzt, ZJXYB_JZRQ from ZJXYB where zjxyb_nm = @p0", nm).Rows[0];
            return new[] { row[0].ToString(), row[1].ToString() };
        }

        /// <summary>保存 (Alt+S) on the first listed agreement leaves its end date as it was.</summary>
        private static void AssertSaveKeepsEndDate(TopListBottomCard bill)
        {
            // Saving must leave N1 at status 04 with end date 20301231, the defaults set by
            // Agreement.
            Click(bill, "btn_Save");
            Assert.Equal(new[] { "04", "20301231" }, Status("N1"));
        }

        /// <summary>终止 on the first listed agreement: ended in the database, and the list reloaded without it.</summary>
        private void AssertTerminatesFirst(TopListBottomCard bill, params string[] rest)
        {
            // Assumes N1 is first and selected. rest lists the keys expected after the reload, and
            // the card must show the first of them, so rest needs at least one key.
            Terminate(bill);
            Assert.Equal("协议终止成功！", Messages.Last());
            Assert.Equal(new[] { "06", Today }, Status("N1"));
            Assert.Equal(rest, Keys(bill));
            Assert.Equal("XY" + rest[0], Box(bill, "txtXYBH"));
        }

        [Fact]
        public void InternalAgreementListsAuditedOnesOfUnitTypeAndDatesAndTerminates()
        {
            Start();
            // Only N1 and N2 qualify: P3 has status 03, B4 type 04 and U5 unit 0102, and D6 was
            // signed in 2023, outside the date range.
            Agreement("N1", "03", "20240110");
            Agreement("N2", "03", "20240320");
            Agreement("P3", "03", "20240110", status: "03");
            Agreement("B4", "04", "20240110");
            Agreement("U5", "03", "20240110", unit: "0102");
            Agreement("D6", "03", "20230110");
            TopListBottomCard bill = OpenBill("03", "2024.01.01", "2024.12.31");
            Assert.Equal("内部协定协议终止", bill.Text);
            Assert.Equal(new[] { "N1", "N2" }, Keys(bill));
            Assert.Equal("XYN1", Box(bill, "txtXYBH"));
            Assert.Equal("第一分公司", Box(bill, "txtDW"));
            Assert.Equal("壹仟元整", Box(bill, "txtJeUpper"));
            AssertTerminatesFirst(bill, "N2");
            // P3 was never listed, and it keeps its status 03.
            Assert.Equal("03", Status("P3")[0]);
        }

        [Fact]
        public void BankAgreementShowsTheBankOfTheSelectedAgreementAndTerminates()
        {
            Start();
            Agreement("N1", "04", "20240110");
            Agreement("N2", "04", "20240320", account: "A2");
            Agreement("N3", "04", "20240420", account: "A3");
            TopListBottomCard bill = OpenBill("04");
            Assert.Equal("银行协定协议终止", bill.Text);
            // The bank box follows the selected agreement's account: A1 and A3 belong to B1, and
            // A2 to B2.
            Assert.Equal("工商银行", Box(bill, "txtBank"));
            AssertTerminatesFirst(bill, "N2", "N3");
            Assert.Equal("建设银行", Box(bill, "txtBank"));
            Select(bill, 1);
            Assert.Equal("工商银行", Box(bill, "txtBank"));
        }

        [Fact]
        public void OverdraftAgreementTerminatesAndReloads()
        {
            Start();
            Agreement("N1", "05", "20240110");
            Agreement("N2", "05", "20240320");
            TopListBottomCard bill = OpenBill("05");
            Assert.Equal("透支协议终止", bill.Text);
            AssertSaveKeepsEndDate(bill);
            AssertTerminatesFirst(bill, "N2");
            // After the reload, the card shows N2's adjustment method 1, which Agreement gives
            // every row.
            Assert.Equal("1", Find<ComboBox>(bill, "comBoxTZFS").SelectedValue);
        }

        [Fact]
        public void AccountLimitAgreementShowsItsLinkedAccountsAndTerminates()
        {
            Start();
            Agreement("N1", "06", "20240110");
            Agreement("N2", "06", "20240320");
            Agreement("N3", "06", "20240420");
            // Links accounts to agreements: N1 to A1 and A2, N2 to A3, N3 to A2. grid2 shows the
            // links of the selected agreement by account number and name.
            Sql("insert into ZJXYZH (ZJXYZH_XYNM, ZJXYZH_ZHNM) values ('N1', 'A1'), ('N1', 'A2'), ('N2', 'A3'), ('N3', 'A2')");
            TopListBottomCard bill = OpenBill("06");
            Func<string[]> linked = () => ((DataTable)Find<DataGridEx>(bill, "grid2").DataSource).Rows.Cast<DataRow>()
                .Select(r => r["zjzh_zhbh"] + " " + r["ZJZH_MC"]).ToArray();
            Assert.Equal("账户限额协议终止", bill.Text);
            Assert.Equal(new[] { "1001 结算户一", "1002 结算户二" }, linked());
            AssertSaveKeepsEndDate(bill);
            AssertTerminatesFirst(bill, "N2", "N3");
            Assert.Equal(new[] { "1003 结算户三" }, linked());
            Select(bill, 1);
            Assert.Equal(new[] { "1002 结算户二" }, linked());
            // after the last one, no linked account is left under the empty card
            Terminate(bill);
            Terminate(bill);
            Assert.Empty(Keys(bill));
            Assert.Empty(linked());
        }

        [Fact]
        public void AccountTransferAgreementShowsBothLimitsInCapitalsAndTerminates()
        {
            Start();
            Agreement("N1", "07", "20240110", amount: 1234.5);
            Agreement("N2", "07", "20240320", amount: 300);
            Agreement("N3", "07", "20240420", amount: 20000);
            TopListBottomCard bill = OpenBill("07");
            Assert.Equal("账户划拨协议终止", bill.Text);
            // The upward limit of 1234.5 and its half, 617.25, which goes to txtXBJeUpper.
            Assert.Equal("壹仟贰佰叁拾肆元伍角整", Box(bill, "txtJeUpper"));
            Assert.Equal("陆佰壹拾柒元贰角伍分", Box(bill, "txtXBJeUpper"));
            AssertSaveKeepsEndDate(bill);
            AssertTerminatesFirst(bill, "N2", "N3");
            Assert.Equal("叁佰元整", Box(bill, "txtJeUpper"));
            Select(bill, 1);
            // N3's limit of 20000 and its half, 10000.
            Assert.Equal("贰万元整", Box(bill, "txtJeUpper"));
            Assert.Equal("壹万元整", Box(bill, "txtXBJeUpper"));
        }

        [Fact]
        public void TerminationIsRefusedOnceTheAgreementIsNoLongerAuditedAndTheLastOneLeavesAnEmptyList()
        {
            Start();
            Agreement("N1", "03", "20240110");
            TopListBottomCard bill = OpenBill("03");
            // The status is changed behind the open bill. The refusal that follows shows the check
            // reads the stored status, not the listed row.
            Sql("update ZJXYB set zjxyb_xyzt = '03'");
            Terminate(bill);
            Assert.Equal("终止失败！只有已审核的协议才能终止（状态03）！", Messages.Last());
            Assert.Equal(new[] { "03", "20301231" }, Status("N1"));

            // With status 04 restored, the same listed row can be ended. Being the only one, it
            // leaves the list empty.
            Sql("update ZJXYB set zjxyb_xyzt = '04'");
            Terminate(bill);
            Assert.Equal("协议终止成功！", Messages.Last());
            Assert.Empty(Keys(bill));
        }

        [Theory]
        [InlineData("03"), InlineData("04"), InlineData("05"), InlineData("06"), InlineData("07")]
        public void AnyListedAgreementCanBeTerminatedInOneOpening(string type)
        {
            Start();
            Agreement("N1", type, "20240110");
            Agreement("N2", type, "20240220");
            Agreement("N3", type, "20240320");
            // N1 gets a ZJXYB_TZBL of 20 and is never selected, and it stays listed after the
            // other two are ended.
            Sql("update ZJXYB set ZJXYB_TZBL = 20 where zjxyb_nm = 'N1'");
            TopListBottomCard bill = OpenBill(type);
            // Position 1 is selected both times: first it ends N2, then N3, which moves up to that
            // position after the reload.
            Select(bill, 1);
            Terminate(bill);
            Assert.Equal(new[] { "N1", "N3" }, Keys(bill));
            Select(bill, 1);
            Terminate(bill);
            Assert.Equal(new[] { "N1" }, Keys(bill));
            // Both terminated rows hold status 06, joined in the order the query returns them.
            Assert.Equal("06,06", string.Join(",", Rows("select zjxyb_xyzt from ZJXYB where zjxyb_nm in ('N2', 'N3')").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void OverdraftDateCheckRefusesAStartBeforeTheSigningDate()
        {
            Start();
            // N1 has an empty end date, and the start box txtCRRQ is editable.
            Agreement("N1", "05", "20240110", end: "");
            TopListBottomCard bill = OpenBill("05");
            var start = Find<TextBoxEx>(bill, "txtCRRQ");
            Assert.False(start.ReadOnly);
            start.Focus();
            // 2024.03.01 comes after the signing date 20240110 and raises nothing. 2024.01.05
            // comes before it and raises the only message, so First is enough.
            start.Text = "2024.03.01";
            Find<TextBoxEx>(bill, "txtQDRQ").Focus();
            Pump();
            Assert.Empty(Messages);
            start.Focus();
            start.Text = "2024.01.05";
            Find<TextBoxEx>(bill, "txtQDRQ").Focus();
            Pump();
            Assert.Equal("存入日期不能小于签订日期！请检查！", Messages.First());
        }

        [Fact]
        public void PanelNeedsAUnit()
        {
            SignIn(centreUser: true);
            // The panel is opened by hand instead of through OpenFromPanel, because OK must not
            // open a bill here.
            Form window = Zalsatix.Host.Program.Open("ZJXYZZ_Index", new string[0]);
            window.Show();
            Pump();
            Find<Button>(window, "btnOk").PerformClick();
            Assert.Equal("必须选择单位！", Messages.Last());
            Assert.Empty(Application.OpenForms.OfType<TopListBottomCard>());
        }

        [Fact]
        public void PanelTurnsAwayAUnitUser()
        {
            // A unit user is refused as the panel opens: a message is shown and the panel disposes
            // itself.
            SignIn(centreUser: false);
            Form window = Zalsatix.Host.Program.Open("ZJXYZZ_Index", new string[0]);
            window.Show();
            Pump();
            Assert.Equal("非资金中心人员不能操作该功能!", Messages.Last());
            Assert.True(window.IsDisposed);
        }
    }
}
