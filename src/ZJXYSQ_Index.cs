/*
 * Entry screen where the user picks an agreement type, a unit and a business centre, and is then
 * sent to the application form for that type. On load it reads login values: a centre login
 * ("IfJsZx" equal to "1") gets the centre box filled from the login, while any other login has the
 * unit fixed to its own company and its centre looked up through ZJKZDW joined to ZJJGZD. Before
 * each help lookup, the handlers set WhereInfo to narrow the list. After a pick, the chosen code
 * and name are copied into the text boxes and psCurZJJGBH, which btnOk_Click then packs into one
 * comma-joined string for the chosen form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Focus.Gui;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Control
{
	public class ZJXYSQ_Index : Zalsatix.GS.Public.Biz.Control.BaseEntry
	{
        private Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo cbxCKLX;
        private System.Windows.Forms.Label label2;
        private TextHelp txtDW;
        private TextBoxEx txtDWMC;
        private Label label3;
        private Label label1;
        private Label label4;
        private TextHelp txtZJZX;
		private System.ComponentModel.Container components;

        /// <summary>
        /// Centre code sent as the first field to the target form. It is set on load and replaced
        /// each time a centre is picked in txtZJZX.
        /// </summary>
        private string psCurZJJGBH;
        private string psCurZJJGMC;
        /// <summary>
        /// Login flag "IfJsZx". A value of "1" chooses the centre path on load, and "0" limits the
        /// centre help to the unit's own centres.
        /// </summary>
        private string ifJszx = "";
        private string psRespID = "";
        private string psDWBH = "";
        private string psDWMC = "";//本级单位名称


        public ZJXYSQ_Index()
		{
			//该调用是 Windows.Forms 窗体设计器所必需的。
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
        private void InitializeComponent()
        {
            this.cbxCKLX = new Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDWMC = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtZJZX = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(182, 2);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(262, 2);
            this.btnClose.Text = "取消";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 266);
            this.pnlBottom.Size = new System.Drawing.Size(528, 70);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtZJZX);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.txtDWMC);
            this.pnlTop.Controls.Add(this.txtDW);
            this.pnlTop.Controls.Add(this.cbxCKLX);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Location = new System.Drawing.Point(40, 24);
            this.pnlTop.Size = new System.Drawing.Size(434, 239);
            // 
            // cbxCKLX
            // 
            this.cbxCKLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCKLX.Location = new System.Drawing.Point(186, 38);
            this.cbxCKLX.Name = "cbxCKLX";
            this.cbxCKLX.Size = new System.Drawing.Size(160, 20);
            this.cbxCKLX.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(89, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 23);
            this.label2.TabIndex = 18;
            this.label2.Text = "协议类型：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDWMC
            // 
            this.txtDWMC.AcceptReturn = false;
            this.txtDWMC.AcceptTab = false;
            this.txtDWMC.BackColor = System.Drawing.Color.White;
            this.txtDWMC.CodeValue = "";
            this.txtDWMC.ConvertNeed = false;
            this.txtDWMC.EnterKeySupport = true;
            this.txtDWMC.HelpImage = null;
            this.txtDWMC.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Grid;
            this.txtDWMC.Location = new System.Drawing.Point(186, 112);
            this.txtDWMC.MaskFormat = "";
            this.txtDWMC.MaxLength = 1024;
            this.txtDWMC.Multiline = false;
            this.txtDWMC.Name = "txtDWMC";
            this.txtDWMC.NeedValid = true;
            this.txtDWMC.NameField = "";
            this.txtDWMC.NameValue = "";
            this.txtDWMC.OidField = "";
            this.txtDWMC.OidValue = "";
            this.txtDWMC.PasswordChar = '\0';
            this.txtDWMC.PromptChar = "";
            this.txtDWMC.ReadOnly = true;
            this.txtDWMC.CodeField = "";
            this.txtDWMC.Size = new System.Drawing.Size(160, 21);
            this.txtDWMC.StandardParameterCodeValue = "";
            this.txtDWMC.StandardParameterNameValue = "";
            this.txtDWMC.StandardParameterOidValue = "";
            this.txtDWMC.StandardParameterTextValue = "";
            this.txtDWMC.TabIndex = 141;
            this.txtDWMC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDWMC.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Grid;
            this.txtDW.Location = new System.Drawing.Point(186, 76);
            this.txtDW.MaskFormat = "";
            this.txtDW.MaxLength = 1024;
            this.txtDW.Multiline = false;
            this.txtDW.Name = "txtDW";
            this.txtDW.NeedValid = true;
            this.txtDW.NameField = "LSBZDW_DWMC";
            this.txtDW.NameValue = "";
            this.txtDW.OidField = "LSBZDW_DWNM";
            this.txtDW.OidValue = "";
            this.txtDW.PasswordChar = '\0';
            this.txtDW.PostConditionControls = null;
            this.txtDW.PostConditionControlsTxt = "";
            this.txtDW.PreConditionControls = null;
            this.txtDW.PreConditionControlsTxt = "";
            this.txtDW.PromptChar = "";
            this.txtDW.ReadOnly = false;
            this.txtDW.SelectInfo = "SELECT LSBZDW_DWBH,LSBZDW_DWBH,LSBZDW_DWMC FROM LSBZDW WHERE LSBZDW_DWBH =\'@@\'";
            this.txtDW.Size = new System.Drawing.Size(160, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 140;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtDW.UseValue = true;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtDW.WhereInfo = "";
            this.txtDW.AfterLoseFocus += new System.EventHandler(this.txtDW_AfterLoseFocus);
            this.txtDW.AfterNeedHelp += new System.EventHandler(this.txtDW_AfterNeedHelp);
            this.txtDW.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtDW_BeforeNeedHelp);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(89, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 23);
            this.label3.TabIndex = 143;
            this.label3.Text = "单位编号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(89, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 23);
            this.label1.TabIndex = 142;
            this.label1.Text = "单位名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(89, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 23);
            this.label4.TabIndex = 144;
            this.label4.Text = "业务办理中心：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZJZX
            // 
            this.txtZJZX.AccConditionControls = null;
            this.txtZJZX.AccConditionControlsTxt = "";
            this.txtZJZX.AcceptReturn = false;
            this.txtZJZX.AcceptTab = false;
            this.txtZJZX.AccWhereInfo = "";
            this.txtZJZX.BackColor = System.Drawing.Color.White;
            this.txtZJZX.CodeField = "ZJJGZD_JGBH";
            this.txtZJZX.CodeValue = "";
            this.txtZJZX.ControlName = "txtZJZX";
            this.txtZJZX.ConvertNeed = true;
            this.txtZJZX.EnterKeySupport = true;
            this.txtZJZX.FiscalYear = "";
            this.txtZJZX.HelpDescription = "";
            this.txtZJZX.HelpImage = null;
            this.txtZJZX.HelpInfo = "ZJJGZD;ZJ1";
            this.txtZJZX.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Grid;
            this.txtZJZX.Location = new System.Drawing.Point(186, 155);
            this.txtZJZX.MaskFormat = "";
            this.txtZJZX.MaxLength = 1024;
            this.txtZJZX.Multiline = false;
            this.txtZJZX.Name = "txtZJZX";
            this.txtZJZX.NeedValid = true;
            this.txtZJZX.NameField = "ZJJGZD_JGMC";
            this.txtZJZX.NameValue = "";
            this.txtZJZX.OidField = "ZJJGZD_JGBH";
            this.txtZJZX.OidValue = "";
            this.txtZJZX.PasswordChar = '\0';
            this.txtZJZX.PostConditionControls = null;
            this.txtZJZX.PostConditionControlsTxt = "";
            this.txtZJZX.PreConditionControls = null;
            this.txtZJZX.PreConditionControlsTxt = "";
            this.txtZJZX.PromptChar = "";
            this.txtZJZX.ReadOnly = false;
            this.txtZJZX.SelectInfo = "SELECT ZJJGZD_JGBH,ZJJGZD_JGBH,ZJJGZD_JGMC FROM ZJJGZD \r\nWHERE ZJJGZD_JGBH=\'@@\'";
            this.txtZJZX.Size = new System.Drawing.Size(160, 21);
            this.txtZJZX.StandardParameterCodeValue = "";
            this.txtZJZX.StandardParameterNameValue = "";
            this.txtZJZX.StandardParameterOidValue = "";
            this.txtZJZX.StandardParameterTextValue = "";
            this.txtZJZX.TabIndex = 146;
            this.txtZJZX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZJZX.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtZJZX.UseValue = true;
            this.txtZJZX.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtZJZX.WhereInfo = "";
            this.txtZJZX.AfterNeedHelp += new System.EventHandler(this.txtZJZX_AfterNeedHelp);
            this.txtZJZX.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtZJZX_BeforeNeedHelp);
            // 
            // ZJXYSQ_Index
            // 
            this.Name = "ZJXYSQ_Index";
            this.Size = new System.Drawing.Size(528, 336);
            this.Load += new System.EventHandler(this.ZJXYSQ_Index_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region 自动生成的代码
       
        #endregion
		#region 自定义函数和构件事件
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, A'B becomes A''B.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// All four login values are read first because both branches and the later help handlers
        /// use them.
        /// </summary>
        private void ZJXYSQ_Index_Load(object sender, EventArgs e)
        {
            ifJszx = PubFunctionClient.Current.GetLoginValue("", "IfJsZx");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            psDWBH = PubFunctionClient.Current.GetLoginValue("", "CompanyID");//本级单位编号
            psDWMC = PubFunctionClient.Current.GetLoginValue("", "CompanyName");//本级单位名称
            if (ifJszx == "1")
            {
                psCurZJJGBH = PubFunctionClient.Current.GetLoginValue("", "ZjZxBH");
                psCurZJJGMC = PubFunctionClient.Current.GetLoginValue("", "ZJZXMC");
                txtZJZX.CodeValue = psCurZJJGBH;
                txtZJZX.NameValue = psCurZJJGMC;
                txtZJZX.Text = psCurZJJGMC;
            }
            else
            {
                this.txtDW.CodeValue = psDWBH;
                this.txtDW.NameValue = psDWMC;
                this.txtDW.Text = psDWBH;
                this.txtDWMC.Text = psDWMC;
                txtDW.ReadOnly = true;

                //取资金中心编号
                ZJJSPubClient.GetSrv().ZJGetJG(psDWBH, ref psCurZJJGBH, ref psCurZJJGMC);
                // If this query finds rows, the first row overwrites the centre from ZJGetJG. If
                // it finds none, txtZJZX.Text stays empty, so btnOk_Click refuses with the centre
                // message until one is picked.
                string strSql = "select zjkzdw_jgbh,zjjgzd_jgmc from ZJKZDW,zjjgzd where zjkzdw_jgbh = zjjgzd_jgbh and  zjkzdw_dwbh = '" + EscapeSql(psDWBH) + "'";
                System.Data.DataSet myDataSet = PubFunctionClient.Current.ExecSQL(strSql);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    psCurZJJGBH = myDataSet.Tables[0].Rows[0]["zjkzdw_jgbh"].ToString();//资金中心编号
                    txtZJZX.Text = myDataSet.Tables[0].Rows[0]["zjjgzd_jgmc"].ToString();

                    txtZJZX.CodeValue = psCurZJJGBH;

                    // txtZJZX_BeforeNeedHelp sets WhereInfo again before every lookup, so this
                    // value only holds until the first help request.
                    txtZJZX.WhereInfo = " zjjgzd_jgbh in (select zjkzdw_jgbh from ZJKZDW,zjjgzd where zjkzdw_jgbh = zjjgzd_jgbh and  zjkzdw_dwbh = '" + EscapeSql(psDWBH) + "')";
                }
            }

            // The combo is bound after either branch, so every login gets the same five agreement
            // types.
            this.comboBoxCKLX_DataBind(this.cbxCKLX);
        }
        /// <summary>
        /// Builds an in-memory table of five Key/Value rows, "03" to "07". Because ValueMember is
        /// Key, SelectedValue returns the two-digit key that btnOk_Click compares, while the user
        /// sees the Chinese name.
        /// </summary>
        public void comboBoxCKLX_DataBind(ComboBox vColObj)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));


            System.Data.DataRow dr = dt.NewRow();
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

        /// <summary>
        /// If the current centre differs from the login's ZjZxBH, the help lists only the login's
        /// own unit. If it matches, the help lists every unit registered under that centre in
        /// ZJKZDW, so picking another centre in txtZJZX changes which branch runs here.
        /// </summary>
        private void txtDW_BeforeNeedHelp(object sender, TextBoxCancelEventArgs e)
        {
            if (psCurZJJGBH != PubFunctionClient.Current.GetLoginValue("", "ZjZxBH"))
            {
                this.txtDW.WhereInfo = " LSBZDW_DWBH='" + EscapeSql(psDWBH) + "'";
            }
            else
            {
                this.txtDW.WhereInfo = " LSBZDW_DWBH IN (SELECT ZJKZDW_DWBH from ZJKZDW where ZJKZDW_JGBH='" + EscapeSql(psCurZJJGBH) + "')";
            }
        }

        /// <summary>
        /// Puts the chosen code in txtDW and its name in txtDWMC, so the box shows the unit code
        /// rather than the name.
        /// </summary>
        private void txtDW_AfterNeedHelp(object sender, EventArgs e)
        {
            this.txtDW.Text = this.txtDW.CodeValue.ToString();
            this.txtDWMC.Text = this.txtDW.NameValue.ToString();
        }

        /// <summary>
        /// Does the same copy on leaving the box, so any typed text is replaced by whatever
        /// CodeValue now holds.
        /// </summary>
        private void txtDW_AfterLoseFocus(object sender, EventArgs e)
        {
            this.txtDW.Text = this.txtDW.CodeValue.ToString();
            this.txtDWMC.Text = this.txtDW.NameValue.ToString();
        }

        /// <summary>
        /// Checks the unit first and then the centre, focusing the first empty box and stopping
        /// there.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.txtDW.Text.Length == 0)
            {
                MessageBox.Show("必须选择单位！");
                this.txtDW.Focus();
                return;
            }
            if (this.txtZJZX.Text.Length == 0)
            {
                MessageBox.Show("必须选择资金中心！");
                this.txtZJZX.Focus();
                return;
            }
            // The target form receives one comma-joined string: centre code, unit code, agreement
            // type key, unit name, type key again. A comma inside the unit name would shift the
            // fields after it, and the key is sent twice, so the order must match what the forms
            // split on.
            string sWher = this.psCurZJJGBH
                + "," + this.txtDW.Text.Trim()
                + "," + this.cbxCKLX.SelectedValue.ToString()
                + "," + this.txtDWMC.Text
                + "," + this.cbxCKLX.SelectedValue.ToString();
            // Each key opens a different form class with the same string, ProcessID and "ZJ0901"
            // code. The keys are distinct, so at most one of these independent checks matches.
            if (this.cbxCKLX.SelectedValue.ToString() == "03")
            {
                ZJNBXYSQBill oForm;
                oForm = new ZJNBXYSQBill();
                oForm.Where = sWher;
                oForm.ProcessID = this.ProcessID;

                ZJPubFunction oFun;
                oFun = new ZJPubFunction();
                oFun.OpenForm(oForm, "ZJ0901", "内部协定协议申请");
            }
            if (this.cbxCKLX.SelectedValue.ToString() == "04")
            {
                ZJYHXYSQBill oForm;
                oForm = new ZJYHXYSQBill();
                oForm.Where = sWher;
                oForm.ProcessID = this.ProcessID;

                ZJPubFunction oFun;
                oFun = new ZJPubFunction();
                oFun.OpenForm(oForm, "ZJ0901", "银行协定协议申请");
            }
            if (this.cbxCKLX.SelectedValue.ToString() == "05")
            {
                OverdraftAgreementApplication oForm;
                oForm = new OverdraftAgreementApplication();
                oForm.Where = sWher;
                oForm.ProcessID = this.ProcessID;

                ZJPubFunction oFun;
                oFun = new ZJPubFunction();
                oFun.OpenForm(oForm, "ZJ0901", "透支协议申请");
            }
            if (this.cbxCKLX.SelectedValue.ToString() == "06")
            {
                ZJXEXYSQBill oForm;
                oForm = new ZJXEXYSQBill();
                oForm.Where = sWher;
                oForm.ProcessID = this.ProcessID;

                ZJPubFunction oFun;
                oFun = new ZJPubFunction();
                oFun.OpenForm(oForm, "ZJ0901", "账户限额协议申请");
            }
            if (this.cbxCKLX.SelectedValue.ToString() == "07")
            {
                ZJHBXYSQBill oForm;
                oForm = new ZJHBXYSQBill();
                oForm.Where = sWher;
                oForm.ProcessID = this.ProcessID;

                ZJPubFunction oFun;
                oFun = new ZJPubFunction();
                oFun.OpenForm(oForm, "ZJ0901", "账户划拨协议申请");
            }
 
        }

        /// <summary>
        /// For a unit-level login, the help lists the centres linked to the unit. Any other value
        /// lists the login's centre plus the centres linked to units whose ZJJGZD_SSDW equals
        /// psDWBH.
        /// </summary>
        private void txtZJZX_BeforeNeedHelp(object sender, TextBoxCancelEventArgs e)
        {
            if (ifJszx == "0")//单位级
            {
                this.txtZJZX.WhereInfo = " ZJJGZD_JGBH IN (SELECT ZJKZDW_JGBH FROM ZJKZDW WHERE ZJKZDW_DWBH='" + EscapeSql(psDWBH) + "') ";
            }
            else
            {
                this.txtZJZX.WhereInfo = " ZJJGZD_JGBH='" + EscapeSql(PubFunctionClient.Current.GetLoginValue("", "ZjZxBH")) + "' OR ZJJGZD_JGBH IN (select ZJKZDW_JGBH from ZJKZDW,ZJJGZD where  ZJJGZD_SSDW='"
                    + EscapeSql(psDWBH) + "' AND ZJJGZD_SSDW=ZJKZDW_DWBH)";
            }
        }

        /// <summary>
        /// Only the code is stored here. It becomes the first field sent by btnOk_Click and also
        /// decides the branch in txtDW_BeforeNeedHelp.
        /// </summary>
        private void txtZJZX_AfterNeedHelp(object sender, EventArgs e)
        {
            this.psCurZJJGBH = this.txtZJZX.CodeValue.ToString();
        }
		#endregion

	}
}
