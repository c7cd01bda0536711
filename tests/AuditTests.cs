/*
 * UI tests that drive the agreement audit panel and the bills it opens for types 03 to 07,
 * checking both what the forms show and what ends up in the ZJXYB table. Each test signs in
 * through SignInAuditor, seeds rows with Agreement and related Sql inserts, then opens a bill with
 * OpenBill, which fills the panel and presses OK. Interaction goes through Click, Select and the
 * help queue: HelpPicks is filled before ShowHelp and HelpLists is read after it. Results are read
 * back with Stored, Grid and Count, and each UI step is followed by Pump so handlers finish before
 * anything is asserted.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Tests
{
    /// <summary>The audit panel (协议审核) and the five audit bills it opens.</summary>
    public class AuditTests : Harness
    {
        // a centre user holding the given agreement rights, both when none are given (XGBC modify/save/reject, SHQXSH audit/cancel)
        private void SignInAuditor(params string[] rights)
        {
            // Both rights are defined in ZJSJQX under LXBH '4' on every call; only the DATARIGHT
            // grants below vary, which is what lets a test narrow the buttons by passing a single
            // right.
            SignIn(centreUser: true);
            Sql("insert into ZJSJQX (ZJSJQX_QXBH, ZJSJQX_LXBH) values ('XGBC', '4'), ('SHQXSH', '4')");
            // An empty rights array falls back to granting both, so SignInAuditor() and
            // SignInAuditor("XGBC", "SHQXSH") give the same rights.
            foreach (string right in rights.Length > 0 ? rights : new[] { "XGBC", "SHQXSH" })
                Sql("insert into DATARIGHT values ('张三', 'ZJXYGLBTQX', @p0)", right);
            Sql("insert into LSWBZD values ('RMB', '人民币')");
            // A1 and A2 are the agreement and counterpart accounts that every Agreement row points
            // at, both in RMB so the currency name resolves through LSWBZD.
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh) values ('A1', '1001', '存款户', 'RMB'), ('A2', '1002', '结算户', 'RMB')");
        }

        private static void Agreement(string nm, string type, string status, string unit = "0101", string signed = "20240105", double down = 300)
        {
            // Parameters bind by position, @p0 to @p7: the signing date is @p6 and fills both QDRQ
            // and QSRQ, and the centre @p4 is the first two characters of the unit, so unit "0102"
            // gives centre "01". Amount 1000, SHJE 500 and rate 0.0125 are fixed, while XHJE takes
            // the down argument.
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_JGBH, ZJXYB_DWBH, ZJXYB_XYZH, ZJXYB_DFZH, ZJXYB_JE, ZJXYB_SHJE," +
                " ZJXYB_XHJE, ZJXYB_LL, ZJXYB_QDRQ, ZJXYB_QSRQ, ZJXYB_JZRQ, ZJXYB_SQR, ZJXYB_SQRQ) values" +
                " (@p0, @p1, @p2, @p3, @p4, @p5, 'A1', 'A2', 1000, 500, @p7, 0.0125, @p6, @p6, '20250105', '李四', '20240102')",
                nm, "XY-" + nm, type, status, unit.Substring(0, 2), unit, signed, down);
        }

        private static DataGridEx Grid(TopListBottomCard bill)
        {
            // grid1 is a non-public field of TopListBottomCard, so it is reached by reflection;
            // the call throws if the field cannot be found.
            return (DataGridEx)typeof(TopListBottomCard).GetField("grid1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bill);
        }

        private static int Count(DataGrid grid)
        {
            // Assumes the grid is bound directly to a DataTable; any other kind of source makes
            // the cast throw.
            return ((DataTable)grid.DataSource).Rows.Count;
        }

        private static void Select(TopListBottomCard bill, int row)
        {
            // Moving the currency manager's Position changes the bill's current row, as a user's
            // click on the list would; Pump then lets the bill refill its card from the new row.
            bill.BindingContext[Grid(bill).DataSource].Position = row;
            Pump();
        }

        private static void Click(System.Windows.Forms.Control form, string text)
        {
            // Single fails the test when no button, or more than one, carries that text anywhere
            // in the form's tree.
            Button button = All(form).OfType<Button>().Single(b => b.Text == text);
            // Checked first because PerformClick on a disabled button does nothing, which would
            // otherwise surface later as a confusing wrong-value assertion.
            Assert.True(button.Enabled, text + " is disabled");
            button.PerformClick();
            Pump();
        }

        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            // Depth-first walk that yields each control before its own children, so controls
            // nested in panels at any depth are found.
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in All(c)) yield return child;
            }
        }

        private static DataRow Stored(string nm)
        {
            // Column positions are fixed for callers: 0 status, 1 auditor, 2 audit date, 3 BZ, 4
            // JZRQ, 5 rate, 6 XM01, 7 XM02. printf('%g') turns the rate into text without trailing
            // zeros, so 0.025 reads "0.025" and 0 reads "0". Rows[0] throws when the key has no
            // row.
            return Rows("select zjxyb_xyzt, zjxyb_shr, zjxyb_shrq, ZJXYB_BZ, ZJXYB_JZRQ, printf('%g', ZJXYB_LL) LL, ZJXYB_XM01, ZJXYB_XM02 from ZJXYB where zjxyb_nm = @p0", nm).Rows[0];
        }

        private static string Today
        {
            // Dots are stripped so the value compares with dates as they are stored, as digits
            // with no separators.
            get { return PubFunctionClient.Current.GetCurrentDate().Replace(".", ""); }
        }

        // the panel as the host opens it: the unit from its help, then type, status and dates, then OK
        private TopListBottomCard OpenBill(string type, string status = "03", string from = "", string to = "")
        {
            return OpenFromPanel<TopListBottomCard>("ZJXYSQAudit_Index", window =>
            {
                // Queued before ShowHelp so the help takes "0101" as the user's pick.
                HelpPicks.Enqueue("0101");
                Find<TextHelp>(window, "txtDW").ShowHelp();
                Find<ComboBox>(window, "cbxCKLX").SelectedValue = type;
                Find<ComboBox>(window, "cbxCDZT").SelectedValue = status;
                Find<TextBoxEx>(window, "txtQDRQ1").Text = from;
                Find<TextBoxEx>(window, "txtQDRQ2").Text = to;
            });
        }

        [Fact]
        public void PanelTurnsAwayAUserOutsideTheCentre()
        {
            SignIn(centreUser: false);
            // Opened straight through the host rather than OpenBill, since the panel is expected
            // to refuse before any field can be filled.
            Form window = Zalsatix.Host.Program.Open("ZJXYSQAudit_Index", new string[0]);
            window.Show();
            Pump();
            Assert.Equal("非资金中心人员不能操作该功能!", Messages.Single());
            // After showing the refusal the panel disposes itself, so the window cannot be used
            // afterwards.
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void PanelOffersTheCentresUnitsAndRequiresOne()
        {
            SignInAuditor();
            Form window = Zalsatix.Host.Program.Open("ZJXYSQAudit_Index", new string[0]);
            window.Show();
            Pump();
            // Pressing OK with no unit picked must only warn; Messages.Last() shows which warning
            // came out.
            Find<Button>(window, "btnOk").PerformClick();
            Assert.Equal("必须选择单位！", Messages.Last());
            HelpPicks.Enqueue("0102");
            Find<TextHelp>(window, "txtDW").ShowHelp();
            // The help offers exactly the centre's two units in this order, and picking 0102 fills
            // the unit name box.
            Assert.Equal(new[] { "0101", "0102" }, HelpLists.Last());
            Assert.Equal("第二分公司", Find<TextBoxEx>(window, "txtDWMC").Text);
        }

        [Fact]
        public void Internal03ModifySavesDatesRateAndRemarkThenAudits()
        {
            SignInAuditor();
            // the daily-clearing check is on, and no daily balance is recorded: no date to ask about
            Sql("insert into LSGSCS values ('ZJ', '01', 'ZJ_CLRQYQWRQBTTSF', '1')");
            // Inserted at status "02"; after the save below the stored status reads "03".
            Agreement("n1", "03", "02");
            TopListBottomCard bill = OpenBill("03");
            Assert.Equal("内部协定协议审核", bill.Text);
            Click(bill, "修改(&M)");
            Assert.False(Find<TextBoxEx>(bill, "txtZY").ReadOnly);
            Find<TextBoxEx>(bill, "txtZY").Text = "续签";
            Find<TextBoxEx>(bill, "txtDQRQ").Text = "2025.06.30";
            // "2..5" fails the numeric check, so the first save is rejected with a warning.
            Find<TextBoxEx>(bill, "txtNLV").Text = "2..5";
            Click(bill, "保存(&S)");
            Assert.Equal("固定利率必须为数字！", Messages.Last());
            Find<TextBoxEx>(bill, "txtNLV").Text = "2.5";
            Click(bill, "保存(&S)");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow row = Stored("n1");
            // The rate entered as a percentage is stored divided by 100, so "2.5" becomes 0.025;
            // the dotted expiry date is stored as digits only and the remark goes to ZJXYB_BZ.
            Assert.Equal(new object[] { "03", "续签", "20250630", "0.025" }, new[] { row[0], row[3], row[4], row[5] });

            Click(bill, "审核(&A)");
            Assert.Equal("审核成功！", Messages.Last());
            row = Stored("n1");
            // Audit sets status "04" and records the signed-in user and today's date as auditor
            // and audit date.
            Assert.Equal(new object[] { "04", "张三", Today }, new[] { row[0], row[1], row[2] });
            // After the audit the audit button is off for the same row.
            Assert.False(Find<Button>(bill, "btnSH").Enabled);
            Assert.DoesNotContain(Messages, m => m.StartsWith("申请日期大于日清日期"));
        }

        [Fact]
        public void Bank04TakesAFloatingRateFromTheRatesInForce()
        {
            SignInAuditor();
            // L2 carries a value in its fourth column while L1 has null there, and the help below
            // offers only L1.
            Sql("insert into ZJLVDC values ('L1', '活期浮动', 0.0035, null), ('L2', '已停用', 0.01, '20200101')");
            Sql("insert into BANKS values ('B1', '工商银行'), ('B2', '建设银行')");
            // Each account gets its own bank, so the bank box reveals which account the current
            // row's agreement uses.
            Sql("update ZJZH set zjzh_bankID = case ZJZH_ZHNM when 'A1' then 'B1' else 'B2' end");
            Agreement("n1", "04", "03");
            Agreement("n2", "04", "03");
            // n2 now uses A2, whose bank is B2, so selecting row 1 must change the bank shown.
            Sql("update ZJXYB set ZJXYB_XYZH = 'A2' where zjxyb_nm = 'n2'");
            TopListBottomCard bill = OpenBill("04");
            Assert.Equal("银行协定协议审核", bill.Text);
            Assert.Equal("工商银行", Find<TextBoxEx>(bill, "txtBank").Text);
            Select(bill, 1);
            Assert.Equal("建设银行", Find<TextBoxEx>(bill, "txtBank").Text);
            Select(bill, 0);
            Click(bill, "修改(&M)");
            // RadioValue "1" switches the agreement to a floating rate before the rate help is
            // used.
            Find<RadioButtonList>(bill, "rbJXFS").RadioValue = "1";
            HelpPicks.Enqueue("L1");
            Find<TextHelp>(bill, "txtFDLV").ShowHelp();
            Assert.Equal(new[] { "L1" }, HelpLists.Last());
            Click(bill, "保存(&S)");
            DataRow row = Stored("n1");
            // With a floating rate the fixed rate is stored as 0, XM01 holds "1" and XM02 the key
            // of the picked rate.
            Assert.Equal(new object[] { "0", "1", "L1" }, new[] { row[5], row[6], row[7] });
        }

        [Fact]
        public void Overdraft05ListsTheUnitsAgreementsOfTypeStatusAndSigningDates()
        {
            SignInAuditor();
            // Of the six agreements only in1 and in2 match unit 0101, type 05, the "03" filter and
            // the signing range: audited is at "04", otherUnit and otherType differ in unit and
            // type, and late is signed after the range.
            Agreement("in1", "05", "02");
            Agreement("in2", "05", "03", signed: "20240301");
            Agreement("audited", "05", "04");
            Agreement("otherUnit", "05", "03", unit: "0102");
            Agreement("otherType", "04", "03");
            Agreement("late", "05", "03", signed: "20240501");
            TopListBottomCard bill = OpenBill("05", "03", "2024.01.01", "2024.03.31");
            DataGridEx grid = Grid(bill);
            // The "03" filter also lists in1, which is at "02"; both rows show as 待审核.
            Assert.Equal(2, Count(grid));
            // 协议编号 | 协议状态 | 协议账户 | 币种 | 协议金额
            Assert.Equal(new object[] { "XY-in1", "待审核", "存款户", "人民币", "1,000.00" }, Enumerable.Range(0, 5).Select(c => grid[0, c]).ToArray());
            Assert.Equal("待审核", grid[1, 1]);

            Click(bill, "审核(&A)");
            Assert.Equal("04", Stored("in1")[0]);
            // The audited row stays in the grid and its status cell changes in place.
            Assert.Equal("已审核", grid[0, 1]);

            Select(bill, 1);
            Click(bill, "修改(&M)");
            Find<TextBoxEx>(bill, "txtNLV").Text = "2..5";
            Click(bill, "保存(&S)");
            // Type 05 reports the failed rate check in its own wording, differing from the type 03
            // message.
            Assert.Equal("协议利率必须为数字！", Messages.Last());
        }

        [Fact]
        public void Limit06OpensFromThePanelWithItsLinkedAccountsAndAudits()
        {
            SignInAuditor();
            Agreement("n1", "06", "03");
            // ZJXYZH links both accounts to n1; the second grid shows their account numbers, not
            // their internal keys.
            Sql("insert into ZJXYZH values ('n1', 'A1'), ('n1', 'A2')");
            TopListBottomCard bill = OpenBill("06");
            Assert.Equal(1, Count(Grid(bill)));
            DataGridEx accounts = Find<DataGridEx>(bill, "grid2");
            Assert.Equal(new object[] { "1001", "1002" }, new[] { accounts[0, 0], accounts[1, 0] });
            Click(bill, "审核(&A)");
            Assert.Equal("04", Stored("n1")[0]);
        }

        [Fact]
        public void Transfer07PrintsToAFileAndPreviewsInAWindow()
        {
            SignInAuditor();
            // A fresh key makes the file pattern below match only this run's print, so Single
            // cannot pick up a file left by another run.
            string nm = Guid.NewGuid().ToString("N");
            Agreement(nm, "07", "03");
            TopListBottomCard bill = OpenBill("07");
            Click(bill, "打印(&P)");
            // Printing writes a text file to the temp folder whose name carries the agreement key.
            string file = Directory.GetFiles(Path.GetTempPath(), "ZJDepositBL_" + nm + "_*.txt").Single();
            string text = File.ReadAllText(file);
            // Deleted before the asserts so a failing assert does not leave the file behind.
            File.Delete(file);
            Assert.Contains("ZJXYB_XYBH: XY-" + nm, text);
            Click(bill, "打印预览(&V)");
            // Preview opens a separate form whose single TextBox holds the same "field: value"
            // lines.
            Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Text == "打印预览 - ZJDepositBL");
            Assert.Contains("ZJXYB_LXBH: 07", preview.Controls.OfType<TextBox>().Single().Text);
        }

        [Theory]
        [InlineData("04"), InlineData("05")]
        public void StatusMovesFromSubmittedToAuditedBackToPendingAndBackToTheApplicant(string type)
        {
            SignInAuditor();
            Agreement("n1", type, "02");
            Agreement("n2", type, "03");
            TopListBottomCard bill = OpenBill(type);
            // The bill opens on row 0, n1, which starts at "02".
            Click(bill, "审核(&A)");
            Assert.Equal("04", Stored("n1")[0]);
            Click(bill, "取消审核(&C)");
            // Cancelling the audit returns the status to "03" and clears auditor and audit date;
            // DBNull is mapped to "" so null and empty both pass.
            Assert.Equal(new object[] { "03", "", "" }, Stored("n1").ItemArray.Take(3).Select(v => v is DBNull ? "" : v).ToArray());
            Click(bill, "退回(&R)");
            // Rejecting sends the agreement back to "01", outside the "03" filter, so the list
            // drops to the other agreement.
            Assert.Equal("01", Stored("n1")[0]);
            Assert.Equal(1, Count(Grid(bill)));
        }

        [Fact]
        public void ASubmittedAgreementIsAuditedAfterAnother()
        {
            SignInAuditor();
            Agreement("n1", "03", "03");
            Agreement("n2", "03", "02");
            TopListBottomCard bill = OpenBill("03");
            // Audits the first row, n1, which is at "03".
            Click(bill, "审核(&A)");
            Select(bill, 1);
            // The second row, inserted at "02", still shows as pending after the first row's audit
            // and can then be audited.
            Assert.Equal("待审核", Grid(bill)[1, 1]);
            Click(bill, "审核(&A)");
            Assert.Equal("04", Stored("n2")[0]);
        }

        [Fact]
        public void TransferAuditWritesTheSelectedRowsDownwardLimitInCapitalsAndOpensOnAZeroOne()
        {
            SignInAuditor();
            // down 0 on the first row checks that a zero limit still renders as a capital-numeral
            // amount when the bill opens.
            Agreement("n1", "07", "03", down: 0);
            Agreement("n2", "07", "03", down: 300);
            TopListBottomCard bill = OpenBill("07");
            // The capital text follows XHJE of the current row: 0 gives 零元整, 300 gives 叁佰元整.
            Assert.Equal("零元整", Find<TextBoxEx>(bill, "txtXBJeUpper").Text);
            Select(bill, 1);
            Assert.Equal("叁佰元整", Find<TextBoxEx>(bill, "txtXBJeUpper").Text);
        }

        [Fact]
        public void TransferAuditOffersTheSweepAccountsOfTheUnitCentreKindAndTheRowsCurrency()
        {
            SignInAuditor();
            // S2 to S4 each differ from S1 in one respect: S2 in currency, S3 in ZJZH_LXBH, S4 in
            // unit. Only S1 is offered for n1 (RMB) and only S2 for n2 (USD).
            Sql("insert into ZJYWZH values ('013', '1', '1', '10')");
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, zjzh_bzbh, ZJZH_NWBZ, ZJZH_DWBH, ZJZH_JGBH, ZJZH_LXBH) values ('S1', '3001', 'RMB', '0', '0101', '01', '10')," +
                " ('S2', '3002', 'USD', '0', '0101', '01', '10'), ('S3', '3003', 'RMB', '0', '0101', '01', '20'), ('S4', '3004', 'RMB', '0', '0102', '01', '10')");
            Agreement("n1", "07", "03");
            Agreement("n2", "07", "03");
            Sql("update ZJXYB set ZJXYB_BZBH = case zjxyb_nm when 'n1' then 'RMB' else 'USD' end");
            TopListBottomCard bill = OpenBill("07");
            Click(bill, "修改(&M)");
            // The help is opened in modify mode, and each call's offered list is read from
            // HelpLists.Last().
            Find<TextHelp>(bill, "txtSHXBZH").ShowHelp();
            Assert.Equal(new[] { "3001" }, HelpLists.Last());
            Select(bill, 1);
            Click(bill, "修改(&M)");
            Find<TextHelp>(bill, "txtSHXBZH").ShowHelp();
            Assert.Equal(new[] { "3002" }, HelpLists.Last());
        }

        [Fact]
        public void ButtonsFollowTheStatusNarrowedByTheUsersRights()
        {
            // Only XGBC is granted, so modify and reject are on for a "03" row while audit stays
            // off without SHQXSH.
            SignInAuditor("XGBC");
            Agreement("n1", "07", "03");
            string[] buttons = { "btnSH", "btnQXSH", "btnXG", "btnReject" };
            TopListBottomCard bill = OpenBill("07");
            Assert.Equal(new[] { false, false, true, true }, buttons.Select(n => Find<Button>(bill, n).Enabled).ToArray());
            bill.Close();

            // With SHQXSH added and the row at "04", only cancel-audit is enabled; modify and
            // reject are off for an audited row even with XGBC.
            Sql("insert into DATARIGHT values ('张三', 'ZJXYGLBTQX', 'SHQXSH')");
            Sql("update ZJXYB set zjxyb_xyzt = '04'");
            bill = OpenBill("07", "04");
            Assert.Equal(1, Count(Grid(bill)));
            Assert.Equal(new[] { false, true, false, false }, buttons.Select(n => Find<Button>(bill, n).Enabled).ToArray());
        }

        [Fact]
        public void OpenedWithAKeyABillShowsThatOneAgreementReadOnly()
        {
            SignInAuditor();
            Agreement("n1", "05", "04");
            Agreement("n2", "05", "04");
            // as the expiry list and the rate change open it
            var bill = new Zalsatix.Deposit.Control.ZJTZXYSQAuditBill { Where = "n2", LcFlag = "1", ProcessID = "p" };
            bill.Show();
            Pump();
            Assert.Equal(1, Count(Grid(bill)));
            Assert.Equal("XY-n2", Find<TextBoxEx>(bill, "txtXYBH").Text);
            // Opened this way the card is read-only and cancel-audit stays off even for an audited
            // row, while print remains enabled.
            Assert.True(Find<TextBoxEx>(bill, "txtZY").ReadOnly);
            Assert.False(Find<Button>(bill, "btnQXSH").Enabled);
            Assert.True(Find<Button>(bill, "btnPrint").Enabled);
        }
    }
}
