/*
 * Drives the application bills for agreement types 04 to 07 end to end through the UI, the way the
 * host opens them. Each test signs in as a non-centre user, seeds the database with raw SQL and
 * opens a bill from the entry panel. It then fills boxes by typing, by picking from help lists or
 * by clicking grid cells, and checks the result in the form, in the queued messages and in the
 * ZJXYB, ZJXYZH and BILLCODE tables. Help picks must be queued before a help is shown, because the
 * shown help consumes the queue.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Tests
{
    /// <summary>The application bills 04-07, each opened from the application entry panel by a user of unit 0101.</summary>
    public class ApplicationBillsTests : Harness
    {
        /// <summary>Inside accounts 1001/1002 (RMB), 1003 (USD), 2001 (unit 0102); bank account 6001 at bank B1.</summary>
        private void Accounts()
        {
            // Each test needs these currency and bank rows. The account rows below refer to them
            // by code.
            Sql("insert into LSWBZD (lswbzd_bzbh, LSWBZD_BZMC) values ('RMB', '人民币'), ('USD', '美元')");
            Sql("insert into BANKS (BankID, FULLNAME) values ('B1', '中国银行北京分行')");
            Sql("insert into ZJYWZH (zjywzh_ywbh, zjywzh_zhlx, ZJYWZH_KZLX, ZJYWZH_BH) values ('013', '1', '1', '10'), ('013', '2', '1', '30')");
            // Four inside accounts (ZJZH_NWBZ '0') and one bank account (NWBZ '1', the only row
            // with a bankID). A4 belongs to unit 0102, so help lists that are limited to the
            // user's unit leave it out. Tests assert on the internal ids (A1, K1), while pickers
            // work on the account codes (1001, 6001).
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, zjzh_bankID, ZJZH_NWBZ, zjzh_state, ZJZH_DWBH, ZJZH_JGBH, ZJZH_LXBH) values " +
                "('A1', '1001', '一分活期户', 'RMB', null, '0', '3', '0101', '01', '10'), ('A2', '1002', '一分结算户', 'RMB', null, '0', '3', '0101', '01', '10'), " +
                "('A3', '1003', '一分美元户', 'USD', null, '0', '3', '0101', '01', '10'), ('A4', '2001', '二分活期户', 'RMB', null, '0', '3', '0102', '01', '10'), " +
                "('K1', '6001', '一分中行户', 'RMB', 'B1', '1', '3', '0101', '01', '30')");
        }

        /// <summary>The entry panel as the host opens it: the user's unit is filled in; choose the type and press OK.</summary>
        private T OpenBill<T>(string type) where T : TopListBottomCard
        {
            // The callback sets the panel's type combo before the panel is confirmed. T must match
            // the bill class that the chosen type opens.
            return OpenFromPanel<T>("ZJXYSQ_Index", panel => Find<ComboBox>(panel, "cbxCKLX").SelectedValue = type);
        }

        private static string Text(Form bill, string box)
        {
            // Throws if the named box is not a TextBoxEx on the bill.
            return Find<TextBoxEx>(bill, box).Text;
        }

        /// <summary>Types into a box key by key and leaves it, as a user does.</summary>
        private static void Type(Form bill, string box, string text)
        {
            // The box is cleared first, so a second call replaces the old value rather than
            // appending to it.
            TextBoxEx target = Find<TextBoxEx>(bill, box);
            target.Focus();
            target.Text = "";
            // Setting SelectedText once per character makes the box see a separate edit for each
            // key, as typing does.
            foreach (char key in text) target.SelectedText = key.ToString();
            // Moving focus to the summary box makes the target lose focus, so its leave handling
            // runs (for example "1,234.50" becoming "1234.50"). Pump then lets any queued events
            // finish.
            Find<TextBoxEx>(bill, "txtZY").Focus();
            Pump();
        }

        private void Pick(Form bill, string box, string code)
        {
            // The code is queued before ShowHelp opens the help, so the help finds the answer
            // waiting and takes it.
            HelpPicks.Enqueue(code);
            Find<TextHelp>(bill, box).ShowHelp();
            Pump();
        }

        private static DataRow Agreement()
        {
            // Single throws unless ZJXYB holds exactly one row, so each call also asserts that
            // only one agreement exists.
            return Rows("select * from ZJXYB").Rows.Cast<DataRow>().Single();
        }

        private static string NumberState(int no)
        {
            // Returns the state of a bill number. Rows[0] throws if that number was never handed
            // out. The tests expect "U" while a saved agreement holds the number and "F" once it
            // is released.
            return (string)Rows("select BILLCODE_STATE from BILLCODE where BILLCODE_NO = @p0", no).Rows[0][0];
        }

        private static void Insert(string nm, string xybh, string type, string status, string unit)
        {
            // The amount (100), institution '01', applicant and date are fixed. Only the key,
            // number, type, status and unit vary.
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_JGBH, ZJXYB_DWBH, ZJXYB_JE, ZJXYB_SQR, ZJXYB_SQRQ) values (@p0, @p1, @p2, @p3, '01', @p4, 100, '李四', '20240105')",
                nm, xybh, type, status, unit);
        }

        /// <summary>
        /// Of the four seeded rows, only X1 should be listed: X2 has status 02, X3 is type 03 and
        /// X4 belongs to unit 0102. X1 has status 05, so that status stays visible.
        /// </summary>
        [Fact]
        public void BankBillListsOpenApplicationsAddsWithBankAccountModifiesAndSubmits()
        {
            SignIn(centreUser: false);
            Accounts();
            Insert("N1", "X1", "04", "05", "0101");
            Insert("N2", "X2", "04", "02", "0101");
            Insert("N3", "X3", "03", "01", "0101");
            Insert("N4", "X4", "04", "01", "0102");
            var bill = OpenBill<Zalsatix.Deposit.Control.ZJYHXYSQBill>("04");
            Assert.Equal("银行协定协议申请", bill.Text);
            Assert.Equal(new[] { "X1" }, ((DataTable)Find<DataGridEx>(bill, "grid1").DataSource).Rows.Cast<DataRow>().Select(r => r["ZJXYB_XYBH"]).ToArray());

            // Add hands out the first bill number and fills the applicant from the signed-in user.
            Click(bill, "btn_Add");
            Assert.Equal("0101010001", Text(bill, "txtXYBH"));
            Assert.Equal("张三", Text(bill, "txtSQR"));
            // The help offers only 6001, the bank account, and none of the inside accounts.
            // Picking it fills the bank and currency boxes from that account.
            Pick(bill, "txtCCZH", "6001");
            Assert.Equal(new[] { "6001" }, HelpLists.Last());
            Assert.Equal("中国银行北京分行", Text(bill, "txtBank"));
            Assert.Equal("人民币", Text(bill, "txtBZ"));
            // An amount of 0.001 shows as zero in capitals and is refused on save with the
            // asserted message.
            Type(bill, "txtJE", "0.001");
            Assert.Equal("零元整", Text(bill, "txtJeUpper"));
            Click(bill, "btn_Save");
            Assert.Equal("请输入金额！", Messages.Last());
            Type(bill, "txtJE", "2000000");
            Assert.Equal("贰佰万元整", Text(bill, "txtJeUpper"));
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow saved = Rows("select * from ZJXYB where ZJXYB_XYBH = '0101010001'").Rows[0];
            // ZJXYB_XYZH stores the account's internal id K1, not its code 6001. The currency
            // comes from the picked account.
            Assert.Equal(new object[] { "04", "01", "0101", "01", "K1", "RMB", 2000000.0, "张三" },
                new[] { "ZJXYB_LXBH", "zjxyb_xyzt", "ZJXYB_DWBH", "ZJXYB_JGBH", "ZJXYB_XYZH", "ZJXYB_BZBH", "ZJXYB_JE", "ZJXYB_SQR" }.Select(c => saved[c]).ToArray());
            Assert.Equal("U", NumberState(1));

            Assert.Equal("0101010001", Text(bill, "txtXYBH"));
            // K2 is added while the bill is already open. The help still offers it, so the list is
            // queried when the help opens. Picking it moves the currency to USD.
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, zjzh_bankID, ZJZH_NWBZ, zjzh_state, ZJZH_DWBH, ZJZH_JGBH, ZJZH_LXBH) values " +
                "('K2', '6002', '一分中行美元户', 'USD', 'B1', '1', '3', '0101', '01', '30')");
            Click(bill, "btnXG");
            Pick(bill, "txtCCZH", "6002");
            Type(bill, "txtJE", "300");
            Click(bill, "btn_Save");
            Assert.Equal(300.0, Rows("select ZJXYB_JE from ZJXYB where zjxyb_nm = @p0", saved["zjxyb_nm"]).Rows[0][0]);
            Assert.Equal("USD", Rows("select ZJXYB_BZBH from ZJXYB where zjxyb_nm = @p0", saved["zjxyb_nm"]).Rows[0][0]);

            // buttonEx1 submits the agreement and moves its status from 01 to 02. Status 02 rows
            // are not listed, so the bill falls back to X1 and the bank box comes up empty.
            Click(bill, "buttonEx1");
            Assert.Equal("提交审批流成功！", Messages.Last());
            Assert.Equal("02", Rows("select zjxyb_xyzt from ZJXYB where zjxyb_nm = @p0", saved["zjxyb_nm"]).Rows[0][0]);
            Assert.Equal("X1", Text(bill, "txtXYBH"));
            Assert.Equal("", Text(bill, "txtBank"));
            bill.Close();
        }

        /// <summary>
        /// Opening type 05 starts a new agreement straight away: the number is filled without
        /// pressing Add, and the mode defaults to "1".
        /// </summary>
        [Fact]
        public void OverdraftBillAddsByRatioSavesAndDeletes()
        {
            SignIn(centreUser: false);
            Accounts();
            var bill = OpenBill<Zalsatix.Deposit.Control.OverdraftAgreementApplication>("05");
            Assert.Equal("0101010001", Text(bill, "txtXYBH"));
            Assert.Equal("1", Find<ComboBox>(bill, "comBoxTZFS").SelectedValue);
            Pick(bill, "txtCCZH", "1001");
            // This help lists only inside accounts of unit 0101: 2001 (unit 0102) and the bank
            // account 6001 are left out.
            Assert.Equal(new[] { "1001", "1002", "1003" }, HelpLists.Last());
            Type(bill, "txtTZBL", "12.5");
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow saved = Agreement();
            Assert.Equal(new object[] { "05", "1", 12.5, "A1", "RMB" },
                new[] { "ZJXYB_LXBH", "ZJXYB_TZFS", "ZJXYB_TZBL", "ZJXYB_XYZH", "ZJXYB_BZBH" }.Select(c => saved[c]).ToArray());

            // Add clears the ratio box. Selecting row 0 then points the delete at the saved
            // agreement.
            Click(bill, "btn_Add");
            Assert.Equal("", Text(bill, "txtTZBL"));
            Find<DataGridEx>(bill, "grid1").CurrentRowIndex = 0;
            Pump();
            Click(bill, "btn_Del");
            Assert.Equal("删除成功！", Messages.Last());
            Assert.Equal(0, Rows("select * from ZJXYB").Rows.Count);
            // Deleting the agreement sets its number back to "F".
            Assert.Equal("F", NumberState(1));
            bill.Close();
        }
        /// <summary>Clicks a cell of a grid with the mouse.</summary>
        private static void ClickCell(DataGrid grid, int row, int column)
        {
            // The point is 5 pixels in from the cell's left edge and halfway down it, so it lands
            // inside the cell for any row height.
            System.Drawing.Rectangle cell = grid.GetCellBounds(row, column);
            var at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
            grid.Focus();
            // OnMouseDown and OnMouseUp are protected on Control, so they are called through
            // reflection. Calling both makes the grid treat the pair as a click and move its
            // current cell.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(System.Windows.Forms.Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { at });
            Pump();
        }

        /// <summary>Adds a linked account row, clicks it and picks the account through the grid column's help.</summary>
        private void Link(Form bill, string code)
        {
            // The new row is the last one. Clicking its first cell makes it current before the
            // grid's help is shown.
            Click(bill, "btnLRAdd");
            var grid = Find<DataGridEx>(bill, "grid2");
            ClickCell(grid, grid.RowsCount - 1, 0);
            HelpPicks.Enqueue(code);
            grid.ShowHelp();
            Pump();
        }

        [Fact]
        public void AccountLimitBillSavesWithLinkedAccountsAndSubmits()
        {
            SignIn(centreUser: false);
            Accounts();
            var bill = OpenBill<Zalsatix.Deposit.Control.ZJXEXYSQBill>("06");
            Assert.Equal("0101010001", Text(bill, "txtXYBH"));
            // "1,500" is saved as 1500.0 below, so the thousands separator is accepted. Saving
            // with no linked account is refused first.
            Type(bill, "txtJE", "1,500");
            Click(bill, "btn_Save");
            Assert.Equal("请输入关联账户！", Messages.Last());

            Link(bill, "1001");
            // Unlike the overdraft help, this list includes 2001 from unit 0102.
            Assert.Equal(new[] { "1001", "1002", "1003", "2001" }, HelpLists.Last());
            Link(bill, "1002");
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow saved = Agreement();
            Assert.Equal(new object[] { "06", "01", 1500.0, "0101010001" },
                new[] { "ZJXYB_LXBH", "zjxyb_xyzt", "ZJXYB_JE", "ZJXYB_XYBH" }.Select(c => saved[c]).ToArray());
            // The links are stored as internal ids, one ZJXYZH row per account, keyed by the
            // agreement's ZJXYB_XYNM.
            Assert.Equal(new[] { "A1", "A2" }, Rows("select ZJXYZH_ZHNM from ZJXYZH where ZJXYZH_XYNM = @p0 order by 1", saved["zjxyb_nm"])
                .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            Assert.Equal("U", NumberState(1));

            Click(bill, "buttonEx1");
            Assert.Equal("02", Agreement()["zjxyb_xyzt"]);
            bill.Close();
        }

        [Fact]
        public void TransferBillTakesSweepAccountAndBothLimitsAndReleasesAnUnsavedNumber()
        {
            SignIn(centreUser: false);
            Accounts();
            var bill = OpenBill<Zalsatix.Deposit.Control.ZJHBXYSQBill>("07");
            // The sweep account help refuses to open before an agreement account is chosen. It
            // shows the asserted message and records no list.
            Find<TextHelp>(bill, "txtSHXBZH").ShowHelp();
            Assert.Equal("请选择协议账户！", Messages.Last());
            Assert.Empty(HelpLists);
            Pick(bill, "txtCCZH", "1001");
            Pick(bill, "txtSHXBZH", "1002");
            // After 1001 is picked as the agreement account, only 1002 is offered: 1001 itself,
            // the USD account 1003, 2001 and the bank account are all left out.
            Assert.Equal(new[] { "1002" }, HelpLists.Last());
            Assert.Equal("一分结算户", Text(bill, "txtSHXBZH"));
            Type(bill, "txtJE", "10000");
            Type(bill, "txtXBJE", "5000.5");
            // 10000 and 5000.5 are written out in capitals (the latter with its 5 tenths), and
            // each amount goes to its own column: SHJE and XHJE.
            Assert.Equal("壹万元整", Text(bill, "txtJeUpper"));
            Assert.Equal("伍仟元伍角整", Text(bill, "txtXBJeUpper"));
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow saved = Agreement();
            Assert.Equal(new object[] { "07", "A1", "A2", 10000.0, 5000.5, "RMB" },
                new[] { "ZJXYB_LXBH", "ZJXYB_XYZH", "ZJXYB_DFZH", "ZJXYB_SHJE", "ZJXYB_XHJE", "ZJXYB_BZBH" }.Select(c => saved[c]).ToArray());

            // A second Add takes number 2 while number 1 stays with the saved agreement.
            Click(bill, "btn_Add");
            Assert.Equal("0101010002", Text(bill, "txtXYBH"));
            bill.Close();
            // Closing the bill with number 2 unsaved releases it to "F", and number 1 keeps "U".
            Assert.Equal("F", NumberState(2));
            Assert.Equal("U", NumberState(1));
        }
        [Fact]
        public void ModifyingASavedTransferAgreementOffersTheSweepAccountsOfItsAccount()
        {
            SignIn(centreUser: false);
            Accounts();
            // The agreement is seeded with account A1 directly, so the sweep list on modify must
            // be built from the saved account rather than from a pick.
            Insert("N1", "X1", "07", "01", "0101");
            Sql("update ZJXYB set ZJXYB_XYZH = 'A1', ZJXYB_BZBH = 'RMB'");
            var bill = OpenBill<Zalsatix.Deposit.Control.ZJHBXYSQBill>("07");
            Click(bill, "btnXG");
            Find<TextHelp>(bill, "txtSHXBZH").ShowHelp();
            Assert.Equal(new[] { "1002" }, HelpLists.Last());
            bill.Close();
        }

        [Fact]
        public void OverdraftModeDecidesWhetherRatioOrLimitIsRequired()
        {
            SignIn(centreUser: false);
            Accounts();
            var bill = OpenBill<Zalsatix.Deposit.Control.OverdraftAgreementApplication>("05");
            Pick(bill, "txtCCZH", "1001");
            Click(bill, "btn_Save");
            Assert.Equal("透支比例不能为空！", Messages.Last());

            // Switching to mode "2" sets the ratio to 0 and disables it, and opens the limit box
            // for editing. Each mode then asks for its own value on save.
            Find<ComboBox>(bill, "comBoxTZFS").SelectedValue = "2";
            Assert.Equal("0", Text(bill, "txtTZBL"));
            Assert.False(Find<TextBoxEx>(bill, "txtTZBL").Enabled);
            Assert.False(Find<TextBoxEx>(bill, "txtTZED").ReadOnly);
            Click(bill, "btn_Save");
            Assert.Equal("透支额度不能为空！", Messages.Last());

            Type(bill, "txtTZED", "1,234.50");
            // Leaving the box strips the thousands separator and keeps the two decimals as typed.
            Assert.Equal("1234.50", Text(bill, "txtTZED"));
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            DataRow saved = Agreement();
            // In mode 2 the limit is saved in ZJXYB_JE and the ratio as 0.
            Assert.Equal(new object[] { "2", 1234.5, 0.0 }, new[] { "ZJXYB_TZFS", "ZJXYB_JE", "ZJXYB_TZBL" }.Select(c => saved[c]).ToArray());
            bill.Close();
        }

        [Fact]
        public void ModifyingARatioAgreementAfterALimitOneWasAddedTakesATypedRatio()
        {
            SignIn(centreUser: false);
            Accounts();
            // r1 is a mode 1 agreement with a 10 percent ratio.
            Insert("r1", "X01", "05", "01", "0101");
            Sql("update ZJXYB set ZJXYB_TZFS = '1', ZJXYB_TZBL = 10, ZJXYB_XYZH = 'A1'");
            var bill = OpenBill<Zalsatix.Deposit.Control.OverdraftAgreementApplication>("05");
            Click(bill, "btn_Add");
            Pick(bill, "txtCCZH", "1001");
            // Adding a mode 2 agreement disables the ratio box. The asserts below check that
            // selecting r1 and modifying it enables the box again.
            Find<ComboBox>(bill, "comBoxTZFS").SelectedValue = "2";
            Type(bill, "txtTZED", "500");
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            var grid = Find<DataGridEx>(bill, "grid1");
            // The grid row is found by key through the bound table, so the check does not depend
            // on the grid's sort order.
            grid.CurrentRowIndex = ((DataTable)grid.DataSource).Rows.IndexOf(((DataTable)grid.DataSource).Select("zjxyb_nm = 'r1'")[0]);
            Pump();
            Assert.Equal("X01", Text(bill, "txtXYBH"));
            Click(bill, "btnModify");
            Assert.True(Find<TextBoxEx>(bill, "txtTZBL").Enabled);
        }

        [Fact]
        public void LinkedAccountsFollowTheSelectedAgreementAndAreReplacedOnSave()
        {
            SignIn(centreUser: false);
            Accounts();
            Insert("N1", "X1", "06", "01", "0101");
            Insert("N2", "X2", "06", "05", "0101");
            // N1 is linked to A1 and A2, and N2 to A2 and A3.
            Sql("insert into ZJXYZH (ZJXYZH_XYNM, ZJXYZH_ZHNM) values ('N1', 'A1'), ('N1', 'A2'), ('N2', 'A2'), ('N2', 'A3')");
            var bill = OpenBill<Zalsatix.Deposit.Control.ZJXEXYSQBill>("06");
            var grid = Find<DataGridEx>(bill, "grid2");
            System.Func<string[]> linked = () => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["zjzh_zhbh"]).ToArray();
            // The second grid shows the links of the selected agreement, by account code.
            Assert.Equal(new[] { "1001", "1002" }, linked());

            Find<DataGridEx>(bill, "grid1").CurrentRowIndex = 1;
            Pump();
            Assert.Equal("X2", Text(bill, "txtXYBH"));
            Assert.Equal(new[] { "1002", "1003" }, linked());

            Click(bill, "btnXG");
            // Row 1 holds 1003, so deleting it leaves only 1002. Linking 1001 then gives N2 the
            // accounts A1 and A2.
            ClickCell(grid, 1, 0);
            Click(bill, "btnLRDel");
            Assert.Equal(new[] { "1002" }, linked());
            Link(bill, "1001");
            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            // Saving replaces all of N2's links with the grid's rows and leaves N1's untouched.
            // The query joins the two keys with SQL's || operator and orders them, giving a fixed
            // list to compare.
            Assert.Equal(new[] { "N1 A1", "N1 A2", "N2 A1", "N2 A2" }, Rows("select ZJXYZH_XYNM || ' ' || ZJXYZH_ZHNM from ZJXYZH order by 1")
                .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            bill.Close();
        }
    }
}
