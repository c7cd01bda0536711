/*
 * Exercises the internal agreement application bill ZJNBXYSQBill, opened through the ZJXYSQ_Index
 * panel. It covers saving with validation, editing, submitting into a workflow, deleting, listing,
 * reuse of numbers and the amount written in capitals. Each test signs in as a centre user and
 * calls Accounts, so that the account help has rows to offer. OpenBill then picks unit 0101
 * through a queued help pick and presses OK. Assertions read the recorded message boxes from
 * Messages, form boxes by name, and database rows through Rows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalsatix.Deposit.Control;
using Zalsatix.GS.Public.Biz.Control;

namespace Zalsatix.Deposit.Tests
{
    public class InternalApplicationTests : Harness
    {
        /// <summary>
        /// Seeds one currency and three accounts under centre 01: A1 and A2 of unit 0101, and A3 of
        /// unit 0102. A1 and A3 carry type 10, the ZJYWZH_BH of the business row 013, while A2
        /// carries type 20.
        /// </summary>
        private void Accounts()
        {
            Sql("insert into LSWBZD (LSWBZD_BZBH, LSWBZD_BZMC) values ('RMB', '人民币')");
            Sql("insert into ZJYWZH (zjywzh_ywbh, zjywzh_zhlx, ZJYWZH_KZLX, ZJYWZH_BH) values ('013', '1', '1', '10')");
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, ZJZH_NWBZ, zjzh_state, ZJZH_DWBH, ZJZH_JGBH, ZJZH_LXBH) values " +
                "('A1', '1001', '一分活期户', 'RMB', '0', '3', '0101', '01', '10'), ('A2', '1002', '一分定期户', 'RMB', '0', '3', '0101', '01', '20'), " +
                "('A3', '2001', '二分活期户', 'RMB', '0', '3', '0102', '01', '10')");
        }

        /// <summary>Opens the application entry panel as a centre user, picks unit 0101 and opens the bill of type 03.</summary>
        private ZJNBXYSQBill OpenBill()
        {
            // The fill action runs before OK is pressed, so the queued 0101 is consumed by the
            // unit help that the action opens.
            ZJNBXYSQBill bill = OpenFromPanel<ZJNBXYSQBill>("ZJXYSQ_Index", panel =>
            {
                HelpPicks.Enqueue("0101");
                Find<TextHelp>(panel, "txtDW").ShowHelp();
            });
            Assert.Equal("内部协定协议申请", bill.Text);
            return bill;
        }

        [Fact]
        public void ApplySaveModifySubmitAndDelete()
        {
            SignIn(centreUser: true);
            Accounts();
            // the daily-clearing check is on, and no daily balance is recorded: no date to ask about
            Sql("insert into LSGSCS values ('ZJ', '01', 'ZJ_CLRQYQWRQBTTSF', '1')");
            ZJNBXYSQBill bill = OpenBill();
            // The first number handed out for unit 0101 under centre 01 is 0101010001. It is kept
            // so it can be compared with the saved row later.
            string number = Find<TextBoxEx>(bill, "txtXYBH").Text;
            Assert.Equal("0101010001", number);
            Assert.Equal("张三", Find<TextBoxEx>(bill, "txtSQR").Text);
            Assert.Equal("第一分公司", Find<TextBoxEx>(bill, "txtDW").Text);

            // Saving before an account is chosen is refused with a message box; the single row
            // found after the later save shows this attempt wrote nothing.
            Click(bill, "btn_Save");
            Assert.Equal("协议账户不能为空!", Messages.Last());

            // Of the three seeded accounts, the help lists only 1001. Choosing it fills the
            // account box with its name and the currency box with its currency's name.
            HelpPicks.Enqueue("1001");
            Find<TextHelp>(bill, "txtCCZH").ShowHelp();
            Assert.Equal(new[] { "1001" }, HelpLists.Last());
            Assert.Equal("一分活期户", Find<TextHelp>(bill, "txtCCZH").Text);
            Assert.Equal("人民币", Find<TextBoxEx>(bill, "txtBZ").Text);

            // The focus moves off the amount box so its leave handling runs. A zero amount stays
            // in the box, but saving refuses it.
            TextBoxEx amount = Find<TextBoxEx>(bill, "txtJE");
            amount.Text = "0";
            amount.Focus();
            Find<TextBoxEx>(bill, "txtZY").Focus();
            Pump();
            Click(bill, "btn_Save");
            Assert.Equal("请输入金额！", Messages.Last());
            amount.Text = "12345.6";
            amount.Focus();
            Find<TextBoxEx>(bill, "txtZY").Focus();
            Pump();
            // Leaving the box reformats 12345.6 with a thousands separator and two decimals,
            // giving 12,345.60, and writes the capitals into txtJeUpper.
            Assert.Equal("12,345.60", amount.Text);
            Assert.Equal("壹万贰仟叁佰肆拾伍元陆角整", Find<TextBoxEx>(bill, "txtJeUpper").Text);

            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            // The expected values line up with the column list. They are status 01, type 03, unit
            // 0101, centre 01, the shown number, account A1, currency RMB, amount 12345.6 and the
            // applicant.
            var saved = Rows("select * from ZJXYB").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new object[] { "01", "03", "0101", "01", number, "A1", "RMB", 12345.6, "张三" },
                new[] { "zjxyb_xyzt", "ZJXYB_LXBH", "ZJXYB_DWBH", "ZJXYB_JGBH", "ZJXYB_XYBH", "ZJXYB_XYZH", "ZJXYB_BZBH", "ZJXYB_JE", "ZJXYB_SQR" }.Select(c => saved[c]).ToArray());
            // After the save, the BILLCODE record of number 1 is in state U.
            Assert.Equal("U", Rows("select BILLCODE_STATE from BILLCODE where BILLCODE_NO = 1").Rows[0][0]);

            // btnXG reopens the card for editing. Saving the new amount replaces the stored one,
            // because a single row remains.
            Click(bill, "btnXG");
            amount.Text = "500";
            Click(bill, "btn_Save");
            Assert.Equal(500.0, Rows("select ZJXYB_JE from ZJXYB").Rows.Cast<System.Data.DataRow>().Single()[0]);

            // buttonEx1 submits the agreement: its status becomes 02 and ZJXYB_BZ01 holds the id
            // of the WORKFLOW row.
            Click(bill, "buttonEx1");
            var submitted = Rows("select zjxyb_xyzt, ZJXYB_BZ01 from ZJXYB").Rows[0];
            Assert.Equal("02", submitted[0]);
            Assert.Equal(Rows("select WORKFLOW_ID from WORKFLOW").Rows[0][0].ToString(), submitted[1]);
            Assert.DoesNotContain(Messages, m => m.StartsWith("申请日期大于日清日期"));
            bill.Close();
        }
    
        /// <summary>
        /// Inserts an application row with a fixed account, currency, applicant and date. nm is the
        /// row key and number is the agreement number the list shows.
        /// </summary>
        private void Agreement(string nm, string number, string unit, string centre, string type, string status, double amount = 100)
        {
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_DWBH, ZJXYB_JGBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_XYZH, ZJXYB_BZBH, ZJXYB_JE, ZJXYB_SQR, ZJXYB_SQRQ) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, 'A1', 'RMB', @p6, '李四', '20260101')", nm, number, unit, centre, type, status, amount);
        }

        /// <summary>
        /// Reads the agreement numbers from the DataTable bound to grid1, in the table's row order.
        /// </summary>
        private static string[] Listed(ZJNBXYSQBill bill)
        {
            var table = (System.Data.DataTable)Find<DataGridEx>(bill, "grid1").DataSource;
            return table.Rows.Cast<System.Data.DataRow>().Select(r => r["ZJXYB_XYBH"].ToString()).ToArray();
        }

        [Fact]
        public void ListsOnlyTheUnitsOwnOpenApplicationsOfTheCentreAndTheCardFollowsDeletes()
        {
            SignIn(centreUser: true);
            Accounts();
            // Each row after X01 varies one field: X05 has status 05, X02 status 02, Y04 type 04,
            // Z01 unit 0102 and W01 centre 02. Only X01 and X05 are listed, so statuses 01 and 05
            // of type 03, unit 0101 and centre 01 qualify.
            Agreement("1", "X01", "0101", "01", "03", "01");
            Agreement("2", "X05", "0101", "01", "03", "05", 250);
            Agreement("3", "X02", "0101", "01", "03", "02");
            Agreement("4", "Y04", "0101", "01", "04", "01");
            Agreement("5", "Z01", "0102", "01", "03", "01");
            Agreement("6", "W01", "0101", "02", "03", "01");
            ZJNBXYSQBill bill = OpenBill();
            Assert.Equal(new[] { "X01", "X05" }, Listed(bill));

            // Selecting the second grid row loads X05 into the card, so the capitals box shows its
            // amount of 250.
            Find<DataGridEx>(bill, "grid1").CurrentRowIndex = 1;
            Pump();
            Assert.Equal("贰佰伍拾元整", Find<TextBoxEx>(bill, "txtJeUpper").Text);
            // Deleting X05 removes it from the list and the table, taking six rows down to five.
            // The card moves to X01 with its default amount of 100.
            Click(bill, "btn_Del");
            Assert.Equal("删除成功！", Messages.Last());
            Assert.Equal(new[] { "X01" }, Listed(bill));
            Assert.Equal(5, Rows("select * from ZJXYB").Rows.Count);
            Assert.Equal(new[] { "X01", "壹佰元整" }, new[] { "txtXYBH", "txtJeUpper" }.Select(n => Find<TextBoxEx>(bill, n).Text).ToArray());
            // Deleting the last listed agreement leaves the number and capitals boxes empty.
            Click(bill, "btn_Del");
            Assert.Equal(new[] { "", "" }, new[] { "txtXYBH", "txtJeUpper" }.Select(n => Find<TextBoxEx>(bill, n).Text).ToArray());
        }

        [Fact]
        public void AnUnsavedNumberIsReleasedOnCloseAndHandedOutAgain()
        {
            SignIn(centreUser: true);
            Accounts();
            ZJNBXYSQBill bill = OpenBill();
            // Closing the bill unsaved releases the number, so the next opening is handed
            // 0101010001 again.
            Assert.Equal("0101010001", Find<TextBoxEx>(bill, "txtXYBH").Text);
            bill.Close();
            Pump();

            bill = OpenBill();
            Assert.Equal("0101010001", Find<TextBoxEx>(bill, "txtXYBH").Text);
            HelpPicks.Enqueue("1001");
            Find<TextHelp>(bill, "txtCCZH").ShowHelp();
            // The amount is set without leaving the box, and the save still succeeds with it.
            Find<TextBoxEx>(bill, "txtJE").Text = "10";
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            // After one save, the next new card is given the following number, 0101010002.
            Click(bill, "btn_Add");
            Assert.Equal("0101010002", Find<TextBoxEx>(bill, "txtXYBH").Text);
            // a new card discarded while another is listed gives its number back too
            Click(bill, "btn_Del");
            Click(bill, "btn_Add");
            Assert.Equal("0101010002", Find<TextBoxEx>(bill, "txtXYBH").Text);
        }

        [Fact]
        public void AmountInCapitals()
        {
            SignIn(centreUser: true);
            Accounts();
            ZJNBXYSQBill bill = OpenBill();
            TextBoxEx amount = Find<TextBoxEx>(bill, "txtJE");
            TextBoxEx other = Find<TextBoxEx>(bill, "txtZY");
            // Each case pairs an input with its expected capitals. A null marks input that raises
            // only the invalid-amount message. In 100100 the empty thousands are written as a
            // single 零, and 100010001.01 gets a 零 for each run of zeros, including the empty
            // tenths.
            var cases = new[]
            {
                new[] { "0", "零元整" }, new[] { "8", "捌元整" }, new[] { "0.5", "伍角整" }, new[] { "0.07", "柒分" },
                new[] { "1680.32", "壹仟陆佰捌拾元叁角贰分" }, new[] { "100100", "壹拾万零壹佰元整" },
                new[] { "100010001.01", "壹亿零壹万零壹元零壹分" }, new[] { "abc", null }
            };
            foreach (var c in cases)
            {
                // The focus enters the box before the text is set and leaves it afterwards, so the
                // leave handling runs once for each case.
                amount.Focus();
                amount.Text = c[0];
                other.Focus();
                Pump();
                if (c[1] == null) Assert.Equal("金额输入不合法,请重新输入！", Messages.Last());
                else Assert.Equal(c[1], Find<TextBoxEx>(bill, "txtJeUpper").Text);
            }
        }

        [Fact]
        public void OpenedForOneAgreementShowsItWithEditingDisabled()
        {
            SignIn(centreUser: true);
            Accounts();
            Agreement("7", "X07", "0101", "01", "03", "02");
            // Built directly with the arguments "1" and the key "7", the bill lists only agreement
            // 7, shows it in the card, and leaves save and submit disabled.
            var bill = new ZJNBXYSQBill("1", "7");
            bill.Show();
            Pump();
            Assert.Equal(new[] { "X07" }, Listed(bill));
            Assert.Equal("X07", Find<TextBoxEx>(bill, "txtXYBH").Text);
            Assert.False(Find<Button>(bill, "btn_Save").Enabled);
            Assert.False(Find<Button>(bill, "buttonEx1").Enabled);
        }
    }
}
