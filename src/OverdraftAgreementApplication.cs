/*
 * Runs a list-plus-card screen for internal overdraft agreement applications, driven by the events
 * of its TopListBottomCard base. DictLoad prepares the overdraft-mode combo and the login values.
 * GetData fills pds with agreement rows, either for one key when lcflag is "1" or for the
 * institution and unit parsed from Where, and CardBind ties the card controls to the current row.
 * DataAdd and Load take a bill number from the numbering rule; DataSave sends the current row as a
 * one-row DataSet; the submit button starts a workflow and moves the row's status. The field
 * ifSaveFlag ("S" saved, "A" adding, "U" modifying), together with the prefixes and vsNewADDBH, is
 * shared by these handlers, so BillCode and Closing can release a number that was never saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// 内部透支协议申请界面。
	/// </summary>
	public class OverdraftAgreementApplication : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
		/// <summary>
		/// Read-only date box bound to ZJXYB_SQRQ; after a save, DataSave rebuilds its text by
		/// slicing positions 0-4, 4-6 and 6-8, so at that point it must hold at least eight
		/// characters.
		/// </summary>
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label777;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBZ;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Account help box; BeforeNeedHelp limits the accounts it offers, and AfterNeedHelp fills
		/// in the currency of the chosen account.
		/// </summary>
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtCCZH;
		private System.Windows.Forms.Label label14;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private System.Windows.Forms.Label label2;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx bz;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx lv;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Overdraft mode list with keys "1" (by ratio) and "2" (by amount); the selected key
		/// decides which of txtTZBL and txtTZED is editable and which one must be filled before a
		/// save.
		/// </summary>
		private System.Windows.Forms.ComboBox comBoxTZFS;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtTZBL;
		/// <summary>
		/// Limit box bound to the formatted FormatedJE column rather than the raw ZJXYB_JE.
		/// </summary>
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtTZED;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnModify;
		/// <summary>
		/// Submit-for-approval button; it only acts when ifSaveFlag is "S".
		/// </summary>
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx buttonEx1;
        /// <summary> 
        /// 必需的设计器变量
        /// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Filled from the first comma part of Where; used as the first numbering prefix, written
        /// to ZJXYB_JGBH, and used to filter accounts and to check for a saved number on close.
        /// </summary>
        private string psCurZJJGBH;									//当前登陆用户所属预算机构
        private string psRespID;                                      //业务模块号
        private string psCompany;                                     //公司
        private string mIsSeriesBillCode;                               //单据号码是否与前台连续
        /// <summary>
        /// Filled by ZJXYBPLCX through ref in GetData; Load reads pds.Tables[0], so GetData must
        /// already have filled it.
        /// </summary>
        private DataSet pds;                             //初始化DataSet
        /// <summary>
        /// Currency code of the last account chosen through help; DataSave copies it into
        /// ZJXYB_BZBH only when the row has none.
        /// </summary>
        private string cczhBZBH = "";
        //单据号码生成需要的参数
        public string mClassSetCode = "ZJXYGLD";
        /// <summary>
        /// "S" saved or browsing, "A" adding, "U" modifying; each handler below reads or resets it,
        /// so a change here affects saving, deleting, submitting and closing.
        /// </summary>
        private string ifSaveFlag = "S";
        /// <summary>
        /// Both prefixes come from GetprefixObject, seeded with the institution and the company;
        /// BillCode reuses them, so they must stay the same as when the number was generated.
        /// </summary>
        private string mFirstPrefix = "";
        private string mSecondPrefix = "";
        private string CCZHBefore = "";
        /// <summary>
        /// Set on each generated number; BillCode declares its own local of the same name instead
        /// of reading this field.
        /// </summary>
        private string mDJBH = "";
        /// <summary>
        /// Unit code from the second comma part of Where; it is written to ZJXYB_DWBH and restricts
        /// the accounts offered by help.
        /// </summary>
        private string mDWBH = "";
        /// <summary>
        /// Unit name from the fourth comma part of Where; it becomes the default unit of new rows.
        /// </summary>
        private string mDWMC = "";
        private ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;

        private string vsCZR = "";//业务操作人
        private string vsXTRQ = "";//系统日期
        /// <summary>
        /// Filled from the fifth comma part of Where and saved as ZJXYB_LXBH.
        /// </summary>
        private string vsXYLX = "";//协议类型

        /// <summary>
        /// Expected as at least five comma-separated parts: institution, unit code, a third value
        /// passed on to the query, the unit name and the agreement type; none of the parts may
        /// contain a comma.
        /// </summary>
        string where;

        /// <summary>
        /// Number generated for the row being added; BillCode and the closing check use it while
        /// ifSaveFlag is "A".
        /// </summary>
        private string vsNewADDBH = "";//新增单据号码

        //--------------series2004------------------
        private string lcflag = "0";

        /// <summary>
        /// Agreement key used by GetData in single-record mode.
        /// </summary>
        private string primaryKeyValue = string.Empty;
        //------------------------------------------
		public OverdraftAgreementApplication()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Opens the screen for one record: flag becomes lcflag and nm becomes the key that GetData
        /// loads.
        /// </summary>
        public OverdraftAgreementApplication(string flag, string nm)
        {
            InitializeComponent();
            lcflag = flag;
            primaryKeyValue = nm;
        }

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverdraftAgreementApplication));
			this.txtSQRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtSQR = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label26 = new System.Windows.Forms.Label();
            this.label777 = new System.Windows.Forms.Label();
            this.txtZY = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.txtBZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.cczh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.bz = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.lv = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.sqrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.label3 = new System.Windows.Forms.Label();
            this.comBoxTZFS = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTZBL = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtTZED = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.btnModify = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.buttonEx1 = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
            this.panelEx1.Controls.Add(this.txtTZED);
            this.panelEx1.Controls.Add(this.txtTZBL);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.comBoxTZFS);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtBZ);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Location = new System.Drawing.Point(24, 208);
            this.panelEx1.Size = new System.Drawing.Size(632, 192);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(49, 6);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            // 
            // grid1
            // 
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(632, 184);
            this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(364, 8);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(356, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(509, 8);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(212, 8);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(140, 8);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 24);
            this.panelEx2.Size = new System.Drawing.Size(632, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(674, 464);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnModify);
            this.pnlButton.Controls.Add(this.buttonEx1);
            this.pnlButton.Location = new System.Drawing.Point(0, 416);
            this.pnlButton.Size = new System.Drawing.Size(674, 48);
            this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnModify, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Size = new System.Drawing.Size(698, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 698;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(698, 511);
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
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
            this.txtSQRQ.Location = new System.Drawing.Point(392, 136);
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
            this.txtSQRQ.Size = new System.Drawing.Size(220, 21);
            this.txtSQRQ.StandardParameterCodeValue = "";
            this.txtSQRQ.StandardParameterNameValue = "";
            this.txtSQRQ.StandardParameterOidValue = "";
            this.txtSQRQ.StandardParameterTextValue = "";
            this.txtSQRQ.TabIndex = 222;
            this.txtSQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtSQRQ.UseValue = false;
            this.txtSQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtSQR.Location = new System.Drawing.Point(96, 136);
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
            this.txtSQR.Size = new System.Drawing.Size(220, 21);
            this.txtSQR.StandardParameterCodeValue = "";
            this.txtSQR.StandardParameterNameValue = "";
            this.txtSQR.StandardParameterOidValue = "";
            this.txtSQR.StandardParameterTextValue = "";
            this.txtSQR.TabIndex = 221;
            this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(320, 144);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 14);
            this.label26.TabIndex = 220;
            this.label26.Text = "申请日期：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label777
            // 
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(21, 143);
            this.label777.Name = "label777";
            this.label777.Size = new System.Drawing.Size(65, 14);
            this.label777.TabIndex = 219;
            this.label777.Text = "申 请 人：";
            this.label777.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtZY.Location = new System.Drawing.Point(96, 108);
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
            this.txtZY.Size = new System.Drawing.Size(516, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 208;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(21, 115);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 14);
            this.label29.TabIndex = 218;
            this.label29.Text = "备    注：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBZ
            // 
            this.txtBZ.AcceptReturn = false;
            this.txtBZ.AcceptTab = false;
            this.txtBZ.BackColor = System.Drawing.Color.White;
            this.txtBZ.CodeField = "";
            this.txtBZ.CodeValue = "";
            this.txtBZ.ConvertNeed = false;
            this.txtBZ.EnterKeySupport = true;
            this.txtBZ.HelpImage = null;
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtBZ.Location = new System.Drawing.Point(392, 52);
            this.txtBZ.MaskFormat = "";
            this.txtBZ.MaxLength = 1024;
            this.txtBZ.Multiline = false;
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.NameField = "";
            this.txtBZ.NameValue = "";
            this.txtBZ.NeedValid = true;
            this.txtBZ.OidField = "";
            this.txtBZ.OidValue = "";
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.PromptChar = "";
            this.txtBZ.ReadOnly = true;
            this.txtBZ.Size = new System.Drawing.Size(68, 21);
            this.txtBZ.StandardParameterCodeValue = "";
            this.txtBZ.StandardParameterNameValue = "";
            this.txtBZ.StandardParameterOidValue = "";
            this.txtBZ.StandardParameterTextValue = "";
            this.txtBZ.TabIndex = 206;
            this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(327, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 14);
            this.label9.TabIndex = 214;
            this.label9.Text = "币    种：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Help;
            this.txtCCZH.Location = new System.Drawing.Point(96, 52);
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
            this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHbh=\'@@\'\r\n\r\n";
            this.txtCCZH.Size = new System.Drawing.Size(220, 21);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 202;
            this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            this.txtCCZH.AfterNeedHelp += new System.EventHandler(this.txtCCZH_AfterNeedHelp);
            this.txtCCZH.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtCCZH_BeforeNeedHelp);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(16, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 211;
            this.label14.Text = "协议账户：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtDW.Location = new System.Drawing.Point(392, 24);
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
            this.txtDW.Size = new System.Drawing.Size(220, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 201;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(327, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 210;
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtXYBH.Location = new System.Drawing.Point(96, 24);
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
            this.txtXYBH.Size = new System.Drawing.Size(220, 21);
            this.txtXYBH.StandardParameterCodeValue = "";
            this.txtXYBH.StandardParameterNameValue = "";
            this.txtXYBH.StandardParameterOidValue = "";
            this.txtXYBH.StandardParameterTextValue = "";
            this.txtXYBH.TabIndex = 200;
            this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 209;
            this.label1.Text = "协议编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridExTableStyle1
            // 
            this.dataGridExTableStyle1.AllowSorting = false;
            this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((byte)(243)), ((byte)(244)), ((byte)(248)));
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((byte)(244)), ((byte)(247)), ((byte)(252)));
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.xybh,
            this.cczh,
            this.bz,
            this.je,
            this.lv,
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
            this.xybh.Width = 125;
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
            this.cczh.Width = 105;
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
            this.bz.HeaderText = "币种";
            this.bz.HelpCode = "";
            this.bz.HelpFiscalYear = "";
            this.bz.HelpName = "";
            this.bz.HelpQueryWhere = "";
            this.bz.HelpWhere = "";
            this.bz.IsNum = false;
            this.bz.MappingName = "LSWBZD_BZMC";
            this.bz.MaxLength = 128;
            this.bz.NeedHelp = false;
            this.bz.NullText = "";
            this.bz.ReadOnly = true;
            this.bz.StandardParameter = "";
            this.bz.Text = "币种";
            this.bz.Visible = true;
            this.bz.Width = 80;
            // 
            // je
            // 
            this.je.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.je.CodeField = null;
            this.je.ContextMenuEnabled = false;
            this.je.CustomFormat = "yyyy.MM.dd";
            this.je.EditText = "";
            this.je.FilterField = true;
            this.je.Format = "";
            this.je.FormatInfo = null;
            this.je.HeaderText = "协议金额";
            this.je.HelpCode = "";
            this.je.HelpFiscalYear = "";
            this.je.HelpName = "";
            this.je.HelpQueryWhere = "";
            this.je.HelpWhere = "";
            this.je.IsNum = false;
            this.je.MappingName = "FormatedJE";
            this.je.MaxLength = 128;
            this.je.NeedHelp = false;
            this.je.NullText = "";
            this.je.ReadOnly = true;
            this.je.StandardParameter = "";
            this.je.Text = "协议金额";
            this.je.Visible = true;
            this.je.Width = 75;
            // 
            // lv
            // 
            this.lv.CodeField = null;
            this.lv.ContextMenuEnabled = false;
            this.lv.CustomFormat = "yyyy.MM.dd";
            this.lv.EditText = "";
            this.lv.FilterField = true;
            this.lv.Format = "";
            this.lv.FormatInfo = null;
            this.lv.HeaderText = "透支利率";
            this.lv.HelpCode = "";
            this.lv.HelpFiscalYear = "";
            this.lv.HelpName = "";
            this.lv.HelpQueryWhere = "";
            this.lv.HelpWhere = "";
            this.lv.IsNum = false;
            this.lv.MappingName = "ZJXYB_LL";
            this.lv.MaxLength = 128;
            this.lv.NeedHelp = false;
            this.lv.NullText = "";
            this.lv.ReadOnly = true;
            this.lv.StandardParameter = "";
            this.lv.Text = "透支利率";
            this.lv.Visible = true;
            this.lv.Width = 75;
            // 
            // sqrq
            // 
            this.sqrq.CodeField = null;
            this.sqrq.ContextMenuEnabled = false;
            this.sqrq.CustomFormat = "yyyy.MM.dd";
            this.sqrq.EditText = "";
            this.sqrq.FilterField = true;
            this.sqrq.Format = "";
            this.sqrq.FormatInfo = null;
            this.sqrq.HeaderText = "申请日期";
            this.sqrq.HelpCode = "";
            this.sqrq.HelpFiscalYear = "";
            this.sqrq.HelpName = "";
            this.sqrq.HelpQueryWhere = "";
            this.sqrq.HelpWhere = "";
            this.sqrq.IsNum = false;
            this.sqrq.MappingName = "ZJXYB_SQRQ";
            this.sqrq.MaxLength = 128;
            this.sqrq.NeedHelp = false;
            this.sqrq.NullText = "";
            this.sqrq.ReadOnly = true;
            this.sqrq.StandardParameter = "";
            this.sqrq.Text = "申请日期";
            this.sqrq.Visible = true;
            this.sqrq.Width = 75;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(463, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 14);
            this.label3.TabIndex = 223;
            this.label3.Text = "透支方式：";
            // 
            // comBoxTZFS
            // 
            this.comBoxTZFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxTZFS.Location = new System.Drawing.Point(526, 53);
            this.comBoxTZFS.Name = "comBoxTZFS";
            this.comBoxTZFS.Size = new System.Drawing.Size(86, 20);
            this.comBoxTZFS.TabIndex = 224;
            this.comBoxTZFS.SelectedIndexChanged += new System.EventHandler(this.comBoxTZFS_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 225;
            this.label4.Text = "透支比例：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(320, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
            this.label5.TabIndex = 228;
            this.label5.Text = "透支额度：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTZBL
            // 
            this.txtTZBL.AcceptReturn = false;
            this.txtTZBL.AcceptTab = false;
            this.txtTZBL.BackColor = System.Drawing.Color.White;
            this.txtTZBL.CodeField = "";
            this.txtTZBL.CodeValue = "";
            this.txtTZBL.ConvertNeed = false;
            this.txtTZBL.EnterKeySupport = true;
            this.txtTZBL.HelpImage = null;
            this.txtTZBL.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtTZBL.Location = new System.Drawing.Point(96, 80);
            this.txtTZBL.MaskFormat = "";
            this.txtTZBL.MaxLength = 1024;
            this.txtTZBL.Multiline = false;
            this.txtTZBL.Name = "txtTZBL";
            this.txtTZBL.NameField = "";
            this.txtTZBL.NameValue = "";
            this.txtTZBL.NeedValid = true;
            this.txtTZBL.OidField = "";
            this.txtTZBL.OidValue = "";
            this.txtTZBL.PasswordChar = '\0';
            this.txtTZBL.PromptChar = "";
            this.txtTZBL.ReadOnly = true;
            this.txtTZBL.Size = new System.Drawing.Size(220, 21);
            this.txtTZBL.StandardParameterCodeValue = "";
            this.txtTZBL.StandardParameterNameValue = "";
            this.txtTZBL.StandardParameterOidValue = "";
            this.txtTZBL.StandardParameterTextValue = "";
            this.txtTZBL.TabIndex = 229;
            this.txtTZBL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTZBL.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtTZBL.UseValue = false;
            this.txtTZBL.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // txtTZED
            // 
            this.txtTZED.AcceptReturn = false;
            this.txtTZED.AcceptTab = false;
            this.txtTZED.BackColor = System.Drawing.Color.White;
            this.txtTZED.CodeField = "";
            this.txtTZED.CodeValue = "";
            this.txtTZED.ConvertNeed = false;
            this.txtTZED.EnterKeySupport = true;
            this.txtTZED.HelpImage = null;
            this.txtTZED.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Code;
            this.txtTZED.Location = new System.Drawing.Point(392, 80);
            this.txtTZED.MaskFormat = "";
            this.txtTZED.MaxLength = 1024;
            this.txtTZED.Multiline = false;
            this.txtTZED.Name = "txtTZED";
            this.txtTZED.NameField = "";
            this.txtTZED.NameValue = "";
            this.txtTZED.NeedValid = true;
            this.txtTZED.OidField = "";
            this.txtTZED.OidValue = "";
            this.txtTZED.PasswordChar = '\0';
            this.txtTZED.PromptChar = "";
            this.txtTZED.ReadOnly = true;
            this.txtTZED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTZED.Size = new System.Drawing.Size(220, 21);
            this.txtTZED.StandardParameterCodeValue = "";
            this.txtTZED.StandardParameterNameValue = "";
            this.txtTZED.StandardParameterOidValue = "";
            this.txtTZED.StandardParameterTextValue = "";
            this.txtTZED.TabIndex = 230;
            this.txtTZED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTZED.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtTZED.UseValue = false;
            this.txtTZED.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtTZED.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtTZED_LostFocusBefore);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.DisplayBox = true;
            this.btnModify.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.btnModify.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.btnModify.Location = new System.Drawing.Point(284, 8);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(58, 20);
            this.btnModify.SizeToLabel = true;
            this.btnModify.TabIndex = 45;
            this.btnModify.Tag = "save";
            this.btnModify.Text = "修改(&M)";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx1.DisplayBox = true;
            this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
            this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
            this.buttonEx1.Location = new System.Drawing.Point(428, 8);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(74, 20);
            this.buttonEx1.SizeToLabel = true;
            this.buttonEx1.TabIndex = 44;
            this.buttonEx1.Tag = "save";
            this.buttonEx1.Text = "提交审批(&T)";
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // OverdraftAgreementApplication
            // 
            this.AutoAddWhileNoRecords = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(698, 511);
            this.Name = "OverdraftAgreementApplication";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Mini;
            this.State = "B";
            this.Text = "内部透支协议申请界面";
            this.DataDelete += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataDelete);
            this.DataSave += new Zalsatix.GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBTZBill_DataSave);
            this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBTZBill_GetData);
            this.Load += new System.EventHandler(this.ZJNBTZBill_Load);
            this.RowSelectChanged += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_RowSelectChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJTZXYSQBill_Closing);
            this.DataValidate += new Zalsatix.GS.Public.Biz.Control.GridCancelEventHandler(this.ZJNBTZBill_DataValidate);
            this.CardBind += new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBTZBill_CardBind);
            this.DataAdd += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataAdd);
            this.DictLoad += new Zalsatix.GS.Public.Biz.Control.GridLoadEventHandler(this.ZJNBTZBill_DictLoad);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).EndInit();
            this.baseFSet.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 外部传入的where条件
        /// </summary>
        public string Where
        {
            get { return where; }
            set { where = value; }
        }

        //------------------series2004----------------------
        public string LcFlag
        {
            get { return lcflag; }
            set { lcflag = value; }
        }


        public string PrimaryKeyValue
        {
            get { return primaryKeyValue; }
            set { primaryKeyValue = value; }
        }
        //--------------------------------------------------
        /// <summary>
        /// 界面字典组件首先被加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_DictLoad(object sender, System.EventArgs e)
        {
            // Only the creation of the dictionary client is guarded; if it fails a message is
            // shown and loading goes on with dict_Client left null.
            try
            {
                if (!this.DesignMode)
                {
                    this.dict_Client = new ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);
                }
            }
            catch
            {
                Zalsatix.ZJGL_ZJ.Pub.Control.MyMessageBox.Show("初始默认的字典客户端出错");
            }
            // The combo is bound while ifSaveFlag is still "S", so the SelectedIndexChanged
            // handler raised by the binding changes no field.
            comboBoxTZFS_DataBind(this.comBoxTZFS);
            this.psCompany = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            this.psRespID = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "Respid");
            this.vsCZR = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "UserName");
            this.vsXTRQ = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            // Tells whether bill numbers for mClassSetCode run in series; the result is only
            // stored here.
            this.mIsSeriesBillCode = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.BillCodeIsInSeries(this.mClassSetCode);
            //-----------------------series2004-----------------------
            if (lcflag == "1")
            {
                // In single-record mode every button that could change or submit the record is
                // turned off.
                this.btn_Add.Enabled = false;
                this.btn_Del.Enabled = false;
                this.btnModify.Enabled = false;
                this.btn_Save.Enabled = false;
                this.buttonEx1.Enabled = false;//提交审批流按钮
            }
            //---------------------------------------------------------
        }

        /// <summary>
        /// 透支方式绑定
        /// </summary>
        /// <param name="vColObj"></param>
        public void comboBoxTZFS_DataBind(ComboBox vColObj)
        {
            // Builds a two-row key/value table in code; the combo shows Value and returns Key, and
            // "1" is selected by default.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));

            DataRow dr = dt.NewRow();
            dr["Key"] = "1";
            dr["Value"] = "按比例透支";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Key"] = "2";
            dr["Value"] = "按额度透支";
            dt.Rows.Add(dr);

            vColObj.DataSource = dt;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
            vColObj.SelectedValue = "1";
        }

        /// <summary>
        /// 数据请求事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
        {
            string strRet = "";
            string strMsg = "";
            // Single-record mode loads by primaryKeyValue and ignores Where.
            if (this.lcflag == "1")
            {
                //-------------------series2004---------------------------
                strRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", primaryKeyValue, "", "", ""
                    , "'01','02','05'"
                    , "", "", ref pds, ref strMsg);

                //此方法只是得到未做协议申请的账户列表
              strRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1",primaryKeyValue, "", "", "", "", "", "", ref pds, ref strMsg);

                //--------------------------------------------------
            }
            else
            {
                // Where is split on commas; a null Where or one with fewer than five parts throws
                // here. For "J1,D1,x,Unit A,3", psCurZJJGBH is J1, mDWBH is D1, mDWMC is Unit A
                // and vsXYLX is 3.
                string psWhere = where;
                string[] tmplist;
                string Curjgbh, DWbh, DWmc;
                tmplist = psWhere.Split(',');
                Curjgbh = tmplist[0];
                psCurZJJGBH = Curjgbh;
                DWbh = tmplist[1];
                mDWBH = DWbh;
                DWmc = tmplist[2];
                mDWMC = tmplist[3];
                //----------------------------
                this.vsXYLX = tmplist[4];
                //----------------------------
                            
                //此方法得到已作协议申请的列表
                strRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", Curjgbh, DWbh, DWmc
                    , "'01','05'"
                    , "", "", ref pds, ref strMsg);
            }
            // Only "1" hands the rows to the grid; "-1" shows the server message, and any other
            // value leaves the grid data untouched.
            if (strRet == "1")
            {
                e.newDataSet = pds;

                // Derives FormatedJE from ZJXYB_JE and reformats the application date;
                // AcceptChanges then marks these formatted values as unchanged, so they do not
                // count as user edits.
                Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");
                Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
                pds.AcceptChanges();
            }

            else if (strRet == "-1")
            {
                MessageBox.Show("获取存款协议列表出错！" + strMsg);
            }
        }

        /// <summary>
        /// 卡片信息绑定，将pds中的数据用控件显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
        {
            // Each card control is bound to a column of the current table, so typing in a control
            // writes into the grid row that DataSave later copies.
            this.txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
            this.txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            this.txtCCZH.BindData("Text", e.Table, "XYZHMC");
            this.txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");
            this.txtTZBL.BindData("Text", e.Table, "ZJXYB_TZBL");
            this.txtTZED.BindData("Text", e.Table, "FormatedJE");
            this.txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            this.txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            this.txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            // The binding of the previous card bind is removed first: a second SelectedValue
            // binding would throw when the list is reloaded after a save.
            this.comBoxTZFS.DataBindings.Clear();
            this.comBoxTZFS.DataBindings.Add("SelectedValue", e.Table, "ZJXYB_TZFS");

        }

        /// <summary>
        /// 增加记录事件，需生成单据号，并在一些字段上给定默认值，并使能相关控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_DataAdd(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            // Fills a new grid row: it takes a bill number from the rule, keeps it in vsNewADDBH
            // for a later release, and defaults the mode to "1", the unit name, the applicant and
            // the system date.
            ifSaveFlag = "A";
            //product 单据号码规则的参数
            mFirstPrefix = psCurZJJGBH;
            mSecondPrefix = psCompany;
            // The prefixes are passed by ref and may be replaced by the rule configured for
            // mClassSetCode.
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);

            //取得单据号码 - product 按规则生成单据号
            mDJBH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);
            e.Row["ZJXYB_XYBH"] = mDJBH;
            vsNewADDBH = mDJBH;
            e.Row["ZJXYB_TZFS"] = "1";
            e.Row["LSBZDW_DWMC"] = mDWMC;
            e.Row["ZJXYB_SQR"] = vsCZR;
            e.Row["ZJXYB_SQRQ"] = vsXTRQ;
        }

        /// <summary>
        /// 点击【增加】按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            // Unlocks the card for input; the new row itself is filled by DataAdd.
            this.ifSaveFlag = "A";
            this.canFocus();
        }

        /// <summary>
        /// 按照不同的状态使能相关的控件
        /// </summary>
        private void canFocus()
        {
            // The account and remark become editable; of the ratio and limit boxes, only the one
            // matching the selected mode is unlocked here, and the other keeps its current state.
            this.txtCCZH.ReadOnly = false;
            // If the combo has lost its data source it is bound again, which selects "1", so the
            // ToString calls below do not meet a null value.
            if (this.comBoxTZFS.SelectedValue == null)
            {
                this.comboBoxTZFS_DataBind(this.comBoxTZFS);
            }
            if (comBoxTZFS.SelectedValue.ToString() == "1")
            {
                this.txtTZBL.Enabled = true;
                this.txtTZBL.ReadOnly = false;
            }
            if (this.comBoxTZFS.SelectedValue.ToString() == "2")
            {
                this.txtTZED.Enabled = true;
                this.txtTZED.ReadOnly = false;
            }
            this.txtZY.ReadOnly = false;

            this.comBoxTZFS.Enabled=true;
        }

        private void cannotFocus()
        {
            // Only ReadOnly is reset here; any Enabled state that canFocus or the mode handler set
            // on the ratio and limit boxes stays as it was.
            this.txtDW.ReadOnly = true;
            this.txtXYBH.ReadOnly = true;
            this.txtCCZH.ReadOnly = true;
            this.txtTZBL.ReadOnly = true;
            this.txtTZED.ReadOnly = true;
            this.txtZY.ReadOnly = true;
            this.comBoxTZFS.Enabled = false;
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        private static string SqlText(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal and turns null into an
            // empty string; for example a'b becomes a''b.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 控制用户只能选出本单位下的账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCCZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            // Builds the filter for the account help: in-house accounts of this unit and
            // institution in state '3', narrowed by the account kinds set up for business '013'
            // and by the condition from ZJGetZHZ.
            this.CCZHBefore = this.txtCCZH.Text;
            //----------------------------帐户属性赋值---------------------
            string mWhere;
            mWhere = " ZJZH_NWBZ='0' and zjzh_state='3' AND ZJZH_DWBH='" + SqlText(this.mDWBH) + "' AND ZJZH_JGBH='" + SqlText(this.psCurZJJGBH) + "'";
            string sqlstr = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'"; //get the kind
            DataSet ds = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sqlstr);
            string mAccountProperty = "";
            // The list of kinds starts with '*', so with several rows A and B the list becomes
            // '*','A','B'.
            string mXZbh = "'*'";

            // The control type (1 filters by ZJZH_LXBH, 2 by ZJZH_XZBH) is taken from the first
            // row only and applied to every listed kind.
            if (ds.Tables[0].Rows.Count > 0)
            {
                mAccountProperty = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            // With exactly one row an equality test is used; with more rows an IN list is used;
            // with none, no kind filter is added.
            if (ds.Tables[0].Rows.Count == 1)
            {
                mXZbh = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (mAccountProperty == "1")
                {
                    mWhere = mWhere + " and ZJZH_LXBH='" + mXZbh + "'";
                }
                else if (mAccountProperty == "2")
                {
                    mWhere = mWhere + " and ZJZH_XZBH='" + mXZbh + "'";
                }
            }
            else if (ds.Tables[0].Rows.Count > 1)
            {
                foreach (DataRow thisrow in ds.Tables[0].Rows)
                {
                    string mXZbhtmp = thisrow["ZJYWZH_BH"].ToString().Trim();
                    mXZbh = mXZbh + ",'" + mXZbhtmp + "'";
                }
                if (mAccountProperty == "1")
                {
                    mWhere = mWhere + " and ZJZH_LXBH in (" + mXZbh + ")";
                }
                else if (mAccountProperty == "2")
                {
                    mWhere = mWhere + " and ZJZH_XZBH in (" + mXZbh + ")";
                }
            }
            string mIFZHZ = null, mMsg = null;
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ901", ref mIFZHZ, ref mMsg);
            // A non-empty message from ZJGetZHZ cancels the help and leaves WhereInfo as it was.
            if (mMsg.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(mMsg);
                e.Cancel = true;
                return;
            }
            // Any {0} placeholder in the returned condition is replaced by the column ZJZH_ZHZ
            // before the condition is joined with AND.
            mIFZHZ = string.Format(mIFZHZ, "ZJZH_ZHZ");
            mWhere = mWhere + " AND " + mIFZHZ;
            //----------------------------帐户属性赋值---------------------
            
            txtCCZH.WhereInfo = mWhere;
        }

        private void txtCCZH_AfterNeedHelp(object sender, System.EventArgs e)
        {
            // Reads the account key that the help wrote into the current row's zjxyb_xyzh, then
            // looks up that account's currency code and name.
            string zhnm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzh"].ToString();
            string sql = "select zjzh_bzbh,lswbzd_bzmc from zjzh,lswbzd where zjzh_zhnm='" + SqlText(zhnm) + "' and zjzh_bzbh=lswbzd_bzbh" ;
            if (Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows.Count > 0)
            {
                cczhBZBH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows[0]["zjzh_bzbh"].ToString();
                this.txtBZ.Text = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows[0]["lswbzd_bzmc"].ToString();
                // The currency name and code are also written into the grid row, so DataSave sends
                // them even if the card binding is not refreshed.
                this.ds.Tables[0].Rows[this.dataMgr.Position]["lswbzd_bzmc"] = this.txtBZ.Text;
                this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZBH"] = cczhBZBH;
            }

        }

        /// <summary>
        /// 改变记录行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            // Moving to another row locks the card and returns to "S", so an add or modification
            // in progress is no longer treated as one.
            this.cannotFocus();
            ifSaveFlag = "S";
        }

        /// <summary>
        /// 数据检查，检查数据是否可以进行保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
        {
            // Because of the short-circuit, the mode-specific check runs only after the required
            // fields pass, so at most one message is shown.
            if (!this.NullCheck() || !NullCheckTZFS())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 数据保存，包括增加和修改两部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
        {
            if (dataMgr.Position == -1) return;
            
            // These columns are set on every save, whatever the user typed; ZJXYB_XYZT is set back
            // to "01" each time and ZJXYB_TZFS comes from the combo.
            e.Row["ZJXYB_JGBH"] = this.psCurZJJGBH;
            if (e.Row["ZJXYB_BZBH"].ToString().Length == 0) e.Row["ZJXYB_BZBH"] = this.cczhBZBH;
            e.Row["ZJXYB_DWBH"] = this.mDWBH;
            e.Row["ZJXYB_LXBH"] = this.vsXYLX;
            e.Row["ZJXYB_TZLX"] = "";
            e.Row["ZJXYB_SFZC"] = "0";
            e.Row["ZJXYB_XYZT"] = "01";
            e.Row["ZJXYB_TZFS"] = this.comBoxTZFS.SelectedValue.ToString();

            string saveFlag = "";
            // The second test runs after the first and wins. A row with a key always saves as "2"
            // (update); a row without a key saves as "1" (insert) unless ifSaveFlag is "U", in
            // which case it is still "2".
            if (ifSaveFlag == "A" || e.Row["ZJXYB_NM"].ToString() == string.Empty)
            {
                saveFlag = "1";
            }
            if (ifSaveFlag == "U" || e.Row["ZJXYB_NM"].ToString() != string.Empty)
            {
                saveFlag = "2";
            }
            // The display date loses its dots before sending, so yyyy.MM.dd becomes yyyyMMdd.
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");

            // Copies the grid table's schema, empties it and copies the current row by column
            // index, so e.Row must keep the same column order as the grid's first table.
            DataSet dsCurrRow = ds.Copy();
            dsCurrRow.Clear();
            DataRow dr = dsCurrRow.Tables[0].NewRow();
            int i;
            for (i = 0; i < dsCurrRow.Tables[0].Columns.Count; i++)
            {
                dr[i] = e.Row[i];
            }
            dsCurrRow.Tables[0].Rows.Add(dr);
            string saveMsg = String.Empty;
            // Called with FormatedJE and ZJXYB_JE, the same column pair that GetData formats, so
            // the amount shown in the card is carried to the saved row.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(dsCurrRow,"FormatedJE","ZJXYB_JE");
            // An empty returned message means success; any text is shown as the failure reason.
            saveMsg = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(dsCurrRow, saveFlag);

            
            if (saveMsg.Length > 0)
            {
                MessageBox.Show("保存失败！" + saveMsg);
                // On failure every pending change in the grid DataSet is rolled back, not only the
                // current row.
                ds.RejectChanges();
                return;
            }
            else
            {
                MessageBox.Show("保存成功！");
                // BillCode runs before ifSaveFlag is reset, because it uses vsNewADDBH only while
                // the flag is still "A".
                this.BillCode("Save");
                ifSaveFlag = "S";
                this.cannotFocus();
                // Puts the dots back into the date by slicing the eight-digit text, so yyyyMMdd
                // becomes yyyy.MM.dd again before the list is reloaded.
                e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2);
                LoadData();
            }
        }

        /// <summary>
        ///点击【修改】按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1) return;
            // Rows without a zjxyb_nm key have never been saved, so they cannot enter modify mode.
            if (this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Length == 0) return;

            this.ifSaveFlag = "U";
            this.canFocus();
        }

        /// <summary>
        /// 删除记录的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_DataDelete(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            string msg = "";
            // Only a saved row is deleted on the server; a row still being added is just dropped
            // from the grid, and its number is released by btn_Del_Click.
            if (this.ifSaveFlag == "S" && e.Row["zjxyb_nm"].ToString().Length != 0)
            {
                string strRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBDEL(e.Row["zjxyb_nm"].ToString(), ref msg);
                if (strRet == "-1")
                {
                    MessageBox.Show("删除失败！" + msg);
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功！");
                    // With ifSaveFlag at "S", BillCode releases the number shown in txtXYBH.
                    this.BillCode("Del");
                }
            }

        }

        /// <summary>
        /// 点击【删除】按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Del_Click(object sender, System.EventArgs e)
        {
            // When the current row is a new one, its reserved number vsNewADDBH is released.
            this.State = "B";
            if (this.ifSaveFlag == "A")
            {
                this.BillCode("Del");
            }
        }

        /// <summary>
        /// 判断用户是否输入的非法区域
        /// </summary>
        /// <param name="tb">控件</param>
        /// <param name="tbName">控件中文名称</param>
        private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb, string tbName)
        {
            // On an empty field it shows the Chinese field name, moves focus there and returns
            // false.
            if (tb.Text.Length == 0)
            {
                MessageBox.Show(tbName + "不能为空!");
                tb.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// 空检查
        /// </summary>
        private bool NullCheck()
        {
            // The checks are nested, so they stop at the first empty field, in the order account,
            // applicant, date.
            if (this.IsNullMessage(this.txtCCZH, "协议账户"))
                if (this.IsNullMessage(this.txtSQR, "申请人"))
                    if (this.IsNullMessage(this.txtSQRQ, "申请日期"))
                    {
                        return true;
                    }
            return false;
        }

        /// <summary>
        /// 空检查
        /// </summary>
        private bool NullCheckTZFS()
        {
            if (this.comBoxTZFS.SelectedValue.ToString() == "1" && this.txtTZBL.Text.Length == 0)
            {
                MessageBox.Show("透支比例不能为空！");
                this.txtTZBL.Focus();
                return false;
            }
            // Commas are removed first, so a limit made only of grouping commas counts as empty.
            if (this.comBoxTZFS.SelectedValue.ToString() == "2" && this.txtTZED.Text.ToString().Replace(",", "").Length == 0)
            {
                MessageBox.Show("透支额度不能为空！");
                this.txtTZED.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_Load(object sender, System.EventArgs e)
        {
            //------------------------------Series2004-----------------------
            txtCCZH.BelongInClassInstance = this;
            //---------------------------------------------------------------
            if (pds.Tables[0].Rows.Count == 0 || pds.Tables[0].Rows[0]["zjxyb_nm"].ToString() == string.Empty)
            {//刚进入界面，表或视图中没有数据

                this.canFocus();
                //product--单据号码规则的参数
                mFirstPrefix = psCurZJJGBH;
                mSecondPrefix = psCompany;
                Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);

                //取得单据号码 - product 取得按规则生成单据号
                mDJBH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);

                this.txtXYBH.Text = mDJBH;
                vsNewADDBH = mDJBH;
                this.txtDW.Text = mDWMC;
                // Writes into row 0 of the grid data; that row exists because
                // AutoAddWhileNoRecords is set in InitializeComponent.
                ds.Tables[0].Rows[0]["zjxyb_tzlx"] = "1";
                ds.Tables[0].Rows[0]["ZJXYB_TZFS"] = "1";
                ds.Tables[0].Rows[0]["zjxyb_xybh"] = mDJBH;
                ds.Tables[0].Rows[0]["zjxyb_sqr"] = this.vsCZR;
                ds.Tables[0].Rows[0]["zjxyb_sqrq"] = this.vsXTRQ;
                ds.Tables[0].Rows[0]["lsbzdw_dwmc"] = mDWMC;
                // State "A" together with ifSaveFlag "A" makes the first save an insert and lets
                // Closing release the number if nothing is saved.
                this.State = "A";
                this.ifSaveFlag = "A";
            }
        }

        /// <summary>
        /// 改变tzfs时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBoxTZFS_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Acts only while adding or modifying; switching mode zeroes and disables the other
            // field. For example, choosing "2" sets txtTZBL to "0", disables it, and enables
            // txtTZED and gives it focus.
            if (ifSaveFlag == "A" || ifSaveFlag == "U")
            {
                if (this.comBoxTZFS.SelectedValue.ToString() == "1")
                {
                    this.txtTZBL.Enabled = true;
                    txtTZBL.ReadOnly = false;
                    this.txtTZBL.Focus();
                    this.txtTZED.Text = "0";
                    this.txtTZED.Enabled = false;
                }
                else
                {
                    this.txtTZED.Enabled = true;
                    txtTZED.ReadOnly = false;
                    this.txtTZED.Focus();
                    this.txtTZBL.Text = "0";
                    this.txtTZBL.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 点击【提交审批】按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx1_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1) return;
            // Submission needs a saved, unchanged row, because the memo and status come from the
            // saved grid data.
            if (this.ifSaveFlag !="S") 
            {
                MessageBox.Show("数据已经改变，请首先保存！");
                return;
            }
            string sqlUpdate = string.Empty;
            string listaffairid = string.Empty;
            string xyzt = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim(); 
            string xybh = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYBH"].ToString().Trim(); 
            string bz = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString().Trim(); 
            string tzje = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JE"].ToString().Trim(); 
            string zh = this.ds.Tables[0].Rows[this.dataMgr.Position]["XYZHMC"].ToString().Trim(); 
            string curAffairMemo = "";

            // A non-empty amount is parsed as a double and shown with grouping, so 1234567.5
            // becomes 1,234,567.50; a value that is not numeric makes Convert throw.
            if (tzje.Trim().Length > 0)
            {
                double fTzje = System.Convert.ToDouble(tzje);
                tzje = fTzje.ToString("###,###,###,###,##0.00");
            }
            
            curAffairMemo = "协议编号：" + xybh + "  备注：" + bz + "  透支额度：" + tzje + "  协议账户：" + zh;
            //判断此工作是否能进入工作流
            string curNo = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
            string assemblyName = "Zalsatix.ZJGL.ZJ.XY.WS.dll";
            string instanceClassName = "Zalsatix.ZJGL_ZJ.XY.Common.ZJDepositMgr";
            // The workflow is keyed by company, bill class "ZJXYGLD" and the row's zjxyb_nm, and
            // gets the memo text plus the assembly and class names passed here.
            bool isWork = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJWorkFlowClient.StartWorkFlow(this.psCompany,"ZJXYGLD",curNo,curAffairMemo,assemblyName,instanceClassName,"",ref listaffairid);
            if (isWork)
            {
                // The status changes only when the workflow returns an affair id.
                if (listaffairid != null && listaffairid != string.Empty)
                {
                    // Sets status "02" and stores the affair id in ZJXYB_BZ01, but only while the
                    // stored status is "01" or "05" and still equals the status read from the
                    // grid.
                    sqlUpdate = "update ZJXYB SET ZJXYB_XYZT='02',ZJXYB_BZ01='" + SqlText(listaffairid) + "' WHERE ZJXYB_NM='" + SqlText(curNo) + "'  and ZJXYB_XYZT in('01','05') and ZJXYB_XYZT='"+SqlText(xyzt)+"'";
                    try
                    {
                        //修改相应业务的状态
                        Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecuteUpdateSql(sqlUpdate);
                    }
                    catch (Exception ex) 
                    {
                        // An update error is shown, and the method still goes on to the success
                        // message and the reload.
                        Zalsatix.ZJGL_ZJ.Pub.Control.ExceptionWnd.ShowException(ex);
                    }
                    MessageBox.Show("提交审批流成功！");
                    this.LoadData();
                }
            }
        }

        // product --按规则生成单据号的使用方法
        /// <summary>
        /// 单据编号规则 单据生成与作废。
        /// </summary>
        /// <param name="psFlag"> 存
        ///					   Del 作废
        ///					   Save 存盘</param>
        private void BillCode(string psFlag)
        {
            try
            {
                // Uses the number on the card, except while adding, when the reserved vsNewADDBH
                // is used; an empty number skips the call.
                string mDJBH = this.txtXYBH.Text.Trim();

                if (ifSaveFlag == "A")
                {
                    mDJBH = vsNewADDBH;
                }

                if (mDJBH.Length > 0)
                {
                    if (psFlag == "Del") //作废
                    {
                        // "delete" releases the number and "save" confirms it, both under the same
                        // class code and prefixes used to generate it.
                        Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, mDJBH, "delete");
                    }
                    else if (psFlag == "Save")
                    {
                        Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, mDJBH, "save");
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        private void ZJTZXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // On close during an add, the reserved number is released only when no ZJXYB row with
            // this institution and number exists; the close itself is never cancelled.
            if (ifSaveFlag == "A")
            {//进行的是添加操作
                string strSQLString, strCurBHSelect = "";
                DataSet dsCurNum;

                strSQLString = "select 1 from zjxyb where zjxyb_jgbh='" + SqlText(psCurZJJGBH) + "' and zjxyb_xybh='" + SqlText(vsNewADDBH) + "'";

                dsCurNum = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSQLString);

                if (dsCurNum != null && dsCurNum.Tables.Count > 0 && dsCurNum.Tables[0].Rows.Count > 0)
                {//单据在数据库中已经存档
                }
                else
                {
                    //单据未存档
                    this.BillCode("Del");//product
                }
            }
        }

        /// <summary>
        /// Runs before the limit box loses focus and only rewrites its text; it does not touch the
        /// event arguments.
        /// </summary>
        private void txtTZED_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            // The grouping commas are stripped, e.g. "1,234.50" becomes "1234.50"; the decimal
            // point stays, so the saved limit is the one typed.
            this.txtTZED.Text = this.txtTZED.Text.ToString().Replace(",","");
        }

	}
}
