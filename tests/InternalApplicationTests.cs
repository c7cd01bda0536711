using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalsatix.Deposit.Control;
using Zalsatix.GS.Public.Biz.Control;

namespace Zalsatix.Deposit.Tests
{
    public class InternalApplicationTests : Harness
    {
        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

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
            Form panel = Zalsatix.Host.Program.Open("ZJXYSQ_Index", new string[0]);
            panel.Show();
            Pump();
            HelpPicks.Enqueue("0101");
            Find<TextHelp>(panel, "txtDW").ShowHelp();
            Find<Button>(panel, "btnOk").PerformClick();
            Pump();
            ZJNBXYSQBill bill = Application.OpenForms.OfType<ZJNBXYSQBill>().Single();
            Assert.Equal("内部协定协议申请", bill.Text);
            return bill;
        }

        private static void Click(Form bill, string name)
        {
            Find<Button>(bill, name).PerformClick();
            Pump();
        }

        [Fact]
        public void ApplySaveModifySubmitAndDelete()
        {
            SignIn(centreUser: true);
            Accounts();
            ZJNBXYSQBill bill = OpenBill();
            string number = Find<TextBoxEx>(bill, "txtXYBH").Text;
            Assert.Equal("0101010001", number);
            Assert.Equal("张三", Find<TextBoxEx>(bill, "txtSQR").Text);
            Assert.Equal("第一分公司", Find<TextBoxEx>(bill, "txtDW").Text);

            Click(bill, "btn_Save");
            Assert.Equal("协议账户不能为空!", Messages.Last());

            HelpPicks.Enqueue("1001");
            Find<TextHelp>(bill, "txtCCZH").ShowHelp();
            Assert.Equal(new[] { "1001" }, HelpLists.Last());
            Assert.Equal("一分活期户", Find<TextHelp>(bill, "txtCCZH").Text);
            Assert.Equal("人民币", Find<TextBoxEx>(bill, "txtBZ").Text);

            TextBoxEx amount = Find<TextBoxEx>(bill, "txtJE");
            amount.Text = "12345.6";
            amount.Focus();
            Find<TextBoxEx>(bill, "txtZY").Focus();
            Pump();
            Assert.Equal("12,345.60", amount.Text);
            Assert.Equal("壹万贰仟叁佰肆拾伍元陆角整", Find<TextBoxEx>(bill, "txtJeUpper").Text);

            Click(bill, "btn_Save");
            Assert.Equal("保存成功！", Messages.Last());
            var saved = Rows("select * from ZJXYB").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new object[] { "01", "03", "0101", "01", number, "A1", "RMB", 12345.6, "张三" },
                new[] { "zjxyb_xyzt", "ZJXYB_LXBH", "ZJXYB_DWBH", "ZJXYB_JGBH", "ZJXYB_XYBH", "ZJXYB_XYZH", "ZJXYB_BZBH", "ZJXYB_JE", "ZJXYB_SQR" }.Select(c => saved[c]).ToArray());
            Assert.Equal("U", Rows("select BILLCODE_STATE from BILLCODE where BILLCODE_NO = 1").Rows[0][0]);

            Click(bill, "btnXG");
            amount.Text = "500";
            Click(bill, "btn_Save");
            Assert.Equal(500.0, Rows("select ZJXYB_JE from ZJXYB").Rows.Cast<System.Data.DataRow>().Single()[0]);

            Click(bill, "buttonEx1");
            var submitted = Rows("select zjxyb_xyzt, ZJXYB_BZ01 from ZJXYB").Rows[0];
            Assert.Equal("02", submitted[0]);
            Assert.Equal(Rows("select WORKFLOW_ID from WORKFLOW").Rows[0][0].ToString(), submitted[1]);
            bill.Close();
        }
    }
}
