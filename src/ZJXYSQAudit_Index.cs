/*
 * A WinForms entry panel gathers filter criteria for auditing agreement applications and opens the
 * matching audit form. On load it reads login values, and only users whose IfJsZx login value is
 * "1" keep the panel; others get a message and the panel removes and disposes itself once the load
 * handler has finished. The unit lookup box offers only units under the user's supervising body,
 * and its handlers copy the chosen code and name into two text boxes. OK joins every criterion
 * into one comma-separated string and passes it, with the process ID, to one of five audit forms
 * picked by the agreement type code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Focus.GuiControl;

using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Control
{
    /// <summary>
    /// Derives from BaseEntry, which supplies the btnOk, btnClose, pnlTop and pnlBottom controls
    /// and the ProcessID used below.
    /// </summary>
    public class ZJXYSQAudit_Index : Zalsatix.GS.Public.Biz.Control.BaseEntry
    {
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only; it only ever shows the NameValue returned by the txtDW lookup, and its text
        /// is sent as the unit-name field of the criteria string.
        /// </summary>
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDWMC;
        /// <summary>
        /// Lookup box over LSBZDW: CodeField, NameField and OidField name the columns whose values
        /// come back as CodeValue, NameValue and OidValue.
        /// </summary>
        private Zalsatix.GS.Public.Biz.Control.TextHelp txtDW;
        private Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo cbxCKLX;
        private System.Windows.Forms.Label label2;
        private Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo cbxCDZT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Start and end of the signing-date range; both are cleared on load and sent as typed as
        /// the last two criteria fields.
        /// </summary>
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ1;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ2;
        private System.Windows.Forms.Label label8;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ZJXYSQAudit_Index()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDWMC = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.cbxCKLX = new Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxCDZT = new Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtQDRQ1 = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtQDRQ2 = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(182, 3);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(262, 3);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 246);
            this.pnlBottom.Size = new System.Drawing.Size(528, 90);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.label8);
            this.pnlTop.Controls.Add(this.label6);
            this.pnlTop.Controls.Add(this.txtQDRQ1);
            this.pnlTop.Controls.Add(this.txtQDRQ2);
            this.pnlTop.Controls.Add(this.cbxCDZT);
            this.pnlTop.Controls.Add(this.label5);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.txtDWMC);
            this.pnlTop.Controls.Add(this.txtDW);
            this.pnlTop.Controls.Add(this.cbxCKLX);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Location = new System.Drawing.Point(40, 33);
            this.pnlTop.Size = new System.Drawing.Size(434, 204);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(92, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 14);
            this.label3.TabIndex = 151;
            this.label3.Text = "单位编号：";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(92, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 14);
            this.label1.TabIndex = 150;
            this.label1.Text = "单位名称：";
            // 
            // txtDWMC
            // 
            this.txtDWMC.AcceptReturn = false;
            this.txtDWMC.AcceptTab = false;
            this.txtDWMC.BackColor = System.Drawing.Color.White;
            this.txtDWMC.CodeField = string.Empty;
            this.txtDWMC.CodeValue = string.Empty;
            this.txtDWMC.ConvertNeed = false;
            this.txtDWMC.EnterKeySupport = true;
            this.txtDWMC.HelpImage = null;
            this.txtDWMC.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
            this.txtDWMC.Location = new System.Drawing.Point(159, 80);
            this.txtDWMC.MaskFormat = string.Empty;
            this.txtDWMC.MaxLength = 1024;
            this.txtDWMC.Multiline = false;
            this.txtDWMC.Name = "txtDWMC";
            this.txtDWMC.NameField = string.Empty;
            this.txtDWMC.NameValue = string.Empty;
            this.txtDWMC.NeedValid = true;
            this.txtDWMC.OidField = string.Empty;
            this.txtDWMC.OidValue = string.Empty;
            this.txtDWMC.PasswordChar = '\0';
            this.txtDWMC.PromptChar = string.Empty;
            this.txtDWMC.ReadOnly = true;
            this.txtDWMC.Size = new System.Drawing.Size(184, 21);
            this.txtDWMC.StandardParameterCodeValue = string.Empty;
            this.txtDWMC.StandardParameterNameValue = string.Empty;
            this.txtDWMC.StandardParameterOidValue = string.Empty;
            this.txtDWMC.StandardParameterTextValue = string.Empty;
            this.txtDWMC.TabIndex = 149;
            this.txtDWMC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDWMC.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.OtherString;
            this.txtDWMC.UseValue = false;
            this.txtDWMC.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // txtDW
            // 
            this.txtDW.AccConditionControls = null;
            this.txtDW.AccConditionControlsTxt = "";
            this.txtDW.AcceptReturn = false;
            this.txtDW.AcceptTab = false;
            this.txtDW.AccWhereInfo = "";
            this.txtDW.BackColor = System.Drawing.Color.White;
            this.txtDW.CodeField = "LSBZDW_DWBH";
            this.txtDW.CodeValue = "";
            this.txtDW.ControlName = "";
            this.txtDW.ConvertNeed = false;
            this.txtDW.EnterKeySupport = true;
            this.txtDW.FiscalYear = "";
            this.txtDW.HelpDescription = "";
            this.txtDW.HelpImage = null;
            this.txtDW.HelpInfo = "LSBZDW;ZJ1";
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Dim;
            this.txtDW.Location = new System.Drawing.Point(159, 47);
            this.txtDW.MaskFormat = "";
            this.txtDW.MaxLength = 1024;
            this.txtDW.Multiline = false;
            this.txtDW.Name = "txtDW";
            this.txtDW.NameField = "LSBZDW_DWMC";
            this.txtDW.NameValue = "";
            this.txtDW.NeedValid = true;
            this.txtDW.OidField = "LSBZDW_DWNM";
            this.txtDW.OidValue = "";
            this.txtDW.PasswordChar = '\0';
            this.txtDW.PostConditionControls = null;
            this.txtDW.PostConditionControlsTxt = "";
            this.txtDW.PreConditionControls = null;
            this.txtDW.PreConditionControlsTxt = "";
            this.txtDW.PromptChar = "";
            this.txtDW.ReadOnly = false;
            this.txtDW.SelectInfo = "SELECT LSBZDW_DWBH,LSBZDW_DWBH,LSBZDW_DWMC FROM LSBZDW WHERE LSBZDW_DWBH " +
                "=\'@@\'";
            this.txtDW.Size = new System.Drawing.Size(184, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 148;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.OtherString;
            this.txtDW.UseValue = true;
            this.txtDW.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtDW.WhereInfo = "";
            this.txtDW.AfterLoseFocus += new System.EventHandler(this.txtDW_AfterLoseFocus);
            this.txtDW.AfterNeedHelp += new System.EventHandler(this.txtDW_AfterNeedHelp);
            this.txtDW.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtDW_BeforeNeedHelp);
            // 
            // cbxCKLX
            // 
            this.cbxCKLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCKLX.Location = new System.Drawing.Point(159, 14);
            this.cbxCKLX.Name = "cbxCKLX";
            this.cbxCKLX.Size = new System.Drawing.Size(184, 20);
            this.cbxCKLX.TabIndex = 147;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(92, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 146;
            this.label2.Text = "协议类型：";
            // 
            // cbxCDZT
            // 
            this.cbxCDZT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCDZT.Location = new System.Drawing.Point(159, 113);
            this.cbxCDZT.Name = "cbxCDZT";
            this.cbxCDZT.Size = new System.Drawing.Size(184, 20);
            this.cbxCDZT.TabIndex = 155;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(92, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 14);
            this.label5.TabIndex = 154;
            this.label5.Text = "协议状态：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(242, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 19);
            this.label6.TabIndex = 192;
            this.label6.Text = "至";
            // 
            // txtQDRQ1
            // 
            this.txtQDRQ1.AcceptReturn = false;
            this.txtQDRQ1.AcceptTab = false;
            this.txtQDRQ1.BackColor = System.Drawing.Color.White;
            this.txtQDRQ1.CodeField = string.Empty;
            this.txtQDRQ1.CodeValue = string.Empty;
            this.txtQDRQ1.ConvertNeed = false;
            this.txtQDRQ1.EnterKeySupport = true;
            this.txtQDRQ1.HelpImage = null;
            this.txtQDRQ1.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtQDRQ1.Location = new System.Drawing.Point(159, 146);
            this.txtQDRQ1.MaskFormat = "2006.07.24";
            this.txtQDRQ1.MaxLength = 1024;
            this.txtQDRQ1.Multiline = false;
            this.txtQDRQ1.Name = "txtQDRQ1";
            this.txtQDRQ1.NameField = string.Empty;
            this.txtQDRQ1.NameValue = string.Empty;
            this.txtQDRQ1.NeedValid = true;
            this.txtQDRQ1.OidField = string.Empty;
            this.txtQDRQ1.OidValue = string.Empty;
            this.txtQDRQ1.PasswordChar = '\0';
            this.txtQDRQ1.PromptChar = string.Empty;
            this.txtQDRQ1.ReadOnly = false;
            this.txtQDRQ1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtQDRQ1.Size = new System.Drawing.Size(80, 21);
            this.txtQDRQ1.StandardParameterCodeValue = string.Empty;
            this.txtQDRQ1.StandardParameterNameValue = string.Empty;
            this.txtQDRQ1.StandardParameterOidValue = string.Empty;
            this.txtQDRQ1.StandardParameterTextValue = string.Empty;
            this.txtQDRQ1.TabIndex = 190;
            this.txtQDRQ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQDRQ1.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.OtherString;
            this.txtQDRQ1.UseValue = false;
            this.txtQDRQ1.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // txtQDRQ2
            // 
            this.txtQDRQ2.AcceptReturn = false;
            this.txtQDRQ2.AcceptTab = false;
            this.txtQDRQ2.BackColor = System.Drawing.Color.White;
            this.txtQDRQ2.CodeField = string.Empty;
            this.txtQDRQ2.CodeValue = string.Empty;
            this.txtQDRQ2.ConvertNeed = false;
            this.txtQDRQ2.EnterKeySupport = true;
            this.txtQDRQ2.HelpImage = null;
            this.txtQDRQ2.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtQDRQ2.Location = new System.Drawing.Point(262, 146);
            this.txtQDRQ2.MaskFormat = "2006.07.24";
            this.txtQDRQ2.MaxLength = 1024;
            this.txtQDRQ2.Multiline = false;
            this.txtQDRQ2.Name = "txtQDRQ2";
            this.txtQDRQ2.NameField = string.Empty;
            this.txtQDRQ2.NameValue = string.Empty;
            this.txtQDRQ2.NeedValid = true;
            this.txtQDRQ2.OidField = string.Empty;
            this.txtQDRQ2.OidValue = string.Empty;
            this.txtQDRQ2.PasswordChar = '\0';
            this.txtQDRQ2.PromptChar = string.Empty;
            this.txtQDRQ2.ReadOnly = false;
            this.txtQDRQ2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtQDRQ2.Size = new System.Drawing.Size(80, 21);
            this.txtQDRQ2.StandardParameterCodeValue = string.Empty;
            this.txtQDRQ2.StandardParameterNameValue = string.Empty;
            this.txtQDRQ2.StandardParameterOidValue = string.Empty;
            this.txtQDRQ2.StandardParameterTextValue = string.Empty;
            this.txtQDRQ2.TabIndex = 191;
            this.txtQDRQ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQDRQ2.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.OtherString;
            this.txtQDRQ2.UseValue = false;
            this.txtQDRQ2.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(92, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 14);
            this.label8.TabIndex = 203;
            this.label8.Text = "签订日期：";
            // 
            // ZJXYSQAudit_Index
            // 
            this.Name = "ZJXYSQAudit_Index";
            this.Size = new System.Drawing.Size(528, 336);
            this.Load += new System.EventHandler(this.ZJDepositBL_Index_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 显示时进行的初始设置
        //存放本级资金监管机构编号和名称的变量
        private string psCurZJJGBH;
        /// <summary>
        /// Set only when the user's IfJsZx value is "1"; otherwise psCurZJJGBH stays null, which
        /// the lookup filter turns into an empty string.
        /// </summary>
        private string psCurZJJGMC;

        //增加资金中心判断标记，存放当前操作员是否是资金中心人员
        private string ifJszx = "";
        private string psRespID = "";
        private string psDWBH = "";
        private string psDWMC = "";

        private void ZJDepositBL_Index_Load(object sender, System.EventArgs e)
        {
            ifJszx = PubFunctionClient.Current.GetLoginValue("", "IfJsZx");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            psDWBH = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psDWMC = PubFunctionClient.Current.GetLoginValue("", "CompanyName");
            if (ifJszx == "1")
            {
                psCurZJJGBH = PubFunctionClient.Current.GetLoginValue("", "ZjZxBH");//操作员归属的资金监管机构编号
                psCurZJJGMC = PubFunctionClient.Current.GetLoginValue("", "ZJZXMC");//操作员归属的资金监管机构名称
            }
            else
            {
                MessageBox.Show("非资金中心人员不能操作该功能!");
                // BeginInvoke posts Exit to the message queue, so the removal runs after this
                // handler and the bindings below have completed.
                BeginInvoke(new MethodInvoker(this.Exit));
            }
            // Both combos are bound on every path, including the one that is about to close.
            this.comboBoxCKLX_DataBind(cbxCKLX);
            this.comboBoxCDZT_DataBind(cbxCDZT);
            this.txtQDRQ1.Text = "";
            this.txtQDRQ2.Text = "";
        }
        #endregion

        #region 添加代码数据源

        //协议类型代码表
        public void comboBoxCKLX_DataBind(ComboBox vColObj)
        {
            // A two-column table whose Key is the stored code and whose Value is the displayed
            // text; with ValueMember set to Key, SelectedValue returns codes such as "03", which
            // btnOk_Click compares against.
            DataTable dt = new DataTable();
            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow dr;

            dr = dt.NewRow();
            dr["Key"] = "03";
            dr["Value"] = "内部协定协议";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "04";
            dr["Value"] = "银行协定协议";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "05";
            dr["Value"] = "透支协议";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "06";
            dr["Value"] = "账户限额协议";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "07";
            dr["Value"] = "账户划拨协议";
            dt.Rows.Add(dr);

            vColObj.DataSource = dt;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }

        //协议状态代码表
        public void comboBoxCDZT_DataBind(ComboBox vColObj)
        {
            // These codes are a separate list; "03" here means pending audit, not the agreement
            // type with the same code.
            DataTable dt = new DataTable();
            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow dr;

            dr = dt.NewRow();
            dr["Key"] = "03";
            dr["Value"] = "待审核";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "04";
            dr["Value"] = "已审核";
            dt.Rows.Add(dr);

            vColObj.DataSource = dt;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }

        #endregion

        #region 添加对帮助控件的相关事件支持
        //在去帮助前根据本级资金监管机构过滤可以选择的单位
        private void txtDW_BeforeNeedHelp(object sender, TextBoxCancelEventArgs e)
        {
            // Limits the lookup to units listed in ZJKZDW for the current body. Single quotes are
            // doubled so the value stays inside the SQL literal; for example, a body code of A01
            // yields LSBZDW_DWBH IN (SELECT ZJKZDW_DWBH from ZJKZDW where ZJKZDW_JGBH='A01').
            txtDW.WhereInfo = " LSBZDW_DWBH IN (SELECT ZJKZDW_DWBH from ZJKZDW where ZJKZDW_JGBH='" + (psCurZJJGBH ?? "").Replace("'", "''") + "')";
        }

        //当选择完帮助的对应记录后保存返回值
        private void txtDW_AfterNeedHelp(object sender, EventArgs e)
        {
            // Replaces whatever was typed with the selected code and shows the matching name.
            txtDW.Text = txtDW.CodeValue.ToString();
            txtDWMC.Text = txtDW.NameValue.ToString();
        }

        //离开控件后保存帮助返回的值
        private void txtDW_AfterLoseFocus(object sender, EventArgs e)
        {
            // Runs on every focus loss, so typed text is always replaced by CodeValue; if
            // CodeValue is empty the box becomes empty and the OK check below stops the
            // submission.
            txtDW.Text = txtDW.CodeValue.ToString();
            txtDWMC.Text = txtDW.NameValue.ToString();
        }
        #endregion

        #region 协议审核提交事件
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The unit is the only required criterion; the type and state combos always hold a
            // value from their bound tables.
            if (txtDW.Text.Length == 0)
            {
                MessageBox.Show("必须选择单位！");
                txtDW.Focus();
                return;
            }
            string strWhere;
            // Seven fields in a fixed order: body code, unit code, type code, unit name, state
            // code, start date, end date. For example, body A01, unit 1001, type 03, name X, state
            // 04, no dates gives "A01,1001,03,X,04,,".
            strWhere = psCurZJJGBH + "," + txtDW.Text.Trim() + "," + cbxCKLX.SelectedValue.ToString() + "," + txtDWMC.Text + "," + cbxCDZT.SelectedValue + "," + txtQDRQ1.Text + "," + txtQDRQ2.Text;

            // The five codes match the rows bound in comboBoxCKLX_DataBind, so exactly one branch
            // runs for each selection.
            if (cbxCKLX.SelectedValue.ToString() == "03")
            {
                ZJNBXYSQAuditBill PFForm;
                PFForm = new ZJNBXYSQAuditBill();
                PFForm.ProcessID = base.ProcessID;
                PFForm.Where = strWhere;
                ZJPubFunction fn;
                fn = new ZJPubFunction();
                // Every branch passes the same "ZJ0902" code and varies only the form class and
                // its title.
                fn.OpenForm(PFForm, "ZJ0902", "内部协定协议审核");
            }
            if (cbxCKLX.SelectedValue.ToString() == "04")
            {
                DepositAgreementAuditForm PFForm;
                PFForm = new DepositAgreementAuditForm();
                PFForm.ProcessID = base.ProcessID;
                PFForm.Where = strWhere;
                ZJPubFunction fn;
                fn = new ZJPubFunction();
                fn.OpenForm(PFForm, "ZJ0902", "银行协定协议审核");
            }
            if (cbxCKLX.SelectedValue.ToString() == "05")
            {
                ZJTZXYSQAuditBill PFForm;
                PFForm = new ZJTZXYSQAuditBill();
                PFForm.ProcessID = base.ProcessID;
                PFForm.Where = strWhere;
                ZJPubFunction fn;
                fn = new ZJPubFunction();
                fn.OpenForm(PFForm, "ZJ0902", "透支协议审核");
            }
            if (cbxCKLX.SelectedValue.ToString() == "06")
            {
                ZJXEXYSQAuditBill PFForm;
                PFForm = new ZJXEXYSQAuditBill();
                PFForm.ProcessID = base.ProcessID;
                PFForm.Where = strWhere;
                ZJPubFunction fn;
                fn = new ZJPubFunction();
                fn.OpenForm(PFForm, "ZJ0902", "账户限额协议审核");
            }
            if (cbxCKLX.SelectedValue.ToString() == "07")
            {
                ZJHBXYSQAuditBill PFForm;
                PFForm = new ZJHBXYSQAuditBill();
                PFForm.ProcessID = base.ProcessID;
                PFForm.Where = strWhere;
                ZJPubFunction fn;
                fn = new ZJPubFunction();
                fn.OpenForm(PFForm, "ZJ0902", "账户划拨协议审核");
            }
        }
        #endregion

        #region 窗口关闭
        /// <summary>
        /// Detaches the panel from its parent before disposing it, so the container no longer holds
        /// a disposed control.
        /// </summary>
        private void Exit()
        {
            if (this.Parent != null)
                this.Parent.Controls.Remove(this);
            this.Dispose();
        }
        #endregion

    }
}
