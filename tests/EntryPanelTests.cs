/*
 * Drives the ZJXYSQ_Index entry panel through the host. A unit user gets a fixed unit and the
 * centre from sign-in. A centre user must pick both from help lists before OK opens the
 * application bill. Each test calls SignIn first, because that seeds the units and centres the
 * panel reads. It then opens the panel and pumps the message loop so the panel's load code has
 * filled the boxes before anything is asserted.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalsatix.Deposit.Control;
using Zalsatix.GS.Public.Biz.Control;

namespace Zalsatix.Deposit.Tests
{
    public class EntryPanelTests : Harness
    {
        /// <summary>
        /// Shows the panel and pumps until its load code has run; SignIn must have been called
        /// first, or there is no database to read.
        /// </summary>
        private Form Open()
        {
            Form window = Zalsatix.Host.Program.Open("ZJXYSQ_Index", new string[0]);
            window.Show();
            Pump();
            return window;
        }

        [Fact]
        public void UnitUserSeesOwnUnitAndItsCentre()
        {
            SignIn(centreUser: false);
            Form window = Open();
            TextHelp unit = Find<TextHelp>(window, "txtDW");
            Assert.Equal("0101", unit.Text);
            Assert.True(unit.ReadOnly);
            Assert.Equal("第一分公司", Find<TextBoxEx>(window, "txtDWMC").Text);
            Assert.Equal("资金结算中心", Find<TextHelp>(window, "txtZJZX").Text);
            var types = Find<ComboBox>(window, "cbxCKLX");
            Assert.Equal(5, types.Items.Count);
            Assert.Equal("03", types.SelectedValue);

            // Moving the focus from the unit box to the type list and pumping runs any leave
            // handling on the unit box; its text must come through unchanged.
            unit.Focus();
            types.Focus();
            Pump();
            Assert.Equal("0101", unit.Text);
            // With unit and centre already filled, OK opens exactly one application bill instead
            // of showing a message.
            Find<Button>(window, "btnOk").PerformClick();
            Pump();
            Assert.Single(Application.OpenForms.OfType<ZJNBXYSQBill>());
        }

        [Fact]
        public void CentreUserPicksUnitAndCentreFromHelpsAndOkChecksBoth()
        {
            SignIn(centreUser: true);
            Form window = Open();
            TextHelp unit = Find<TextHelp>(window, "txtDW");
            TextHelp centre = Find<TextHelp>(window, "txtZJZX");
            Assert.Equal("资金结算中心", centre.Text);
            Assert.Equal("", unit.Text);
            Assert.False(unit.ReadOnly);

            // Pressed before any unit is picked, OK is refused with a message box, which the
            // Harness records and answers.
            Find<Button>(window, "btnOk").PerformClick();
            Assert.Equal("必须选择单位！", Messages.Last());

            // The pick is queued before ShowHelp because the Harness timer takes the head of the
            // queue when the modal help list appears. The list holds only the units of centre 01,
            // so 0201 is absent.
            HelpPicks.Enqueue("0102");
            unit.ShowHelp();
            Assert.Equal(new[] { "0101", "0102" }, HelpLists.Last());
            Assert.Equal("0102", unit.Text);
            Assert.Equal("第二分公司", Find<TextBoxEx>(window, "txtDWMC").Text);

            // Clearing the centre makes OK fail on the centre check, and the panel stays open for
            // another try.
            centre.Text = "";
            Find<Button>(window, "btnOk").PerformClick();
            Assert.Equal("必须选择资金中心！", Messages.Last());
            Assert.True(window.Visible);

            HelpPicks.Enqueue("01");
            centre.ShowHelp();
            Assert.Equal("资金结算中心", centre.Text);
        }
    }
}
