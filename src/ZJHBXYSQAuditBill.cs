/*
 * Windows Forms list-and-card screen for reviewing account transfer agreements: the grid lists
 * agreements returned by ZJXYPubClient, the card below shows the selected one, and the buttons
 * modify, save, audit, cancel audit, send back and print it. DictLoad reads login values and
 * builds the two-character rights flag gsQX. GetData fills the grid from the positional Where
 * string in menu use, or passes Where unchanged when lcflag is "1" (workflow use), and CardBind
 * binds the card to the selected row. RowSelectChanged and DataSave store the row's editable
 * values in the pub* fields, and btnSH refuses a row that differs from them, so edits must be
 * saved before auditing. Button enabling follows the row status ("03" pending, "04" audited) and
 * is then narrowed again by gsQX.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalsatix.GS.Public.Focus;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
using System.Data;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using System.Data.SqlClient;
using System.Data.OleDb;
using Zalsatix.GS.Public.Biz.Control.Configuration;

namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// 账户划拨协议登记(审核按钮)
	/// </summary>
	public class ZJHBXYSQAuditBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private string cczhBZBH = "";	//存出账户币种
		/// <summary>
		/// Edit marker: btnXG_Click sets it to "U" and a successful DataSave sets it back to "S".
		/// </summary>
		private string ifSaveFlag="S";

		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtCCZH;
		private System.Windows.Forms.Label label14;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
		private System.Windows.Forms.Label label26;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx crzh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx bz;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label777;
		private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHR;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtCRRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDQRQ;
		/// <summary>
		/// Fund institution code, taken from element 0 of Where in GetData; the transfer-account
		/// help limits accounts to this institution.
		/// </summary>
		private string psCurZJJGBH;
		private string psCurZJJGMC;
		private string psRespID;
		private string psCompany;
		/// <summary>
		/// Result of BillCodeIsInSeries for mClassSetCode, read once in DictLoad.
		/// </summary>
		private string mIsSeriesBillCode;
		public string mClassSetCode="ZJXYGLD";
		/// <summary>
		/// Dataset filled by the ZJXYBPLCX service call in GetData and handed to the grid; its
		/// amount and date columns are reformatted after loading.
		/// </summary>
		private System.Data.DataSet pds;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;
		/// <summary>
		/// Backs LcFlag. "1" switches GetData, DictLoad and Load to workflow behaviour; any other
		/// value, including null, takes the menu path.
		/// </summary>
		private string lcflag;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnQXSH;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnReject;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrint;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnXG;
        private Zalsatix.GS.Public.Biz.Control.TextHelp txtSHXBZH;
        private System.Windows.Forms.Label label3;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXBJeUpper;
        private System.Windows.Forms.Label label4;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXBJE;
        private System.Windows.Forms.Label label5;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJeUpper;
        private System.Windows.Forms.Label label9;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJE;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Unit code from element 1 of Where; the transfer-account help offers only accounts of
        /// this unit.
        /// </summary>
        private string mDWBH = "";
        private string mDWMC = "";
        /// <summary>
        /// Current user name from the login values; GetData puts it into empty auditor cells and
        /// btnSH records it as the auditor.
        /// </summary>
        private string vsCZR = "";
        private string vsXTRQ = "";
        /// <summary>
        /// pubCRZH and the four fields below hold the selected row's transfer account, sign date,
        /// start date, end date and remark. They are set on row change and after a successful save,
        /// and ifSaven compares the row against them.
        /// </summary>
        private string pubCRZH=string.Empty;
        private string pubQDRQ = string.Empty;
        private string pubCRRQ = string.Empty;
        private string pubDQRQ = string.Empty;
        private string pubZY = string.Empty;
        /// <summary>
        /// Rights flag built in DictLoad. The first character is "1" when the user holds XGBC (send
        /// back, save, modify) and the second is "1" when the user holds SHQXSH (audit, cancel
        /// audit). It stays empty when the rights query returns no rows.
        /// </summary>
        private string gsQX = "";

		public ZJHBXYSQAuditBill()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        public string LcFlag
        {
            get
            {
                return lcflag;
            }
            set
            {
                lcflag = value;
            }

        }
		private string @where;
		/// <summary>
		/// In menu use this is a comma-separated list of at least seven values that GetData and
		/// buttonState read by position. In workflow use it is sent unchanged to the query service.
		/// </summary>
		public string Where
		{
			get
			{
				return @where;
			}
			set
			{
				@where=value;
			}
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJHBXYSQAuditBill));
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label14 = new System.Windows.Forms.Label();
            this.txtZY = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSQRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtSQR = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label26 = new System.Windows.Forms.Label();
            this.label777 = new System.Windows.Forms.Label();
            this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.cdzt = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.cczh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.crzh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.bz = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.sqrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.txtSHRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtSHR = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtQDRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtCRRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDQRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnQXSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnReject = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnPrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnXG = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.txtSHXBZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXBJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtXBJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label18 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).BeginInit();
            this.baseFSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.txtXBJeUpper);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label11);
            this.panelEx1.Controls.Add(this.label10);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.txtXBJE);
            this.panelEx1.Controls.Add(this.txtJeUpper);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.txtSHXBZH);
            this.panelEx1.Controls.Add(this.txtDQRQ);
            this.panelEx1.Controls.Add(this.txtCRRQ);
            this.panelEx1.Controls.Add(this.txtQDRQ);
            this.panelEx1.Controls.Add(this.txtSHRQ);
            this.panelEx1.Controls.Add(this.txtSHR);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Location = new System.Drawing.Point(24, 192);
            this.panelEx1.Size = new System.Drawing.Size(624, 232);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(45, 24);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            // 
            // grid1
            // 
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(624, 184);
            this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(439, 8);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(190, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(555, 8);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(171, 8);
            this.btn_Del.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(11, 8);
            this.btn_Add.Size = new System.Drawing.Size(0, 0);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 8);
            this.panelEx2.Size = new System.Drawing.Size(624, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(12, 19);
            this.pnlOuter.Size = new System.Drawing.Size(666, 496);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnPrePrint);
            this.pnlButton.Controls.Add(this.btnQXSH);
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Controls.Add(this.btnReject);
            this.pnlButton.Controls.Add(this.btnPrint);
            this.pnlButton.Controls.Add(this.btnXG);
            this.pnlButton.Location = new System.Drawing.Point(24, 424);
            this.pnlButton.Size = new System.Drawing.Size(624, 45);
            this.pnlButton.Controls.SetChildIndex(this.btnXG, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnReject, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnQXSH, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrePrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Location = new System.Drawing.Point(0, 519);
            this.sttsBar.Size = new System.Drawing.Size(690, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 690;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(690, 543);
            // 
            // txtDW
            // 
            this.txtDW.AcceptReturn = false;
            this.txtDW.AcceptTab = false;
            this.txtDW.BackColor = System.Drawing.Color.White;
            this.txtDW.CodeField = "";
            this.txtDW.CodeValue = "";
            this.txtDW.ConvertNeed = false;
            this.txtDW.EnterKeySupport = true;
            this.txtDW.HelpImage = null;
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtDW.Location = new System.Drawing.Point(400, 8);
            this.txtDW.MaskFormat = "";
            this.txtDW.MaxLength = 1024;
            this.txtDW.Multiline = false;
            this.txtDW.Name = "txtDW";
            this.txtDW.NameField = "";
            this.txtDW.NameValue = "";
            this.txtDW.NeedValid = true;
            this.txtDW.OidField = "";
            this.txtDW.OidValue = "";
            this.txtDW.PasswordChar = '\0';
            this.txtDW.PromptChar = "";
            this.txtDW.ReadOnly = true;
            this.txtDW.Size = new System.Drawing.Size(216, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 2;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(320, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 133;
            this.label2.Text = "单    位：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXYBH
            // 
            this.txtXYBH.AcceptReturn = false;
            this.txtXYBH.AcceptTab = false;
            this.txtXYBH.BackColor = System.Drawing.Color.White;
            this.txtXYBH.CodeField = "";
            this.txtXYBH.CodeValue = "";
            this.txtXYBH.ConvertNeed = false;
            this.txtXYBH.EnterKeySupport = true;
            this.txtXYBH.HelpImage = null;
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtXYBH.Location = new System.Drawing.Point(80, 8);
            this.txtXYBH.MaskFormat = "";
            this.txtXYBH.MaxLength = 1024;
            this.txtXYBH.Multiline = false;
            this.txtXYBH.Name = "txtXYBH";
            this.txtXYBH.NameField = "";
            this.txtXYBH.NameValue = "";
            this.txtXYBH.NeedValid = false;
            this.txtXYBH.OidField = "";
            this.txtXYBH.OidValue = "";
            this.txtXYBH.PasswordChar = '\0';
            this.txtXYBH.PromptChar = "";
            this.txtXYBH.ReadOnly = true;
            this.txtXYBH.Size = new System.Drawing.Size(208, 21);
            this.txtXYBH.StandardParameterCodeValue = "";
            this.txtXYBH.StandardParameterNameValue = "";
            this.txtXYBH.StandardParameterOidValue = "";
            this.txtXYBH.StandardParameterTextValue = "";
            this.txtXYBH.TabIndex = 1;
            this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 131;
            this.label1.Text = "协议编号：";
            // 
            // txtCCZH
            // 
            this.txtCCZH.AccConditionControls = null;
            this.txtCCZH.AccConditionControlsTxt = "";
            this.txtCCZH.AcceptReturn = false;
            this.txtCCZH.AcceptTab = false;
            this.txtCCZH.AccWhereInfo = "";
            this.txtCCZH.BackColor = System.Drawing.Color.White;
            this.txtCCZH.CodeField = "XYZHBH";
            this.txtCCZH.CodeValue = "";
            this.txtCCZH.ControlName = "";
            this.txtCCZH.ConvertNeed = true;
            this.txtCCZH.EnterKeySupport = true;
            this.txtCCZH.FiscalYear = "";
            this.txtCCZH.HelpDescription = "账户帮助";
            this.txtCCZH.HelpImage = null;
            this.txtCCZH.HelpInfo = "ZJZH;ZJ0";
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.StandardParameter;
            this.txtCCZH.Location = new System.Drawing.Point(80, 34);
            this.txtCCZH.MaskFormat = "";
            this.txtCCZH.MaxLength = 1024;
            this.txtCCZH.Multiline = false;
            this.txtCCZH.Name = "txtCCZH";
            this.txtCCZH.NameField = "XYZHMC";
            this.txtCCZH.NameValue = "";
            this.txtCCZH.NeedValid = true;
            this.txtCCZH.OidField = "ZJXYB_XYZH";
            this.txtCCZH.OidValue = "";
            this.txtCCZH.PasswordChar = '\0';
            this.txtCCZH.PostConditionControls = null;
            this.txtCCZH.PostConditionControlsTxt = "";
            this.txtCCZH.PreConditionControls = null;
            this.txtCCZH.PreConditionControlsTxt = "";
            this.txtCCZH.PromptChar = "";
            this.txtCCZH.ReadOnly = true;
            this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHNM=\'@@\'\r\n\r\n";
            this.txtCCZH.Size = new System.Drawing.Size(208, 21);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 3;
            this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(8, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 185;
            this.label14.Text = "协定账户：";
            // 
            // txtZY
            // 
            this.txtZY.AcceptReturn = false;
            this.txtZY.AcceptTab = false;
            this.txtZY.BackColor = System.Drawing.Color.White;
            this.txtZY.CodeField = "";
            this.txtZY.CodeValue = "";
            this.txtZY.ConvertNeed = false;
            this.txtZY.EnterKeySupport = true;
            this.txtZY.HelpImage = null;
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtZY.Location = new System.Drawing.Point(80, 160);
            this.txtZY.MaskFormat = "";
            this.txtZY.MaxLength = 120;
            this.txtZY.Multiline = false;
            this.txtZY.Name = "txtZY";
            this.txtZY.NameField = "";
            this.txtZY.NameValue = "";
            this.txtZY.NeedValid = true;
            this.txtZY.OidField = "";
            this.txtZY.OidValue = "";
            this.txtZY.PasswordChar = '\0';
            this.txtZY.PromptChar = "";
            this.txtZY.ReadOnly = true;
            this.txtZY.Size = new System.Drawing.Size(536, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 9;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(9, 166);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 195;
            this.label29.Text = "备    注：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSQRQ
            // 
            this.txtSQRQ.AcceptReturn = false;
            this.txtSQRQ.AcceptTab = false;
            this.txtSQRQ.BackColor = System.Drawing.Color.White;
            this.txtSQRQ.CodeField = "";
            this.txtSQRQ.CodeValue = "";
            this.txtSQRQ.ConvertNeed = false;
            this.txtSQRQ.Enabled = false;
            this.txtSQRQ.EnterKeySupport = true;
            this.txtSQRQ.HelpImage = null;
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.DateSelectMask;
            this.txtSQRQ.Location = new System.Drawing.Point(400, 184);
            this.txtSQRQ.MaskFormat = "2006.06.12";
            this.txtSQRQ.MaxLength = 1024;
            this.txtSQRQ.Multiline = false;
            this.txtSQRQ.Name = "txtSQRQ";
            this.txtSQRQ.NameField = "";
            this.txtSQRQ.NameValue = "";
            this.txtSQRQ.NeedValid = true;
            this.txtSQRQ.OidField = "";
            this.txtSQRQ.OidValue = "";
            this.txtSQRQ.PasswordChar = '\0';
            this.txtSQRQ.PromptChar = "";
            this.txtSQRQ.ReadOnly = true;
            this.txtSQRQ.Size = new System.Drawing.Size(216, 21);
            this.txtSQRQ.StandardParameterCodeValue = "";
            this.txtSQRQ.StandardParameterNameValue = "";
            this.txtSQRQ.StandardParameterOidValue = "";
            this.txtSQRQ.StandardParameterTextValue = "";
            this.txtSQRQ.TabIndex = 199;
            this.txtSQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSQRQ.UseValue = false;
            this.txtSQRQ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // txtSQR
            // 
            this.txtSQR.AcceptReturn = false;
            this.txtSQR.AcceptTab = false;
            this.txtSQR.BackColor = System.Drawing.Color.White;
            this.txtSQR.CodeField = "";
            this.txtSQR.CodeValue = "";
            this.txtSQR.ConvertNeed = false;
            this.txtSQR.EnterKeySupport = true;
            this.txtSQR.HelpImage = null;
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtSQR.Location = new System.Drawing.Point(80, 184);
            this.txtSQR.MaskFormat = "";
            this.txtSQR.MaxLength = 1024;
            this.txtSQR.Multiline = false;
            this.txtSQR.Name = "txtSQR";
            this.txtSQR.NameField = "";
            this.txtSQR.NameValue = "";
            this.txtSQR.NeedValid = true;
            this.txtSQR.OidField = "";
            this.txtSQR.OidValue = "";
            this.txtSQR.PasswordChar = '\0';
            this.txtSQR.PromptChar = "";
            this.txtSQR.ReadOnly = true;
            this.txtSQR.Size = new System.Drawing.Size(208, 21);
            this.txtSQR.StandardParameterCodeValue = "";
            this.txtSQR.StandardParameterNameValue = "";
            this.txtSQR.StandardParameterOidValue = "";
            this.txtSQR.StandardParameterTextValue = "";
            this.txtSQR.TabIndex = 198;
            this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(320, 187);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 197;
            this.label26.Text = "申请日期：";
            // 
            // label777
            // 
            this.label777.AutoSize = true;
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(9, 187);
            this.label777.Name = "label777";
            this.label777.Size = new System.Drawing.Size(65, 12);
            this.label777.TabIndex = 196;
            this.label777.Text = "申 请 人：";
            this.label777.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridExTableStyle1
            // 
            this.dataGridExTableStyle1.AllowSorting = false;
            this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((byte)(244)), ((byte)(247)), ((byte)(252)));
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.xybh,
            this.cdzt,
            this.cczh,
            this.crzh,
            this.bz,
            this.je,
            this.sqrq});
            this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((byte)(136)), ((byte)(141)), ((byte)(145)));
            this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((byte)(132)), ((byte)(140)), ((byte)(151)));
            this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.dataGridExTableStyle1.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.LinkColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.PreferredRowHeight = 20;
            this.dataGridExTableStyle1.RowHeaderWidth = 30;
            this.dataGridExTableStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(208)), ((byte)(212)), ((byte)(224)));
            this.dataGridExTableStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // xybh
            // 
            this.xybh.CodeField = null;
            this.xybh.ContextMenuEnabled = false;
            this.xybh.CustomFormat = "yyyy.MM.dd";
            this.xybh.EditText = "";
            this.xybh.FilterField = true;
            this.xybh.Format = "";
            this.xybh.FormatInfo = null;
            this.xybh.HeaderText = "协议编号";
            this.xybh.HelpCode = "";
            this.xybh.HelpFiscalYear = "";
            this.xybh.HelpName = "";
            this.xybh.HelpQueryWhere = "";
            this.xybh.HelpWhere = "";
            this.xybh.IsNum = false;
            this.xybh.MappingName = "ZJXYB_XYBH";
            this.xybh.MaxLength = 128;
            this.xybh.NeedHelp = false;
            this.xybh.NullText = "";
            this.xybh.ReadOnly = true;
            this.xybh.StandardParameter = "";
            this.xybh.Text = "协议编号";
            this.xybh.Visible = true;
            this.xybh.Width = 120;
            // 
            // cdzt
            // 
            this.cdzt.CodeField = null;
            this.cdzt.ContextMenuEnabled = false;
            this.cdzt.CustomFormat = "yyyy.MM.dd";
            this.cdzt.EditText = "";
            this.cdzt.FilterField = true;
            this.cdzt.Format = "";
            this.cdzt.FormatInfo = null;
            this.cdzt.HeaderText = "协议状态";
            this.cdzt.HelpCode = "";
            this.cdzt.HelpFiscalYear = "";
            this.cdzt.HelpName = "";
            this.cdzt.HelpQueryWhere = "";
            this.cdzt.HelpWhere = "";
            this.cdzt.IsNum = false;
            this.cdzt.MappingName = "zjxyb_cdzt";
            this.cdzt.MaxLength = 128;
            this.cdzt.NeedHelp = false;
            this.cdzt.NullText = "";
            this.cdzt.ReadOnly = true;
            this.cdzt.StandardParameter = "";
            this.cdzt.Text = "协议状态";
            this.cdzt.Visible = true;
            this.cdzt.Width = 70;
            // 
            // cczh
            // 
            this.cczh.CodeField = null;
            this.cczh.ContextMenuEnabled = false;
            this.cczh.CustomFormat = "yyyy.MM.dd";
            this.cczh.EditText = "";
            this.cczh.FilterField = true;
            this.cczh.Format = "";
            this.cczh.FormatInfo = null;
            this.cczh.HeaderText = "协议账户";
            this.cczh.HelpCode = "";
            this.cczh.HelpFiscalYear = "";
            this.cczh.HelpName = "";
            this.cczh.HelpQueryWhere = "";
            this.cczh.HelpWhere = "";
            this.cczh.IsNum = false;
            this.cczh.MappingName = "XYZHMC";
            this.cczh.MaxLength = 128;
            this.cczh.NeedHelp = false;
            this.cczh.NullText = "";
            this.cczh.ReadOnly = true;
            this.cczh.StandardParameter = "";
            this.cczh.Text = "协议账户";
            this.cczh.Visible = true;
            this.cczh.Width = 110;
            // 
            // crzh
            // 
            this.crzh.CodeField = null;
            this.crzh.ContextMenuEnabled = false;
            this.crzh.CustomFormat = "yyyy.MM.dd";
            this.crzh.EditText = "";
            this.crzh.FilterField = true;
            this.crzh.Format = "";
            this.crzh.FormatInfo = null;
            this.crzh.HeaderText = "上划下拨账户";
            this.crzh.HelpCode = "";
            this.crzh.HelpFiscalYear = "";
            this.crzh.HelpName = "";
            this.crzh.HelpQueryWhere = "";
            this.crzh.HelpWhere = "";
            this.crzh.IsNum = false;
            this.crzh.MappingName = "DFZHMC";
            this.crzh.MaxLength = 128;
            this.crzh.NeedHelp = false;
            this.crzh.NullText = "";
            this.crzh.ReadOnly = true;
            this.crzh.StandardParameter = "";
            this.crzh.Text = "上划下拨账户";
            this.crzh.Visible = true;
            this.crzh.Width = 110;
            // 
            // bz
            // 
            this.bz.CodeField = null;
            this.bz.ContextMenuEnabled = false;
            this.bz.CustomFormat = "yyyy.MM.dd";
            this.bz.EditText = "";
            this.bz.FilterField = true;
            this.bz.Format = "";
            this.bz.FormatInfo = null;
            this.bz.HeaderText = "上划限额";
            this.bz.HelpCode = "";
            this.bz.HelpFiscalYear = "";
            this.bz.HelpName = "";
            this.bz.HelpQueryWhere = "";
            this.bz.HelpWhere = "";
            this.bz.IsNum = false;
            this.bz.MappingName = "Formated_SHJE";
            this.bz.MaxLength = 128;
            this.bz.NeedHelp = false;
            this.bz.NullText = "";
            this.bz.ReadOnly = true;
            this.bz.StandardParameter = "";
            this.bz.Text = "上划限额";
            this.bz.Visible = true;
            this.bz.Width = 55;
            // 
            // je
            // 
            this.je.CodeField = null;
            this.je.ContextMenuEnabled = false;
            this.je.CustomFormat = "yyyy.MM.dd";
            this.je.EditText = "";
            this.je.FilterField = true;
            this.je.Format = "";
            this.je.FormatInfo = null;
            this.je.HeaderText = "下划限额";
            this.je.HelpCode = "";
            this.je.HelpFiscalYear = "";
            this.je.HelpName = "";
            this.je.HelpQueryWhere = "";
            this.je.HelpWhere = "";
            this.je.IsNum = false;
            this.je.MappingName = "Formated_XHJE";
            this.je.MaxLength = 128;
            this.je.NeedHelp = false;
            this.je.NullText = "";
            this.je.ReadOnly = true;
            this.je.StandardParameter = "";
            this.je.Text = "下划限额";
            this.je.Visible = true;
            this.je.Width = 70;
            // 
            // sqrq
            // 
            this.sqrq.CodeField = null;
            this.sqrq.ContextMenuEnabled = false;
            this.sqrq.CustomFormat = "yyyy.MM.dd";
            this.sqrq.EditText = "";
            this.sqrq.FilterField = true;
            this.sqrq.Format = "yyyy.MM.dd";
            this.sqrq.FormatInfo = null;
            this.sqrq.HeaderText = "申请日期";
            this.sqrq.HelpCode = "";
            this.sqrq.HelpFiscalYear = "";
            this.sqrq.HelpName = "";
            this.sqrq.HelpQueryWhere = "";
            this.sqrq.HelpWhere = "";
            this.sqrq.InputType = Zalsatix.GS.Public.Focus.GuiControl.TextboxInputType.Date;
            this.sqrq.IsNum = false;
            this.sqrq.MappingName = "ZJXYB_SQRQ";
            this.sqrq.MaxLength = 128;
            this.sqrq.NeedHelp = false;
            this.sqrq.NullText = "";
            this.sqrq.ReadOnly = true;
            this.sqrq.StandardParameter = "";
            this.sqrq.Text = "申请日期";
            this.sqrq.Visible = true;
            this.sqrq.Width = 70;
            // 
            // txtSHRQ
            // 
            this.txtSHRQ.AcceptReturn = false;
            this.txtSHRQ.AcceptTab = false;
            this.txtSHRQ.BackColor = System.Drawing.Color.White;
            this.txtSHRQ.CodeField = "";
            this.txtSHRQ.CodeValue = "";
            this.txtSHRQ.ConvertNeed = false;
            this.txtSHRQ.EnterKeySupport = true;
            this.txtSHRQ.HelpImage = null;
            this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.DateSelectMask;
            this.txtSHRQ.Location = new System.Drawing.Point(400, 208);
            this.txtSHRQ.MaskFormat = "2006.06.12";
            this.txtSHRQ.MaxLength = 1024;
            this.txtSHRQ.Multiline = false;
            this.txtSHRQ.Name = "txtSHRQ";
            this.txtSHRQ.NameField = "";
            this.txtSHRQ.NameValue = "";
            this.txtSHRQ.NeedValid = true;
            this.txtSHRQ.OidField = "";
            this.txtSHRQ.OidValue = "";
            this.txtSHRQ.PasswordChar = '\0';
            this.txtSHRQ.PromptChar = "";
            this.txtSHRQ.ReadOnly = true;
            this.txtSHRQ.Size = new System.Drawing.Size(216, 21);
            this.txtSHRQ.StandardParameterCodeValue = "";
            this.txtSHRQ.StandardParameterNameValue = "";
            this.txtSHRQ.StandardParameterOidValue = "";
            this.txtSHRQ.StandardParameterTextValue = "";
            this.txtSHRQ.TabIndex = 203;
            this.txtSHRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSHRQ.UseValue = false;
            this.txtSHRQ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // txtSHR
            // 
            this.txtSHR.AcceptReturn = false;
            this.txtSHR.AcceptTab = false;
            this.txtSHR.BackColor = System.Drawing.Color.White;
            this.txtSHR.CodeField = "";
            this.txtSHR.CodeValue = "";
            this.txtSHR.ConvertNeed = false;
            this.txtSHR.EnterKeySupport = true;
            this.txtSHR.HelpImage = null;
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtSHR.Location = new System.Drawing.Point(80, 208);
            this.txtSHR.MaskFormat = "";
            this.txtSHR.MaxLength = 1024;
            this.txtSHR.Multiline = false;
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.NameField = "";
            this.txtSHR.NameValue = "";
            this.txtSHR.NeedValid = true;
            this.txtSHR.OidField = "";
            this.txtSHR.OidValue = "";
            this.txtSHR.PasswordChar = '\0';
            this.txtSHR.PromptChar = "";
            this.txtSHR.ReadOnly = true;
            this.txtSHR.Size = new System.Drawing.Size(208, 21);
            this.txtSHR.StandardParameterCodeValue = "";
            this.txtSHR.StandardParameterNameValue = "";
            this.txtSHR.StandardParameterOidValue = "";
            this.txtSHR.StandardParameterTextValue = "";
            this.txtSHR.TabIndex = 202;
            this.txtSHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSHR.UseValue = false;
            this.txtSHR.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(320, 211);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 201;
            this.label6.Text = "审核日期：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 200;
            this.label7.Text = "审 核 人：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(8, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 204;
            this.label8.Text = "签订日期：";
            // 
            // txtQDRQ
            // 
            this.txtQDRQ.AcceptReturn = false;
            this.txtQDRQ.AcceptTab = false;
            this.txtQDRQ.BackColor = System.Drawing.Color.White;
            this.txtQDRQ.CodeField = "";
            this.txtQDRQ.CodeValue = "";
            this.txtQDRQ.ConvertNeed = false;
            this.txtQDRQ.EnterKeySupport = true;
            this.txtQDRQ.HelpImage = null;
            this.txtQDRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.DateSelectMask;
            this.txtQDRQ.Location = new System.Drawing.Point(80, 112);
            this.txtQDRQ.MaskFormat = "2006.06.12";
            this.txtQDRQ.MaxLength = 1024;
            this.txtQDRQ.Multiline = false;
            this.txtQDRQ.Name = "txtQDRQ";
            this.txtQDRQ.NameField = "";
            this.txtQDRQ.NameValue = "";
            this.txtQDRQ.NeedValid = true;
            this.txtQDRQ.OidField = "";
            this.txtQDRQ.OidValue = "";
            this.txtQDRQ.PasswordChar = '\0';
            this.txtQDRQ.PromptChar = "";
            this.txtQDRQ.ReadOnly = true;
            this.txtQDRQ.Size = new System.Drawing.Size(208, 21);
            this.txtQDRQ.StandardParameterCodeValue = "";
            this.txtQDRQ.StandardParameterNameValue = "";
            this.txtQDRQ.StandardParameterOidValue = "";
            this.txtQDRQ.StandardParameterTextValue = "";
            this.txtQDRQ.TabIndex = 205;
            this.txtQDRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtQDRQ.UseValue = false;
            this.txtQDRQ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtQDRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtQDRQ_LostFocusBefore);
            // 
            // txtCRRQ
            // 
            this.txtCRRQ.AcceptReturn = false;
            this.txtCRRQ.AcceptTab = false;
            this.txtCRRQ.BackColor = System.Drawing.Color.White;
            this.txtCRRQ.CodeField = "";
            this.txtCRRQ.CodeValue = "";
            this.txtCRRQ.ConvertNeed = false;
            this.txtCRRQ.EnterKeySupport = true;
            this.txtCRRQ.HelpImage = null;
            this.txtCRRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.DateSelectMask;
            this.txtCRRQ.Location = new System.Drawing.Point(400, 112);
            this.txtCRRQ.MaskFormat = "2006.06.12";
            this.txtCRRQ.MaxLength = 1024;
            this.txtCRRQ.Multiline = false;
            this.txtCRRQ.Name = "txtCRRQ";
            this.txtCRRQ.NameField = "";
            this.txtCRRQ.NameValue = "";
            this.txtCRRQ.NeedValid = true;
            this.txtCRRQ.OidField = "";
            this.txtCRRQ.OidValue = "";
            this.txtCRRQ.PasswordChar = '\0';
            this.txtCRRQ.PromptChar = "";
            this.txtCRRQ.ReadOnly = true;
            this.txtCRRQ.Size = new System.Drawing.Size(216, 21);
            this.txtCRRQ.StandardParameterCodeValue = "";
            this.txtCRRQ.StandardParameterNameValue = "";
            this.txtCRRQ.StandardParameterOidValue = "";
            this.txtCRRQ.StandardParameterTextValue = "";
            this.txtCRRQ.TabIndex = 207;
            this.txtCRRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(320, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 206;
            this.label10.Text = "起始日期：";
            // 
            // txtDQRQ
            // 
            this.txtDQRQ.AcceptReturn = false;
            this.txtDQRQ.AcceptTab = false;
            this.txtDQRQ.BackColor = System.Drawing.Color.White;
            this.txtDQRQ.CodeField = "";
            this.txtDQRQ.CodeValue = "";
            this.txtDQRQ.ConvertNeed = false;
            this.txtDQRQ.EnterKeySupport = true;
            this.txtDQRQ.HelpImage = null;
            this.txtDQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.DateSelectMask;
            this.txtDQRQ.Location = new System.Drawing.Point(80, 136);
            this.txtDQRQ.MaskFormat = "2006.06.12";
            this.txtDQRQ.MaxLength = 1024;
            this.txtDQRQ.Multiline = false;
            this.txtDQRQ.Name = "txtDQRQ";
            this.txtDQRQ.NameField = "";
            this.txtDQRQ.NameValue = "";
            this.txtDQRQ.NeedValid = true;
            this.txtDQRQ.OidField = "";
            this.txtDQRQ.OidValue = "";
            this.txtDQRQ.PasswordChar = '\0';
            this.txtDQRQ.PromptChar = "";
            this.txtDQRQ.ReadOnly = true;
            this.txtDQRQ.Size = new System.Drawing.Size(208, 21);
            this.txtDQRQ.StandardParameterCodeValue = "";
            this.txtDQRQ.StandardParameterNameValue = "";
            this.txtDQRQ.StandardParameterOidValue = "";
            this.txtDQRQ.StandardParameterTextValue = "";
            this.txtDQRQ.TabIndex = 209;
            this.txtDQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDQRQ.UseValue = false;
            this.txtDQRQ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(8, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 208;
            this.label11.Text = "截止日期：";
            // 
            // btnPrePrint
            // 
            this.btnPrePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrePrint.DisplayBox = true;
            this.btnPrePrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageDisabled")));
            this.btnPrePrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageEnabled")));
            this.btnPrePrint.Location = new System.Drawing.Point(477, 8);
            this.btnPrePrint.Name = "btnPrePrint";
            this.btnPrePrint.Size = new System.Drawing.Size(70, 20);
            this.btnPrePrint.SizeToLabel = true;
            this.btnPrePrint.TabIndex = 57;
            this.btnPrePrint.Tag = "save";
            this.btnPrePrint.Text = "打印预览(&V)";
            this.btnPrePrint.Click += new System.EventHandler(this.btnPrePrint_Click);
            // 
            // btnQXSH
            // 
            this.btnQXSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnQXSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQXSH.DisplayBox = true;
            this.btnQXSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageDisabled")));
            this.btnQXSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageEnabled")));
            this.btnQXSH.Location = new System.Drawing.Point(329, 8);
            this.btnQXSH.Name = "btnQXSH";
            this.btnQXSH.Size = new System.Drawing.Size(70, 20);
            this.btnQXSH.SizeToLabel = true;
            this.btnQXSH.TabIndex = 56;
            this.btnQXSH.Tag = "save";
            this.btnQXSH.Text = "取消审核(&C)";
            this.btnQXSH.Click += new System.EventHandler(this.btnQXSH_Click);
            // 
            // btnSH
            // 
            this.btnSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSH.DisplayBox = true;
            this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
            this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
            this.btnSH.Location = new System.Drawing.Point(262, 8);
            this.btnSH.Name = "btnSH";
            this.btnSH.Size = new System.Drawing.Size(58, 20);
            this.btnSH.SizeToLabel = true;
            this.btnSH.TabIndex = 55;
            this.btnSH.Tag = "save";
            this.btnSH.Text = "审核(&A)";
            this.btnSH.Click += new System.EventHandler(this.btnSH_Click);
            // 
            // btnReject
            // 
            this.btnReject.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReject.DisplayBox = true;
            this.btnReject.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnReject.ImageDisabled")));
            this.btnReject.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnReject.ImageEnabled")));
            this.btnReject.Location = new System.Drawing.Point(46, 8);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(58, 20);
            this.btnReject.SizeToLabel = true;
            this.btnReject.TabIndex = 54;
            this.btnReject.Tag = "save";
            this.btnReject.Text = "退回(&R)";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DisplayBox = true;
            this.btnPrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageDisabled")));
            this.btnPrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageEnabled")));
            this.btnPrint.Location = new System.Drawing.Point(409, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(58, 20);
            this.btnPrint.SizeToLabel = true;
            this.btnPrint.TabIndex = 53;
            this.btnPrint.Tag = "save";
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnXG
            // 
            this.btnXG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnXG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXG.DisplayBox = true;
            this.btnXG.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.btnXG.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.btnXG.Location = new System.Drawing.Point(118, 8);
            this.btnXG.Name = "btnXG";
            this.btnXG.Size = new System.Drawing.Size(58, 20);
            this.btnXG.SizeToLabel = true;
            this.btnXG.TabIndex = 52;
            this.btnXG.Tag = "save";
            this.btnXG.Text = "修改(&M)";
            this.btnXG.Click += new System.EventHandler(this.btnXG_Click);
            // 
            // txtSHXBZH
            // 
            this.txtSHXBZH.AccConditionControls = null;
            this.txtSHXBZH.AccConditionControlsTxt = "";
            this.txtSHXBZH.AcceptReturn = false;
            this.txtSHXBZH.AcceptTab = false;
            this.txtSHXBZH.AccWhereInfo = "";
            this.txtSHXBZH.BackColor = System.Drawing.Color.White;
            this.txtSHXBZH.CodeField = "DFZHBH";
            this.txtSHXBZH.CodeValue = "";
            this.txtSHXBZH.ControlName = "";
            this.txtSHXBZH.ConvertNeed = true;
            this.txtSHXBZH.EnterKeySupport = true;
            this.txtSHXBZH.FiscalYear = "";
            this.txtSHXBZH.HelpDescription = "账户帮助";
            this.txtSHXBZH.HelpImage = null;
            this.txtSHXBZH.HelpInfo = "ZJZH;ZJ0";
            this.txtSHXBZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.StandardParameter;
            this.txtSHXBZH.Location = new System.Drawing.Point(400, 34);
            this.txtSHXBZH.MaskFormat = "";
            this.txtSHXBZH.MaxLength = 1024;
            this.txtSHXBZH.Multiline = false;
            this.txtSHXBZH.Name = "txtSHXBZH";
            this.txtSHXBZH.NameField = "DFZHMC";
            this.txtSHXBZH.NameValue = "";
            this.txtSHXBZH.NeedValid = true;
            this.txtSHXBZH.OidField = "ZJXYB_DFZH";
            this.txtSHXBZH.OidValue = "";
            this.txtSHXBZH.PasswordChar = '\0';
            this.txtSHXBZH.PostConditionControls = null;
            this.txtSHXBZH.PostConditionControlsTxt = "";
            this.txtSHXBZH.PreConditionControls = null;
            this.txtSHXBZH.PreConditionControlsTxt = "";
            this.txtSHXBZH.PromptChar = "";
            this.txtSHXBZH.ReadOnly = true;
            this.txtSHXBZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHNM=\'@@\'\r\n\r\n";
            this.txtSHXBZH.Size = new System.Drawing.Size(216, 21);
            this.txtSHXBZH.StandardParameterCodeValue = "";
            this.txtSHXBZH.StandardParameterNameValue = "";
            this.txtSHXBZH.StandardParameterOidValue = "";
            this.txtSHXBZH.StandardParameterTextValue = "";
            this.txtSHXBZH.TabIndex = 229;
            this.txtSHXBZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHXBZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSHXBZH.UseValue = false;
            this.txtSHXBZH.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtSHXBZH.WhereInfo = "";
            this.txtSHXBZH.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtCRZH_BeforeNeedHelp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(296, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 230;
            this.label3.Text = "上划下拨账户：";
            // 
            // txtXBJeUpper
            // 
            this.txtXBJeUpper.AcceptReturn = false;
            this.txtXBJeUpper.AcceptTab = false;
            this.txtXBJeUpper.BackColor = System.Drawing.Color.White;
            this.txtXBJeUpper.CodeField = "";
            this.txtXBJeUpper.CodeValue = "";
            this.txtXBJeUpper.ConvertNeed = false;
            this.txtXBJeUpper.EnterKeySupport = true;
            this.txtXBJeUpper.HelpImage = null;
            this.txtXBJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtXBJeUpper.Location = new System.Drawing.Point(400, 86);
            this.txtXBJeUpper.MaskFormat = "";
            this.txtXBJeUpper.MaxLength = 1024;
            this.txtXBJeUpper.Multiline = false;
            this.txtXBJeUpper.Name = "txtXBJeUpper";
            this.txtXBJeUpper.NameField = "";
            this.txtXBJeUpper.NameValue = "";
            this.txtXBJeUpper.NeedValid = true;
            this.txtXBJeUpper.OidField = "";
            this.txtXBJeUpper.OidValue = "";
            this.txtXBJeUpper.PasswordChar = '\0';
            this.txtXBJeUpper.PromptChar = "";
            this.txtXBJeUpper.ReadOnly = true;
            this.txtXBJeUpper.Size = new System.Drawing.Size(216, 21);
            this.txtXBJeUpper.StandardParameterCodeValue = "";
            this.txtXBJeUpper.StandardParameterNameValue = "";
            this.txtXBJeUpper.StandardParameterOidValue = "";
            this.txtXBJeUpper.StandardParameterTextValue = "";
            this.txtXBJeUpper.TabIndex = 238;
            this.txtXBJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXBJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXBJeUpper.UseValue = false;
            this.txtXBJeUpper.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(320, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 237;
            this.label4.Text = "金额大写：";
            // 
            // txtXBJE
            // 
            this.txtXBJE.AcceptReturn = false;
            this.txtXBJE.AcceptTab = false;
            this.txtXBJE.BackColor = System.Drawing.Color.White;
            this.txtXBJE.CodeField = "";
            this.txtXBJE.CodeValue = "";
            this.txtXBJE.ConvertNeed = false;
            this.txtXBJE.EnterKeySupport = true;
            this.txtXBJE.HelpImage = null;
            this.txtXBJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtXBJE.Location = new System.Drawing.Point(80, 86);
            this.txtXBJE.MaskFormat = "";
            this.txtXBJE.MaxLength = 1024;
            this.txtXBJE.Multiline = false;
            this.txtXBJE.Name = "txtXBJE";
            this.txtXBJE.NameField = "";
            this.txtXBJE.NameValue = "";
            this.txtXBJE.NeedValid = true;
            this.txtXBJE.OidField = "";
            this.txtXBJE.OidValue = "";
            this.txtXBJE.PasswordChar = '\0';
            this.txtXBJE.PromptChar = "";
            this.txtXBJE.ReadOnly = true;
            this.txtXBJE.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtXBJE.Size = new System.Drawing.Size(208, 21);
            this.txtXBJE.StandardParameterCodeValue = "";
            this.txtXBJE.StandardParameterNameValue = "";
            this.txtXBJE.StandardParameterOidValue = "";
            this.txtXBJE.StandardParameterTextValue = "";
            this.txtXBJE.TabIndex = 235;
            this.txtXBJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXBJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXBJE.UseValue = false;
            this.txtXBJE.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 236;
            this.label5.Text = "下拨限额：";
            // 
            // txtJeUpper
            // 
            this.txtJeUpper.AcceptReturn = false;
            this.txtJeUpper.AcceptTab = false;
            this.txtJeUpper.BackColor = System.Drawing.Color.White;
            this.txtJeUpper.CodeField = "";
            this.txtJeUpper.CodeValue = "";
            this.txtJeUpper.ConvertNeed = false;
            this.txtJeUpper.EnterKeySupport = true;
            this.txtJeUpper.HelpImage = null;
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtJeUpper.Location = new System.Drawing.Point(400, 60);
            this.txtJeUpper.MaskFormat = "";
            this.txtJeUpper.MaxLength = 1024;
            this.txtJeUpper.Multiline = false;
            this.txtJeUpper.Name = "txtJeUpper";
            this.txtJeUpper.NameField = "";
            this.txtJeUpper.NameValue = "";
            this.txtJeUpper.NeedValid = true;
            this.txtJeUpper.OidField = "";
            this.txtJeUpper.OidValue = "";
            this.txtJeUpper.PasswordChar = '\0';
            this.txtJeUpper.PromptChar = "";
            this.txtJeUpper.ReadOnly = true;
            this.txtJeUpper.Size = new System.Drawing.Size(216, 21);
            this.txtJeUpper.StandardParameterCodeValue = "";
            this.txtJeUpper.StandardParameterNameValue = "";
            this.txtJeUpper.StandardParameterOidValue = "";
            this.txtJeUpper.StandardParameterTextValue = "";
            this.txtJeUpper.TabIndex = 234;
            this.txtJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJeUpper.UseValue = false;
            this.txtJeUpper.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(320, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 233;
            this.label9.Text = "金额大写：";
            // 
            // txtJE
            // 
            this.txtJE.AcceptReturn = false;
            this.txtJE.AcceptTab = false;
            this.txtJE.BackColor = System.Drawing.Color.White;
            this.txtJE.CodeField = "";
            this.txtJE.CodeValue = "";
            this.txtJE.ConvertNeed = false;
            this.txtJE.EnterKeySupport = true;
            this.txtJE.HelpImage = null;
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Normal;
            this.txtJE.Location = new System.Drawing.Point(80, 60);
            this.txtJE.MaskFormat = "";
            this.txtJE.MaxLength = 1024;
            this.txtJE.Multiline = false;
            this.txtJE.Name = "txtJE";
            this.txtJE.NameField = "";
            this.txtJE.NameValue = "";
            this.txtJE.NeedValid = true;
            this.txtJE.OidField = "";
            this.txtJE.OidValue = "";
            this.txtJE.PasswordChar = '\0';
            this.txtJE.PromptChar = "";
            this.txtJE.ReadOnly = true;
            this.txtJE.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJE.Size = new System.Drawing.Size(208, 21);
            this.txtJE.StandardParameterCodeValue = "";
            this.txtJE.StandardParameterNameValue = "";
            this.txtJE.StandardParameterOidValue = "";
            this.txtJE.StandardParameterTextValue = "";
            this.txtJE.TabIndex = 231;
            this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(8, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 232;
            this.label18.Text = "上划限额：";
            // 
            // ZJHBXYSQAuditBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(690, 543);
            this.Name = "ZJHBXYSQAuditBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Normal;
            this.State = "B";
            this.Text = "账户划拨协议审核界面";
            this.DataSave += new Zalsatix.GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBDQBill_DataSave);
            this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBDQBill_GetData);
            this.Load += new System.EventHandler(this.ZJNBDQBill_Load);
            this.RowSelectChanged += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBDQBill_RowSelectChanged);
            this.DataValidate += new Zalsatix.GS.Public.Biz.Control.GridCancelEventHandler(this.ZJNBDQBill_DataValidate);
            this.CardBind += new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBDQBill_CardBind);
            this.DictLoad += new Zalsatix.GS.Public.Biz.Control.GridLoadEventHandler(this.ZJNBDQBill_DictLoad);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).EndInit();
            this.baseFSet.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
		{
			try
			{
				if (!DesignMode)
				{
					// The dictionary client is created only at run time, not in the designer. A
					// failure shows a message, and loading continues.
					this.dict_Client = new Dict_Client(this.ProcessID);
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}

            // In workflow use Where is not in the positional format, so the status-based button
            // setup is skipped.
            if (lcflag!="1")
            {
                buttonState();
            }
            

            // Company, responsibility, user name and system date are read once per load and reused
            // by the handlers below.
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            vsXTRQ = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            mIsSeriesBillCode=PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);

            //权限
            string strRight1 = ZJPubClient.GetDataRight("ZJXYGL", "ZJ902", "ZJXYGLBTQX", "in");
            //先获取权限
            string strSqlRight = "select * from ZJSJQX where " + strRight1;
            // The rights clause has a {0} placeholder, which is filled with the right-code column.
            // The extra condition keeps only rights of type '4'.
            strSqlRight = string.Format(strSqlRight, "ZJSJQX_QXBH");
            strSqlRight += " and ZJSJQX_LXBH='4'";
            DataSet ds1 = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSqlRight);
            // No matching rights: every edit and audit button is turned off.
            if (ds1 == null || ds1.Tables[0].Rows.Count == 0)
            {
                //不显示
                this.btnReject.Enabled=false;
                this.btn_Save.Enabled = false;
                this.btnXG.Enabled = false;
                this.btnSH.Enabled = false;
                this.btnQXSH.Enabled = false;
            }

            if (ds1.Tables[0].Rows.Count > 0)
            {
                string _qxgs1="0";
                string _qxgs2="0";
                // Each right code is trimmed and upper-cased before matching, so only XGBC and
                // SHQXSH count. Other codes are ignored, and duplicates change nothing.
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    string qxbh = dr["ZJSJQX_QXBH"].ToString().Trim().ToUpper();
                    switch (qxbh)
                    {
                        case "XGBC":
                            _qxgs1 = "1";
                            break;
                        case "SHQXSH":
                            _qxgs2 = "1";
                            break;
                    }
                }
                // Example: rows XGBC and SHQXSH give "11". Only SHQXSH gives "01", and the check
                // below then disables send back, save and modify.
                gsQX = _qxgs1 + _qxgs2;
            }

            // The rights check runs after buttonState, so it can only turn buttons off, never back
            // on.
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    this.btnReject.Enabled = false;
                    this.btn_Save.Enabled = false;
                    this.btnXG.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    this.btnSH.Enabled = false;
                    this.btnQXSH.Enabled = false;
                }
            }
			
		}
        //流程审核传Where参数进去   ：1,ABCD,张三,3,03,2007.08.08,2007.09.09
        private void buttonState()
        {
            string where = this.@where;//获得generic中传过来的where带有字符串
            string[] strArr = where.Split(',');
            // Element 4 of Where is the status. "03" sets the pending layout and "04" the audited
            // layout; any other value leaves the buttons unchanged.
            string qxzt = strArr[4];

            if (qxzt == "03")
            {
                operateBtnState("yes");
            }
            else if (qxzt == "04")
            {
                operateBtnState("not");
            }
        }
        /// <summary>
        /// Fills a combo box with four period units keyed D, W, M and Y. The key is the value
        /// member and the Chinese unit name is what the list shows.
        /// </summary>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            System.Data.DataTable tbItemDs = new System.Data.DataTable();            
	        tbItemDs.Columns.Add("Key", System.Type.GetType("System.String"));
            tbItemDs.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow dr;

            dr = tbItemDs.NewRow();
            dr["Key"]="D";
            dr["Value"]="日";
            tbItemDs.Rows.Add(dr);

            dr = tbItemDs.NewRow();
            dr["Key"] ="W";
            dr["Value"] ="周";
            tbItemDs.Rows.Add(dr);

            dr = tbItemDs.NewRow();
            dr["Key"] = "M";
            dr["Value"] = "月";
            tbItemDs.Rows.Add(dr);

            dr = tbItemDs.NewRow();
            dr["Key"] = "Y";
            dr["Value"] = "年";
            tbItemDs.Rows.Add(dr);
            
            vColObj.DataSource = tbItemDs;
            vColObj.ValueMember="Key";
            vColObj.DisplayMember="Value";
        }
		private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
			string errorStr="";
			string resultStr="";

            //判断lcflag是否为"1",不为1说明在菜单状态，为1说明是从流程审核进来
            if (lcflag != "1")
            {
                // Menu mode reads Where by position: 0 institution, 1 unit code, 2 unit name sent
                // to the query, 3 kept in mDWMC, 4 status, 5 account type, 6 button status. The
                // query's first argument is "1".
                string where = this.@where;//获得generic中传过来的where带有字符串
                string[] strArr = where.Split(',');
                string ZjjgBh = strArr[0];
                psCurZJJGBH = ZjjgBh;
                string DwBh=strArr[1];
                mDWBH = DwBh;
                string DwMc=strArr[2];
                mDWMC = strArr[3];
                string ZWZT = strArr[4];
                string ZHLB = strArr[5];
                string ButtonStatus = strArr[6];
                resultStr = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", ZjjgBh, DwBh, DwMc, ZWZT, ZHLB, ButtonStatus, ref pds, ref errorStr);
            }
            else if (lcflag == "1")
            {
                // Workflow mode passes only the raw Where string and leaves the positional
                // arguments empty.
                resultStr = ZJXYPubClient.GetSrv().ZJXYBPLCX("", this.@where, "", "", "", "", "", "", ref pds, ref errorStr);
            }
				
            // Result "1" hands the dataset to the grid and "-1" stops with a message. Any other
            // result still reaches the formatting below.
            if (resultStr=="1") e.newDataSet = pds;
            else if (resultStr=="-1")
            {
                MessageBox.Show("获取存款协议列表出错！"+errorStr);
                return;
            }

            // Formatted copies of the two limit amounts go into the Formated_* columns that the
            // grid and card display; the raw ZJXYB_* amount columns stay as loaded.
            FormateDataSource.FormateJE(ref pds, "ZJXYB_SHJE", "Formated_SHJE");
            FormateDataSource.FormateJE(ref pds, "ZJXYB_XHJE", "Formated_XHJE");
            FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
            // Empty sign date, start date, auditor and audit date are prefilled with today's date
            // or the current user, so the card shows defaults before any edit.
            foreach(DataRow dr in pds.Tables[0].Rows)
            {
                if (dr["ZJXYB_QDRQ"].ToString().Length == 0 || dr["ZJXYB_QDRQ"].ToString() == null)
                {
                    dr["ZJXYB_QDRQ"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
                }
                if (dr["ZJXYB_QSRQ"].ToString().Length == 0 || dr["ZJXYB_QSRQ"].ToString() == null)
                {
                    dr["ZJXYB_QSRQ"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
                }
                if (dr["zjxyb_shr"].ToString().Length == 0 || dr["zjxyb_shr"].ToString() == null)
                {
                    dr["zjxyb_shr"]=vsCZR;
                }
                if (dr["zjxyb_shrq"].ToString().Length == 0 || dr["zjxyb_shrq"].ToString() == null)
                {
                    dr["zjxyb_shrq"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
                }
            }
            // Accepting changes makes these defaults count as loaded values rather than pending
            // edits.
            pds.AcceptChanges();
		}

		private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			// With no rows the card is left unbound.
			if (e.Table.Rows.Count <= 0) return;
            txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
            txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            this.txtCCZH.BindData("Text", e.Table, "XYZHMC");
            this.txtSHXBZH.BindData("Text", e.Table, "DFZHMC");
            this.txtQDRQ.BindData("Text",e.Table, "ZJXYB_QDRQ");
            this.txtCRRQ.BindData("Text",e.Table, "ZJXYB_QSRQ");
            this.txtDQRQ.BindData("Text",e.Table, "ZJXYB_JZRQ");
            this.txtJE.BindData("Text", e.Table, "Formated_SHJE");
            this.txtXBJE.BindData("Text", e.Table, "Formated_XHJE");
            this.txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            this.txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            this.txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            this.txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
            this.txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");
            // The amount texts are recomputed after binding so they follow the newly bound
            // amounts.
            JeToUpper();
            XBJeToUpper();
		}
        /// <summary>
        /// Fills txtJeUpper from the up-transfer limit. Blank, "0", "0.00" or a parsed zero show
        /// the zero text; any other value is passed to NumToUpper scaled by 100.
        /// </summary>
        private void JeToUpper()
        {
            if (this.txtJE.Text.ToString().Trim() == null || this.txtJE.Text.ToString().Trim() == "0" || this.txtJE.Text.ToString().Trim() == "0.00" || this.txtJE.Text.ToString().Trim() == "")
            {
                this.txtJeUpper.Text = "零元整";
                return;
            }
            else
            {
                decimal je = Convert.ToDecimal(this.txtJE.Text.ToString());
                if (je == 0)
                {
                    this.txtJeUpper.Text = "零元整";
                    return;
                }
                else
                {
                    // Example: "1234.5" parses to 1234.5, "#.##" gives "1234.5", and multiplying
                    // by 100 passes "123450" to NumToUpper.
                    string jeStr = je.ToString("#.##");
                    string fenStr = Convert.ToString(Convert.ToDouble(jeStr) * 100);
                    this.txtJeUpper.Text = ZJPubFunction.NumToUpper(fenStr);
                }
            }
        }
        private void XBJeToUpper()
        {
            // Blank, "0" and "0.00" all show the zero text without parsing, as in JeToUpper.
            if (this.txtXBJE.Text.ToString().Trim() == null || this.txtXBJE.Text.ToString().Trim() == "0" || this.txtXBJE.Text.ToString().Trim() == "0.00" || this.txtXBJE.Text.ToString().Trim() == "")
            {
                this.txtXBJeUpper.Text = "零元整";
                return;
            }
            // Same scaling as JeToUpper: "50.25" becomes "5025" before NumToUpper.
            decimal xbJe = Convert.ToDecimal(this.txtXBJE.Text.ToString());
            string xbJeStr = xbJe.ToString("#.##");
            string xbFenStr = Convert.ToString(Convert.ToDouble(xbJeStr) * 100);
            this.txtXBJeUpper.Text = ZJPubFunction.NumToUpper(xbFenStr);
        }

		/// <summary>
		/// Unlocks the fields a reviewer may change: sign, start and end dates, remark and transfer
		/// account. cannotFocus locks exactly the same set.
		/// </summary>
		private void canFocus()
		{
            txtQDRQ.ReadOnly = false;
            txtCRRQ.ReadOnly = false;
            txtDQRQ.ReadOnly = false;
            txtZY.ReadOnly = false;
            this.txtSHXBZH.ReadOnly = false;
		}

		private void cannotFocus()
		{
            txtZY.ReadOnly = true;
            txtQDRQ.ReadOnly = true;
            txtCRRQ.ReadOnly = true;
            txtDQRQ.ReadOnly = true;
            this.txtSHXBZH.ReadOnly = true;
		}

		private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{
            // Builds the filter for the transfer-account help just before it opens. Only accounts
            // with ZJZH_NWBZ '0' in the current unit and institution are included. They are then
            // narrowed by configured account types or natures, by the user's account-group rights
            // and by the agreement's currency.
            string strWherePara = " ZJZH_NWBZ='0' AND ZJZH_DWBH='" + this.mDWBH.Replace("'", "''") + "' AND ZJZH_JGBH='" + (psCurZJJGBH ?? "").Replace("'", "''") + "'";
            //依据账务操作查询的账户
            string sql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            DataSet dsYWZH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sql);
            //判断按账管级还是存款性质控制帐户
            string strKZLX = "";
            string strLXBH = "'*'";
            // The control type comes from the first configuration row: "1" filters by account
            // type, "2" by account nature, and anything else adds no type filter.
            if ((dsYWZH.Tables[0].Rows.Count > 0))
            {
                strKZLX = dsYWZH.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }

            //判断zjywzh表中账户数量
            if ((dsYWZH.Tables[0].Rows.Count == 1))                                                // zjywzh表中只配置了一个账户
            {
                // With exactly one configuration row, the filter is an equality on that row's
                // code.
                strLXBH = dsYWZH.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (strKZLX == "1")
                {
                    strWherePara += " and ZJZH_LXBH='" + strLXBH + "'";
                }
                else if (strKZLX == "2")
                {
                    strWherePara += " and ZJZH_XZBH='" + strLXBH + "'";
                }
            }
            else if ((dsYWZH.Tables[0].Rows.Count > 1))                                             //表中配置了多个账户
            {
                // With several rows, an IN list is built starting from the '*' placeholder. Rows A
                // and B give '*','A','B'. With zero rows no type filter is added.
                string s = "";
                foreach ( System.Data.DataRow row in dsYWZH.Tables[0].Rows )
                {
                    s = row["ZJYWZH_BH"].ToString().Trim();
                    strLXBH += ",'" + s + "'";
                }
                if (strKZLX == "1")
                {
                    strWherePara += " and ZJZH_LXBH in (" + strLXBH + ")";
                }
                else if (strKZLX == "2")
                {
                    strWherePara += " and ZJZH_XZBH in (" + strLXBH + ")";
                }
            }

            //权限
            //权限设置从权限控制表种获取
            string strRight = "";
            string resultStr = "";
            // A non-empty message from the rights service cancels the help, so no list opens
            // without the rights clause.
            ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ902", ref strRight, ref resultStr);
            if (resultStr.Length > 0)
            {
                MessageBox.Show(resultStr);
                e.Cancel = true;
                return;
            }
            // The rights clause carries a {0} placeholder for the account-group column.
            strRight = string.Format(strRight, "ZJZH_ZHZ");
            strWherePara += " AND " + strRight;

            // The currency code is read from the current row each time.
            cczhBZBH = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_bzbh"].ToString();
            // Only accounts in the selected agreement's currency are offered. The currency is
            // re-read from the current row each time the help opens.
            strWherePara += " and zjzh_bzbh='" + cczhBZBH.Replace("'", "''") + "'";
            txtSHXBZH.WhereInfo = strWherePara;
		}

		private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
            // Switching rows resets the saved baseline to the row's current values, which ifSaven
            // later compares against.
            pubCRZH = ds.Tables[0].Rows[dataMgr.Position]["DFZHMC"].ToString();
            pubQDRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubDQRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubZY = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
            // Status "03" enables editing and auditing and unlocks the card. Status "04" shows the
            // audited layout and locks it. Other statuses leave the previous state.
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "03" )
            {
                operateBtnState("yes");
                canFocus();
                
            }
            if ( ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                operateBtnState("not");
                cannotFocus();
            }
            // The amount texts are refreshed for the newly selected row.
            JeToUpper();
            XBJeToUpper();
            // Rights are applied after the status logic so they only disable buttons. An empty
            // gsQX disables all five.
            if (gsQX.Length == 0)
            {
                this.btnReject.Enabled = false;
                this.btn_Save.Enabled = false;
                this.btnXG.Enabled = false;
                this.btnSH.Enabled = false;
                this.btnQXSH.Enabled = false;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    this.btnReject.Enabled = false;
                    this.btn_Save.Enabled = false;
                    this.btnXG.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    this.btnSH.Enabled = false;
                    this.btnQXSH.Enabled = false;
                }
            }
		}

		private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
		{
			// Checks stop at the first empty required field: transfer account, then sign, start
			// and end date. The failing control gets focus and the save is cancelled.
			if (e.Row["DFZHMC"]==null || e.Row["DFZHMC"].ToString()==string.Empty) 
			{
				MessageBox.Show("上划下拨账户不能为空！");
				this.txtSHXBZH.Focus();
                e.Cancel = true;
                return;
			}
			if (e.Row["ZJXYB_QDRQ"]==null || e.Row["ZJXYB_QDRQ"].ToString()==string.Empty) 
			{
				MessageBox.Show("签订日期不能为空！");
				this.txtQDRQ.Focus();
                e.Cancel = true;
                return;
			}
			
			if (e.Row["ZJXYB_QSRQ"]==null || e.Row["ZJXYB_QSRQ"].ToString()==string.Empty) 
			{
				MessageBox.Show("起始日期不能为空！");
				this.txtCRRQ.Focus();
                e.Cancel = true;
                return;
			}

			if (e.Row["ZJXYB_JZRQ"]==null || e.Row["ZJXYB_JZRQ"].ToString()==string.Empty) 
			{
				MessageBox.Show("截止日期不能为空！");
				this.txtDQRQ.Focus();
			    e.Cancel = true;		
			}
		}

		private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
		{
            // Dots are stripped from the apply date (yyyy.MM.dd becomes yyyyMMdd) before sending.
            // The dotted form is rebuilt after a successful save.
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");
            string vsflag = "2";
            // 保存到网络 刷新 发查询
            DataSet ds1 = this.ds.Copy();
            ds1.Clear();
            DataRow drSel = ds1.Tables[0].NewRow();
            for (int i = 0; i < ds1.Tables[0].Columns.Count; i++)
            {
                drSel[i] = e.Row[i];
            }
            ds1.Tables[0].Rows.Add(drSel);
            FormateDataSource.CopyJE(ds1, "Formated_XHJE", "ZJXYB_XHJE");
            FormateDataSource.CopyJE(ds1, "Formated_SHJE", "ZJXYB_SHJE");
            string reStr=string.Empty;
            // Sent with flag "2". Any non-empty reply is an error text, and the steps after it are
            // skipped.
            reStr = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(ds1, vsflag);
            if (reStr.Length > 0)
            {
                MessageBox.Show("保存失败！" + reStr);
                return;
            }
            MessageBox.Show("保存成功！");
            ifSaveFlag = "S";
            cannotFocus();
            // Display columns are rebuilt from the card: amounts to two decimals and the apply
            // date back to dotted form. txtSQRQ must hold at least eight characters in yyyyMMdd
            // form for the substrings.
            e.Row["Formated_XHJE"] = ZJPubFunction.FormatNumber(this.txtXBJE.Text, "2");
            e.Row["Formated_SHJE"] = ZJPubFunction.FormatNumber(this.txtJE.Text, "2");
            e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2);
            // Refreshing the snapshot makes the saved values the new baseline, so btnSH accepts
            // the row.
            pubCRZH = ds.Tables[0].Rows[dataMgr.Position]["DFZHMC"].ToString();
            pubQDRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubDQRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubZY = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
		}

		private void btnXG_Click(object sender, System.EventArgs e)
		{
			// Needs a selected row. Unlocks the card, and gives empty sign or start dates today's
			// date as a starting value.
			if (dataMgr.Position==-1) return;
			this.ifSaveFlag="U";
			canFocus();
            string StrSQRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string StrQSRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();

            if (StrSQRQ.Length == 0 || StrSQRQ == null)
            {
                this.txtQDRQ.Text = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            }
            if (StrQSRQ.Length == 0 || StrQSRQ == null)
            {
                this.txtCRRQ.Text = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            }
		}

        /// <summary>
        /// Reports an empty box by name, focuses it and returns false. NullCheck's &amp;&amp;
        /// evaluates left to right, so only the first empty field is reported.
        /// </summary>
        private bool IsNullMessage(TextBoxEx tb, string tbName)
        {
            if (tb.Text.Length == 0)
            {
                MessageBox.Show(tbName + "不能为空!");
                tb.Focus();
                return false;
            }
            return true;
        }

        private bool NullCheck()
        {
            if (this.IsNullMessage(this.txtQDRQ, "签订日期") && this.IsNullMessage(this.txtCRRQ, "起始日期"))
            {
                return true;
            }
            return false;
        }

		private void ZJNBDQBill_Load(object sender, System.EventArgs e)
		{
			// Without a current row nothing changes. In workflow use the card is read-only and all
			// five action buttons end disabled; otherwise the fields start editable.
			if (dataMgr.Position == -1) return;
            if (lcflag == "1")
            {
                cannotFocus();
                this.operateBtnState("not");
                this.btnQXSH.Enabled = false;
                return;
            }
            canFocus();
		}

		private void txtCRRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
		{
            // Nothing is checked while the sign date is empty.
            if (this.txtQDRQ.Text.Length == 0) return;
            // A negative CompareDate(start, sign) is treated as a start date earlier than the sign
            // date: it warns and returns focus to the start box.
            int cj = ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
            if (cj < 0)
            {
                System.Windows.Forms.MessageBox.Show("存入日期不能小于签订日期！请检查！");
                this.txtCRRQ.Focus();
            }
		}

		private void txtQDRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
		{
            // Same start-versus-sign comparison from the sign-date box, skipped while the start
            // date is empty. The warning returns focus to the sign date.
            if (this.txtCRRQ.Text.Length == 0) return;
            int cj = ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
            if (cj < 0)
            {
                System.Windows.Forms.MessageBox.Show("签订日期不能大于存入日期！请检查！");
                this.txtQDRQ.Focus();
            }
		}


		private void btnSH_Click(object sender, System.EventArgs e)
		{
			//审核

            if (dataMgr.Position == -1) return;
			// Auditing needs an end date and a row matching the last snapshot. Unsaved edits to
			// the account, dates or remark make ifSaven false.
			if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_jzrq"].ToString().Length==0 || !ifSaven()) 
			{
				MessageBox.Show("请先保存再审核！");
				return;
			}
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                MessageBox.Show("该协议已经审核过！");
                return;
            }
            string nm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            // The service audits by the agreement's internal number; an empty reply means success.
            string errMsg = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositAuditSave(nm);
            if (errMsg.Length > 0)
            {
                MessageBox.Show("审核失败！" + errMsg);
                return;
            }
            else
            {
                MessageBox.Show("审核成功！");
                // The local row is updated without reloading: display status, status "04", auditor
                // and audit date. The card is then locked.
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"] = "已审核";
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"] = "04";
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"] = vsCZR;
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
                operateBtnState("not");
                cannotFocus();
            }
            // The form returns to state "B" whether the call succeeded or failed.
            base.State = "B";

		}

		private bool ifSaven()
		{
			string StrcRZH=ds.Tables[0].Rows[dataMgr.Position]["DFZHMC"].ToString();
			string StrSQRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			string StrQSRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			string StrJZRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            string StrZY = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
            // Example: after the remark is changed without saving, StrZY differs from pubZY and
            // auditing is refused. An empty account, sign date or start date also fails.
            if (StrcRZH.Length == 0 || StrSQRQ.Length == 0 || StrQSRQ.Length == 0 || StrcRZH != pubCRZH || StrJZRQ != pubDQRQ || StrSQRQ != pubQDRQ || StrQSRQ != pubCRRQ || StrZY != pubZY)
			{
				return false;
			}
			return true;
		}
		private void btnQXSH_Click(object sender, System.EventArgs e)
		{
			//取消审核
			if (dataMgr.Position==-1) return;
            string nm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            // On success the local row goes back to status "03" with no auditor or audit date, and
            // the editing buttons are re-enabled. The card stays locked until a row change or
            // modify.
            string errMsg = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(nm);
            if (errMsg.Length > 0)
            {
                MessageBox.Show("取消审核失败！" + errMsg);
                return;
            }
            else
            {
                MessageBox.Show("取消审核成功！");
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"] = "待审核";
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"] = "03";
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"] = "";
                ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"] = "";
                operateBtnState("yes");
            }
            base.State = "B";

		}
		//流程审核退回
		private void btnReject_Click(object sender, System.EventArgs e)
		{
            if (dataMgr.Position == -1) return;
            string nm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            // Send back sets the status to '01' directly in the database, then calls LoadData to
            // reread the list.
            string sql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + nm.Replace("'", "''") + "'";
            try
            {
                PubFunctionClient.Current.ExecuteUpdateSql(sql);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

			LoadData();
        }

		private void operateBtnState(string ifCZ)
		{
			// "not" is the audited layout, where cancel audit is the only one of these five
			// buttons enabled. "yes" is the reverse, and any other value changes nothing.
			if (ifCZ=="not")
			{
				btnReject.Enabled = false;
				btnXG.Enabled     = false;
				btn_Save.Enabled  = false;
			btnSH.Enabled=false;
			btnQXSH.Enabled=true;
			}
			else if (ifCZ=="yes")
			{
				btnReject.Enabled=true;
				btnXG.Enabled=true;
				btn_Save.Enabled=true;
	            btnSH.Enabled=true;
		        btnQXSH.Enabled=false;
			}
		}

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position < 0) return;
            string csParam = "";
            // Prints template ZJDepositBL for the selected agreement, with its trimmed internal
            // number as the only parameter. The last argument is false here; btnPrePrint makes the
            // same call with true.
            ZalsaTix.BillPrintAgent.BillPrintAgent print = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][] strPare = new string[1][];
            strPare[0] = new string[1];
            csParam = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            strPare[0][0] = csParam;
            print.PrintBillEx("ZJDepositBL", "", strPare, false);

        }

        private void btnPrePrint_Click(object sender, System.EventArgs e)
        {
            // Same call as btnPrint_Click except for the final true argument.
            if (dataMgr.Position < 0) return;
            string csParam = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent print = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][] strPare = new string[1][];
            strPare[0] = new string[1];
            csParam = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            strPare[0][0] = csParam;
            print.PrintBillEx("ZJDepositBL", "", strPare, true);
        }

	}
}
