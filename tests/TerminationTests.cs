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
    public class TerminationTests : Harness
    {
        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string Box(System.Windows.Forms.Control form, string name)
        {
            return Find<System.Windows.Forms.Control>(form, name).Text;
        }

        private static readonly string Today = DateTime.Today.ToString("yyyyMMdd");

        /// <summary>Signs in as the centre, with two accounts of bank B1 and currency RMB.</summary>
        private void Start()
        {
            SignIn(centreUser: true);
            Sql("insert into BANKS (BankID, FULLNAME) values ('B1', '工商银行'), ('B2', '建设银行')");
            Sql("insert into LSWBZD (lswbzd_bzbh, LSWBZD_BZMC) values ('RMB', '人民币')");
            Sql("insert into ZJZH (ZJZH_ZHNM, ZJZH_ZHBH, ZJZH_MC, zjzh_bzbh, zjzh_bankID) values " +
                "('A1', '1001', '结算户一', 'RMB', 'B1'), ('A2', '1002', '结算户二', 'RMB', 'B2'), ('A3', '1003', '结算户三', 'RMB', 'B1')");
        }

        /// <summary>An agreement of centre 01 signed on the given day (yyyyMMdd).</summary>
        private static void Agreement(string nm, string type, string status, string signed, string unit = "0101",
            string account = "A1", double amount = 1000, string end = "20301231")
        {
            Sql("insert into ZJXYB (zjxyb_nm, ZJXYB_XYBH, ZJXYB_LXBH, zjxyb_xyzt, ZJXYB_JGBH, ZJXYB_DWBH, ZJXYB_XYZH, ZJXYB_DFZH," +
                " ZJXYB_JE, ZJXYB_SHJE, ZJXYB_XHJE, ZJXYB_LL, ZJXYB_QDRQ, ZJXYB_QSRQ, ZJXYB_JZRQ, ZJXYB_SQRQ, ZJXYB_SQR, zjxyb_shr, zjxyb_shrq)" +
                " values (@p0, @p1, @p2, @p3, '01', @p4, @p5, 'A3', @p6, @p6, @p7, 0.0135, @p8, @p8, @p9, @p8, '李四', '王五', @p8)",
                nm, "XY" + nm, type, status, unit, account, amount, amount / 2, signed, end);
        }

        /// <summary>Opens 协议终止 as the host does, picks the unit, type and dates, and presses OK.</summary>
        private TopListBottomCard OpenBill(string type, string from = "", string to = "")
        {
            Form window = Zalsatix.Host.Program.Open("ZJXYZZ_Index", new string[0]);
            window.Show();
            Pump();
            HelpPicks.Enqueue("0101");
            Find<TextHelp>(window, "txtDW").ShowHelp();
            Find<ComboBox>(window, "cbxCKLX").SelectedValue = type;
            Find<TextBoxEx>(window, "txtQDRQ1").Text = from;
            Find<TextBoxEx>(window, "txtQDRQ2").Text = to;
            Find<Button>(window, "btnOk").PerformClick();
            Pump();
            return Application.OpenForms.OfType<TopListBottomCard>().Single();
        }

        private static DataTable List(TopListBottomCard bill)
        {
            var ds = (DataSet)typeof(TopListBottomCard).GetField("ds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bill);
            return ds.Tables[0];
        }

        private void Terminate(TopListBottomCard bill)
        {
            Find<Button>(bill, "btnSH").PerformClick();
            Pump();
        }

        private void AssertTerminated(string nm)
        {
            DataRow row = Rows("select zjxyb_xyzt, ZJXYB_JZRQ from ZJXYB where zjxyb_nm = @p0", nm).Rows[0];
            Assert.Equal("06", row[0]);
            Assert.Equal(Today, row[1]);
        }

        [Fact]
        public void Internal()
        {
            Start();
            Agreement("N1", "03", "04", "20240110");
            Agreement("N2", "03", "04", "20240320");
            Agreement("N3", "03", "03", "20240110");
            Agreement("N4", "04", "04", "20240110");
            Agreement("N5", "03", "04", "20240110", unit: "0102");
            Agreement("N6", "03", "04", "20230110");
            TopListBottomCard bill = OpenBill("03", "2024.01.01", "2024.12.31");
            Assert.Equal("内部协定协议终止", bill.Text);
            Assert.Equal(new[] { "N1", "N2" }, List(bill).Rows.Cast<DataRow>().Select(r => r["zjxyb_nm"]).ToArray());
            Assert.Equal("XYN1", Box(bill, "txtXYBH"));
            Assert.Equal("壹仟元整", Box(bill, "txtJeUpper"));
            Terminate(bill);
            Assert.Equal("协议终止成功！", Messages.Last());
            AssertTerminated("N1");
            Assert.Equal(new[] { "N2" }, List(bill).Rows.Cast<DataRow>().Select(r => r["zjxyb_nm"]).ToArray());
            Assert.Equal("XYN2", Box(bill, "txtXYBH"));
        }

        [Fact]
        public void Bank()
        {
            Start();
            Agreement("N1", "04", "04", "20240110");
            Agreement("N2", "04", "04", "20240320", account: "A2");
            TopListBottomCard bill = OpenBill("04");
            Assert.Equal("工商银行", Box(bill, "txtBank"));
            Terminate(bill);
            AssertTerminated("N1");
            Assert.Equal("建设银行", Box(bill, "txtBank"));
        }

        [Fact]
        public void Overdraft()
        {
            Start();
            Agreement("N1", "05", "04", "20240110");
            Agreement("N2", "05", "04", "20240320");
            TopListBottomCard bill = OpenBill("05");
            Terminate(bill);
            AssertTerminated("N1");
            Assert.Single(List(bill).Rows);
        }

        [Fact]
        public void Limit()
        {
            Start();
            Agreement("N1", "06", "04", "20240110");
            Agreement("N2", "06", "04", "20240320");
            Sql("insert into ZJXYZH (ZJXYZH_XYNM, ZJXYZH_ZHNM) values ('N1', 'A1'), ('N1', 'A2'), ('N2', 'A3')");
            TopListBottomCard bill = OpenBill("06");
            var grid2 = (DataTable)Find<DataGridEx>(bill, "grid2").DataSource;
            Assert.Equal(new[] { "1001", "1002" }, grid2.Rows.Cast<DataRow>().Select(r => r["zjzh_zhbh"]).ToArray());
            Terminate(bill);
            AssertTerminated("N1");
            grid2 = (DataTable)Find<DataGridEx>(bill, "grid2").DataSource;
            Assert.Equal(new[] { "1003" }, grid2.Rows.Cast<DataRow>().Select(r => r["zjzh_zhbh"]).ToArray());
        }

        [Fact]
        public void Transfer()
        {
            Start();
            Agreement("N1", "07", "04", "20240110");
            Agreement("N2", "07", "04", "20240320", amount: 300);
            TopListBottomCard bill = OpenBill("07");
            Assert.Equal("壹仟元整", Box(bill, "txtJeUpper"));
            Assert.Equal("伍佰元整", Box(bill, "txtXBJeUpper"));
            Terminate(bill);
            AssertTerminated("N1");
            Assert.Equal("叁佰元整", Box(bill, "txtJeUpper"));
            Assert.Equal("壹佰伍拾元整", Box(bill, "txtXBJeUpper"));
        }

        [Fact]
        public void ScratchLast()
        {
            Start();
            Agreement("N1", "03", "04", "20240110");
            TopListBottomCard bill = OpenBill("03");
            Terminate(bill);
            Assert.Equal("协议终止成功！", Messages.Last());
            Assert.Empty(List(bill).Rows);
        }

        [Fact]
        public void ScratchEmpty()
        {
            Start();
            foreach (var t in new[]{"03","04","05","06","07"}) { OpenBill(t).Close(); Pump(); }
        }

        [Fact]
        public void ScratchLastAll()
        {
            Start();
            int i = 0;
            foreach (var t in new[]{"04","05","06","07"}) { i++; Agreement("M"+i, t, "04", "20240110");
              var b = OpenBill(t); Terminate(b); Assert.Equal("协议终止成功！", Messages.Last()); b.Close(); Pump(); }
        }

        [Fact]
        public void ScratchSelect()
        {
            Start();
            Agreement("N1", "04", "04", "20240110");
            Agreement("N2", "04", "04", "20240320", account: "A2", amount: 300);
            TopListBottomCard bill = OpenBill("04");
            bill.BindingContext[List(bill)].Position = 1; Pump();
            Assert.Equal("XYN2", Box(bill, "txtXYBH"));
            Assert.Equal("叁佰元整", Box(bill, "txtJeUpper"));
            Assert.Equal("建设银行", Box(bill, "txtBank"));
        }
        [Fact]
        public void ScratchSelect7()
        {
            Start();
            Agreement("N1", "07", "04", "20240110");
            Agreement("N2", "07", "04", "20240320", account: "A2", amount: 300);
            TopListBottomCard bill = OpenBill("07");
            bill.BindingContext[List(bill)].Position = 1; Pump();
            Assert.Equal("XYN2", Box(bill, "txtXYBH"));
            Assert.Equal("叁佰元整", Box(bill, "txtJeUpper"));
            Assert.Equal("壹佰伍拾元整", Box(bill, "txtXBJeUpper"));
        }
    }
}
