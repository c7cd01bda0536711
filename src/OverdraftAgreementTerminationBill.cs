/*
 * Shows overdraft agreements in a grid above a read-only detail card and lets the user terminate
 * the selected agreement. The base list/card form raises events in turn. DictLoad reads the login
 * context and sets up the dictionary client and the overdraft-mode combo. GetData fetches the
 * agreement list, either by splitting the comma-separated Where string or by passing it whole when
 * LcFlag is "1". CardBind binds the chosen row to the card. The terminate button sends the row's
 * zjxyb_nm to the agreement service and then reloads the list. The grid, the card and the button
 * handlers all work on the base form's ds table at dataMgr.Position, and LcFlag "1" switches the
 * form into a view-only mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using System.Data;


namespace Zalsatix.Deposit.Control
{
    /// <summary>
    /// Top-list/bottom-card form whose grid, data manager (ds, dataMgr) and Save/Add/Delete buttons
    /// come from the base class; this class adds the card fields, the terminate button and the
    /// event handlers wired in InitializeComponent.
    /// </summary>
    public class OverdraftAgreementTerminationBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Currency code used to filter the account help. The first call to txtCRZH_BeforeNeedHelp
        /// fills it from the current row, and later calls reuse that value.
        /// </summary>
        private string cczhBZBH = "";

        private Label label2;
        /// <summary>
        /// Edit mode marker: "S" after a successful save, "U" once btnXG_Click starts an edit.
        /// </summary>
        private string ifSaveFlag="S";

        public string mClassSetCode = "ZJXYGLD";//单号系列设置的编码
		private Label label1;
		/// <summary>
		/// Set from the first part of Where in GetData and used in the account help filter.
		/// </summary>
		private string psCurZJJGBH;//当前机构编号
		private string psCurZJJGMC;//当前机构名称
		/// <summary>
		/// Unit code taken from Where in GetData; restricts the account help to this unit.
		/// </summary>
		private string mDWBH="";
        private string mDWMC="";

        private TextBoxEx txtDW;
        private TextBoxEx txtXYBH;
        private TextHelp txtCCZH;
        private Label label14;
        private Label label18;
        private TextBoxEx txtBZ;
        private Label label9;
        private TextBoxEx txtJE;
        private TextBoxEx txtZY;
        private Label label29;
        private TextBoxEx txtSQRQ;
        private Label label26;
        /// <summary>
        /// Login context values read in DictLoad.
        /// </summary>
        private string psRespID;
        private string psCompany;
        private string vsCZR = "";
        private string vsXTRQ = "";
        private DataGridExTableStyle dataGridExTableStyle1;
        private DataGridTextBoxColumnEx xybh;
        private DataGridTextBoxColumnEx cczh;
        private DataGridTextBoxColumnEx je;
        private DataGridTextBoxColumnEx bz;
        private DataGridTextBoxColumnEx sqrq;
        private TextBoxEx txtSQR;
        private Label label777;
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
        private string mIsSeriesBillCode;
        /// <summary>
        /// DataSet filled by the agreement list service in GetData; it is passed by ref and then
        /// formatted in place.
        /// </summary>
        private DataSet pds;
        private DataGridTextBoxColumnEx cdzt;
        /// <summary>
        /// "1" selects the mode where Where is sent to the service unchanged and the form is
        /// view-only; any other value means Where is split into its parts.
        /// </summary>
        private string lcflag;
        private TextBoxEx txtSHRQ;
        private TextBoxEx txtSHR;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBoxEx txtQDRQ;
        private Label label10;
        private TextBoxEx txtCRRQ;
        private Label label11;
        private TextBoxEx txtDQRQ;
        private Label label12;
        private TextBoxEx txtNLV;
        private Label label13;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
        /// <summary>
        /// Comma-separated filter string. Outside LcFlag "1" mode, index 0 is the institution, 1
        /// the unit code, 2 and 3 unit name parts, 4 the agreement status, 5 the permission value
        /// and 6 the user id.
        /// </summary>
        private string @where;
        private Label label3;
        private ComboBox comBoxTZFS;
        private TextBoxEx txtTZBL;
        private Label label4;
        private Label label5;
        private DataGridTextBoxColumnEx ZJXYB_LL;

        public OverdraftAgreementTerminationBill()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose still runs for both the
			// explicit and the finalizer path.
			if( disposing )
			{
				if(components != null)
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

        public string Where
        {
            get
            {
                return @where;
            }
            set
            {
                @where = value;
            }
        }

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverdraftAgreementTerminationBill));
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label14 = new System.Windows.Forms.Label();
            this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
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
            this.bz = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.ZJXYB_LL = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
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
            this.label12 = new System.Windows.Forms.Label();
            this.txtNLV = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.comBoxTZFS = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTZBL = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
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
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.txtTZBL);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label12);
            this.panelEx1.Controls.Add(this.label11);
            this.panelEx1.Controls.Add(this.label10);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.comBoxTZFS);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.txtNLV);
            this.panelEx1.Controls.Add(this.txtDQRQ);
            this.panelEx1.Controls.Add(this.txtCRRQ);
            this.panelEx1.Controls.Add(this.txtQDRQ);
            this.panelEx1.Controls.Add(this.txtSHRQ);
            this.panelEx1.Controls.Add(this.txtSHR);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.txtBZ);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Location = new System.Drawing.Point(24, 192);
            this.panelEx1.Size = new System.Drawing.Size(624, 240);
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
            this.btn_Cancle.Location = new System.Drawing.Point(439, 1);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(199, 1);
            this.btn_Save.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(331, 8);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(171, 1);
            this.btn_Del.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(11, 1);
            this.btn_Add.Size = new System.Drawing.Size(0, 0);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 8);
            this.panelEx2.Size = new System.Drawing.Size(624, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(666, 496);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Location = new System.Drawing.Point(24, 435);
            this.pnlButton.Size = new System.Drawing.Size(624, 38);
            this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtDW.Location = new System.Drawing.Point(384, 8);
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
            this.txtDW.Size = new System.Drawing.Size(232, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 2;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(312, 14);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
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
            this.txtXYBH.Size = new System.Drawing.Size(220, 21);
            this.txtXYBH.StandardParameterCodeValue = "";
            this.txtXYBH.StandardParameterNameValue = "";
            this.txtXYBH.StandardParameterOidValue = "";
            this.txtXYBH.StandardParameterTextValue = "";
            this.txtXYBH.TabIndex = 1;
            this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 14);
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Help;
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
            this.txtCCZH.Size = new System.Drawing.Size(220, 21);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 3;
            this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(8, 39);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 185;
            this.label14.Text = "协定账户：";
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtJE.Location = new System.Drawing.Point(384, 60);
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
            this.txtJE.Size = new System.Drawing.Size(232, 21);
            this.txtJE.StandardParameterCodeValue = "";
            this.txtJE.StandardParameterNameValue = "";
            this.txtJE.StandardParameterOidValue = "";
            this.txtJE.StandardParameterTextValue = "";
            this.txtJE.TabIndex = 8;
            this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(312, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 192;
            this.label18.Text = "透支额度：";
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
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtBZ.Location = new System.Drawing.Point(384, 34);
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
            this.txtBZ.Size = new System.Drawing.Size(64, 21);
            this.txtBZ.StandardParameterCodeValue = "";
            this.txtBZ.StandardParameterNameValue = "";
            this.txtBZ.StandardParameterOidValue = "";
            this.txtBZ.StandardParameterTextValue = "";
            this.txtBZ.TabIndex = 7;
            this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(312, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 190;
            this.label9.Text = "币    种：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtZY.Location = new System.Drawing.Point(80, 138);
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
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(8, 144);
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
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
            this.txtSQRQ.Location = new System.Drawing.Point(384, 164);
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
            this.txtSQRQ.Size = new System.Drawing.Size(232, 21);
            this.txtSQRQ.StandardParameterCodeValue = "";
            this.txtSQRQ.StandardParameterNameValue = "";
            this.txtSQRQ.StandardParameterOidValue = "";
            this.txtSQRQ.StandardParameterTextValue = "";
            this.txtSQRQ.TabIndex = 199;
            this.txtSQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtSQR.Location = new System.Drawing.Point(80, 164);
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
            this.txtSQR.TabIndex = 198;
            this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(312, 167);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 197;
            this.label26.Text = "申请日期：";
            // 
            // label777
            // 
            this.label777.AutoSize = true;
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(8, 169);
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
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.xybh,
            this.cdzt,
            this.cczh,
            this.bz,
            this.je,
            this.ZJXYB_LL,
            this.sqrq});
            this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
            this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
            this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("SimSun", 9F);
            this.dataGridExTableStyle1.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.LinkColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.PreferredRowHeight = 20;
            this.dataGridExTableStyle1.RowHeaderWidth = 30;
            this.dataGridExTableStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(208)), ((System.Byte)(212)), ((System.Byte)(224)));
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
            this.cczh.Width = 120;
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
            this.bz.Width = 55;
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
            this.je.Width = 70;
            // 
            // ZJXYB_LL
            // 
            this.ZJXYB_LL.CodeField = null;
            this.ZJXYB_LL.ContextMenuEnabled = false;
            this.ZJXYB_LL.CustomFormat = "yyyy.MM.dd";
            this.ZJXYB_LL.EditText = "";
            this.ZJXYB_LL.FilterField = true;
            this.ZJXYB_LL.Format = "";
            this.ZJXYB_LL.FormatInfo = null;
            this.ZJXYB_LL.HeaderText = "协议利率";
            this.ZJXYB_LL.HelpCode = "";
            this.ZJXYB_LL.HelpFiscalYear = "";
            this.ZJXYB_LL.HelpName = "";
            this.ZJXYB_LL.HelpQueryWhere = "";
            this.ZJXYB_LL.HelpWhere = "";
            this.ZJXYB_LL.IsNum = false;
            this.ZJXYB_LL.MappingName = "ZJXYB_LL";
            this.ZJXYB_LL.MaxLength = 128;
            this.ZJXYB_LL.NeedHelp = false;
            this.ZJXYB_LL.NullText = "";
            this.ZJXYB_LL.ReadOnly = true;
            this.ZJXYB_LL.StandardParameter = "";
            this.ZJXYB_LL.Text = "协议利率";
            this.ZJXYB_LL.Visible = true;
            this.ZJXYB_LL.Width = 75;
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
            this.sqrq.InputType = Zalsatix.GS.Public.Focus.GuiControl.TextboxInputType.DateYYMMDD;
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
            this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
            this.txtSHRQ.Location = new System.Drawing.Point(384, 190);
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
            this.txtSHRQ.Size = new System.Drawing.Size(232, 21);
            this.txtSHRQ.StandardParameterCodeValue = "";
            this.txtSHRQ.StandardParameterNameValue = "";
            this.txtSHRQ.StandardParameterOidValue = "";
            this.txtSHRQ.StandardParameterTextValue = "";
            this.txtSHRQ.TabIndex = 203;
            this.txtSHRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtSHRQ.UseValue = false;
            this.txtSHRQ.ValidString = "['=<>%*()\"]|[-]{2}";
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
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtSHR.Location = new System.Drawing.Point(80, 190);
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
            this.txtSHR.Size = new System.Drawing.Size(220, 21);
            this.txtSHR.StandardParameterCodeValue = "";
            this.txtSHR.StandardParameterNameValue = "";
            this.txtSHR.StandardParameterOidValue = "";
            this.txtSHR.StandardParameterTextValue = "";
            this.txtSHR.TabIndex = 202;
            this.txtSHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtSHR.UseValue = false;
            this.txtSHR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(312, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 201;
            this.label6.Text = "审核日期：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 193);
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
            this.label8.Location = new System.Drawing.Point(312, 88);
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
            this.txtQDRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
            this.txtQDRQ.Location = new System.Drawing.Point(384, 86);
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
            this.txtQDRQ.Size = new System.Drawing.Size(232, 21);
            this.txtQDRQ.StandardParameterCodeValue = "";
            this.txtQDRQ.StandardParameterNameValue = "";
            this.txtQDRQ.StandardParameterOidValue = "";
            this.txtQDRQ.StandardParameterTextValue = "";
            this.txtQDRQ.TabIndex = 205;
            this.txtQDRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtQDRQ.UseValue = false;
            this.txtQDRQ.ValidString = "['=<>%*()\"]|[-]{2}";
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
            this.txtCRRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
            this.txtCRRQ.Location = new System.Drawing.Point(80, 112);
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
            this.txtCRRQ.Size = new System.Drawing.Size(220, 21);
            this.txtCRRQ.StandardParameterCodeValue = "";
            this.txtCRRQ.StandardParameterNameValue = "";
            this.txtCRRQ.StandardParameterOidValue = "";
            this.txtCRRQ.StandardParameterTextValue = "";
            this.txtCRRQ.TabIndex = 207;
            this.txtCRRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(8, 116);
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
            this.txtDQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
            this.txtDQRQ.Location = new System.Drawing.Point(384, 112);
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
            this.txtDQRQ.Size = new System.Drawing.Size(232, 21);
            this.txtDQRQ.StandardParameterCodeValue = "";
            this.txtDQRQ.StandardParameterNameValue = "";
            this.txtDQRQ.StandardParameterOidValue = "";
            this.txtDQRQ.StandardParameterTextValue = "";
            this.txtDQRQ.TabIndex = 209;
            this.txtDQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtDQRQ.UseValue = false;
            this.txtDQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(312, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 208;
            this.label11.Text = "截止日期：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(8, 91);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 211;
            this.label12.Text = "透支利率：";
            // 
            // txtNLV
            // 
            this.txtNLV.AcceptReturn = false;
            this.txtNLV.AcceptTab = false;
            this.txtNLV.BackColor = System.Drawing.Color.White;
            this.txtNLV.CodeField = "";
            this.txtNLV.CodeValue = "";
            this.txtNLV.ConvertNeed = false;
            this.txtNLV.EnterKeySupport = true;
            this.txtNLV.HelpImage = null;
            this.txtNLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtNLV.Location = new System.Drawing.Point(80, 86);
            this.txtNLV.MaskFormat = "";
            this.txtNLV.MaxLength = 1024;
            this.txtNLV.Multiline = false;
            this.txtNLV.Name = "txtNLV";
            this.txtNLV.NameField = "";
            this.txtNLV.NameValue = "";
            this.txtNLV.NeedValid = true;
            this.txtNLV.OidField = "";
            this.txtNLV.OidValue = "";
            this.txtNLV.PasswordChar = '\0';
            this.txtNLV.PromptChar = "";
            this.txtNLV.ReadOnly = true;
            this.txtNLV.Size = new System.Drawing.Size(200, 21);
            this.txtNLV.StandardParameterCodeValue = "";
            this.txtNLV.StandardParameterNameValue = "";
            this.txtNLV.StandardParameterOidValue = "";
            this.txtNLV.StandardParameterTextValue = "";
            this.txtNLV.TabIndex = 210;
            this.txtNLV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtNLV.UseValue = false;
            this.txtNLV.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(288, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 16);
            this.label13.TabIndex = 212;
            this.label13.Text = "%";
            // 
            // btnSH
            // 
            this.btnSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSH.DisplayBox = true;
            this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
            this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
            this.btnSH.Location = new System.Drawing.Point(219, 8);
            this.btnSH.Name = "btnSH";
            this.btnSH.Size = new System.Drawing.Size(58, 20);
            this.btnSH.SizeToLabel = true;
            this.btnSH.TabIndex = 55;
            this.btnSH.Tag = "save";
            this.btnSH.Text = "终止(&F)";
            this.btnSH.Click += new System.EventHandler(this.btnSH_Click);
            // 
            // comBoxTZFS
            // 
            this.comBoxTZFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxTZFS.Enabled = false;
            this.comBoxTZFS.Location = new System.Drawing.Point(528, 32);
            this.comBoxTZFS.Name = "comBoxTZFS";
            this.comBoxTZFS.Size = new System.Drawing.Size(88, 20);
            this.comBoxTZFS.TabIndex = 226;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(456, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 225;
            this.label3.Text = "透支方式：";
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
            this.txtTZBL.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.UD;
            this.txtTZBL.Location = new System.Drawing.Point(80, 60);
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
            this.txtTZBL.Size = new System.Drawing.Size(200, 21);
            this.txtTZBL.StandardParameterCodeValue = "";
            this.txtTZBL.StandardParameterNameValue = "";
            this.txtTZBL.StandardParameterOidValue = "";
            this.txtTZBL.StandardParameterTextValue = "";
            this.txtTZBL.TabIndex = 231;
            this.txtTZBL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTZBL.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Normal;
            this.txtTZBL.UseValue = false;
            this.txtTZBL.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 230;
            this.label4.Text = "透支比例：";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(288, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 16);
            this.label5.TabIndex = 232;
            this.label5.Text = "%";
            // 
            // OverdraftAgreementTerminationBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(690, 543);
            this.Name = "ZJTZXYZZBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.RO;
            this.State = "B";
            this.Text = "内部透支协议终止界面";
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
		#endregion

        #region 消息处理
        /// <summary>
        /// Runs when the base form loads its dictionaries. The client is not created in design
        /// mode. A failure only shows a message, so the rest of the setup still runs.
        /// </summary>
        private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
        {

            try
            {
                if (!DesignMode)
                {
                    this.dict_Client = new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);

                }


            }
            catch
            {

                Zalsatix.ZJGL_ZJ.Pub.Control.MyMessageBox.Show("初始默认的字典客户端出错");
            }

            // In LcFlag "1" mode the buttons are set by Load instead, so the status from Where is
            // only read here.
            if (this.LcFlag != "1")
            {
                buttonState();
            }



            this.comboBoxTZFS_DataBind(this.comBoxTZFS);

            // Login values are read after the combo is bound, and each value is read on every
            // dictionary load.
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");//用户名称
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();//系统日期
            // Reports whether bill numbers of the mClassSetCode series are issued in sequence.
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
        }

        /// <summary>
        /// Reads the status at index 4 of Where, so Where needs at least five parts. "03" enables
        /// Save and Terminate, "04" disables them, and any other status leaves the buttons
        /// unchanged.
        /// </summary>
        private void buttonState() {

            string[] strarr = Where.Split(',');

            string flag = strarr[4];
            if (flag == "03")
            {
                operateBtnState("yes");
            }
            else if (flag == "04") // 有效状态
            {
                operateBtnState("not");
            }
        }

        /// <summary>
        /// Binds a period combo whose keys D, W, M and Y map to day, week, month and year;
        /// SelectedValue returns the key.
        /// </summary>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            DataTable dtIndex = new DataTable();
            dtIndex.Columns.Add("Key", System.Type.GetType("System.String"));
            dtIndex.Columns.Add("Value", System.Type.GetType("System.String"));

            DataRow dr;

            dr = dtIndex.NewRow();
            dr["Key"] = "D";
            dr["Value"] = "日";
            dtIndex.Rows.Add(dr);

            dr = dtIndex.NewRow();
            dr["Key"] = "W";
            dr["Value"] = "周";
            dtIndex.Rows.Add(dr);

            dr = dtIndex.NewRow();
            dr["Key"] = "M";
            dr["Value"] = "月";
            dtIndex.Rows.Add(dr);

            dr = dtIndex.NewRow();
            dr["Key"] = "Y";
            dr["Value"] = "年";
            dtIndex.Rows.Add(dr);

            vColObj.DataSource = dtIndex;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }
        #endregion
        /// <summary>
        /// Fetches the agreement list. In list mode it passes the split Where parts together with
        /// query type "1". In LcFlag "1" mode it passes Where as a single argument with every other
        /// argument empty.
        /// </summary>
        private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
        {
            string vsMessageText = "";
            string vsResult="";

            if (this.LcFlag != "1")
            {
                string[] strarr = Where.Split(',');
                string zjjgbh = strarr[0]; //机构
                psCurZJJGBH = zjjgbh;

                string dwbh = strarr[1];    //单位
                mDWBH = dwbh;
                string dwmc = strarr[2];
                // mDWMC takes part 3 of Where, while the local dwmc passed to the service takes
                // part 2.
                mDWMC = strarr[3];
                string xyzt = strarr[4];
                string dwqx = strarr[5];
                string userid = strarr[6]; //userID

                vsResult = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1",
                    "", zjjgbh, dwbh, dwmc, xyzt, dwqx, userid, ref pds, ref vsMessageText);
            }
            else if (this.LcFlag == "1")
            {
                vsResult = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("",
                    this.Where, "", "", "", "", "", "", ref pds, ref vsMessageText);
            }
            // "1" hands pds to the grid. "-1" shows the service message and returns before any
            // formatting. Any other result skips both branches and goes on to the formatting.
            if (vsResult == "1")
            {
                e.newDataSet = pds;
            }
            else if (vsResult == "-1")
            {
                MessageBox.Show("获取存款协议列表出错！" + vsMessageText);
                return;
            }

            // Adds the display column FormatedJE from ZJXYB_JE, which the je grid column and txtJE
            // show, and formats ZJXYB_SQRQ for the yyyy.MM.dd date column. DataSave later reverses
            // both conversions.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
        }

		/// <summary>
		/// Binds the card fields to the current table. An empty table returns at once, so the
		/// fields keep whatever they were bound to before.
		/// </summary>
		private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
            if (e.Table.Rows.Count <= 0)
            {
                return;
            }

            this.txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");

            this.txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            this.txtCCZH.BindData("Text", e.Table, "XYZHMC");
            this.txtQDRQ.BindData("Text", e.Table, "ZJXYB_QDRQ");
            this.txtCRRQ.BindData("Text", e.Table, "ZJXYB_QSRQ");
            this.txtDQRQ.BindData("Text", e.Table, "ZJXYB_JZRQ");
            txtNLV.BindData("Text", e.Table, "zjxybNLV");
            txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");
            this.txtTZBL.BindData("Text", e.Table, "ZJXYB_TZBL");
            txtJE.BindData("Text", e.Table, "FormatedJE");
            txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            this.txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
            this.txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");

            // The combo is enabled only while its binding is rebuilt. It ends disabled, so the
            // overdraft mode stays display-only and is stored in ZJXYB_TZFS as key "1" or "2".
            this.comBoxTZFS.Enabled = true;
            // The binding of the previous card bind is removed first: a second SelectedValue
            // binding would throw when the list is reloaded.
            this.comBoxTZFS.DataBindings.Clear();
            this.comBoxTZFS.DataBindings.Add("SelectedValue", e.Table, "ZJXYB_TZFS");
            this.comBoxTZFS.Enabled = false;
            JeToUpper();
            GenerateDQRQ();

		}
        
        private void JeToUpper()
        {
        }
        private void canFocus()
        {
        }
        /// <summary>
        /// Returns the editable card fields to read-only. RowSelectChanged unlocks the three date
        /// and rate fields when the row has no end date.
        /// </summary>
        private void cannotFocus()
        {
            txtZY.ReadOnly = true;

            txtQDRQ.ReadOnly = true;
            txtCRRQ.ReadOnly = true;
            txtNLV.ReadOnly = true;
        }

        private void GenerateDQRQ()
        {
        }

        /// <summary>
        /// Builds an account help filter. It starts from accounts with internal flag 0 in the
        /// current unit and institution, then narrows them by the configuration rows for business
        /// '013' with account type '1'.
        /// </summary>
        private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            string sWhere, vsMessageText = "", vsSQL, filter;
            System.Data.DataSet zxqk;
            string vsResult = "0";

            sWhere = " ZJZH_NWBZ='0' AND ZJZH_DWBH='" + mDWBH + "' " +
                " AND ZJZH_JGBH='" + psCurZJJGBH + "'";

            vsSQL = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            zxqk = PubFunctionClient.Current.ExecSQL(vsSQL);

            string kzlx = "";
            string bhlb = "";
            // The control type comes from the first configuration row only, even when there are
            // several rows.
            if (zxqk.Tables[0].Rows.Count > 0)
            {
                kzlx = zxqk.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }

            // With one row and control type "1", the account type number must equal the row's
            // code, e.g. code X gives " and ZJZH_LXBH='X'". Control type "2" matches the nature
            // number instead, and any other type adds no condition.
            if (zxqk.Tables[0].Rows.Count == 1)
            {
                bhlb = zxqk.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();

                if (kzlx == "1")
                {
                    sWhere = sWhere + " and ZJZH_LXBH='" + bhlb + "'";
                }
                else if (kzlx == "2")
                {
                    sWhere = sWhere + " and ZJZH_XZBH='" + bhlb + "'";
                }
            }
            else if (zxqk.Tables[0].Rows.Count > 1)
            {
                // With several rows, each row's trimmed code is added to bhlb with a leading comma
                // and quotes before being placed inside the IN clause.
                foreach (System.Data.DataRow dr in zxqk.Tables[0].Rows)
                {
                    filter = dr["ZJYWZH_BH"].ToString().Trim();
                    bhlb = bhlb + ",'" + filter + "'";
                }

                if (kzlx == "1")
                {
                    sWhere = sWhere + " and ZJZH_LXBH in (" + "'" + bhlb + "'" + ")";
                }
                else if (kzlx == "2")
                {
                    sWhere = sWhere + " and ZJZH_XZBH in (" + "'" + bhlb + "'" + ")";
                }
            }

            string vsSaveFormatInfo = "";  //保存格式化后的表达式字符串，用“@”分隔变量名和变量表达式 
            // Gets the account-value expression for ZJXYGL/ZJ903. Any message text cancels the
            // help, even if an expression was returned.
            vsResult = Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ903", ref vsSaveFormatInfo, ref vsMessageText);

            if (vsMessageText.Length > 0)
            {
                MessageBox.Show(vsMessageText);

                e.Cancel = true;
                return;
            }
            // Each {0} placeholder in the returned expression becomes the column name ZJZH_ZHZ.
            vsSaveFormatInfo = string.Format(vsSaveFormatInfo, "ZJZH_ZHZ");

            sWhere = sWhere + " AND " + vsSaveFormatInfo;
            if (cczhBZBH == string.Empty)
            {
                cczhBZBH = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_bzbh"].ToString();
            }
            sWhere = sWhere + " and zjzh_bzbh='" + cczhBZBH + "'";
        }
        /// <summary>
        /// Sets the buttons from the selected row's status. "03" always enables them. "04" enables
        /// them except in LcFlag "1" mode. Other statuses leave them as they were.
        /// </summary>
        private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "03")
            {
                operateBtnState("yes");

            }
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                operateBtnState(this.lcflag == "1" ? "not" : "yes");

            }

            JeToUpper();
            // A row with no end date has its signing date, start date and rate fields unlocked for
            // editing.
            if (e.Row["zjxyb_jzrq"].ToString().Length == 0)
            {
                txtQDRQ.ReadOnly = false;
                txtCRRQ.ReadOnly = false;
                txtNLV.ReadOnly = false;
            }
            GenerateDQRQ();
        }

        /// <summary>
        /// Cancels the save when a required field is empty or the rate is exactly "0". NullCheck
        /// stops at the first empty field, and the text "0.00" passes the rate check.
        /// </summary>
        private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
        {
            if (!NullCheck())
            {
                e.Cancel = true;
                return;
            }
            if (txtNLV.Text == "0")
            {
                MessageBox.Show("请输入协议利率!");
                txtNLV.Focus();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves the current row. It writes the end date from the card, clears the auditor fields
        /// and turns the application date from yyyy.MM.dd into yyyyMMdd before sending.
        /// </summary>
        private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
        {
            e.Row["ZJXYB_JZRQ"] = txtDQRQ.Text;
            e.Row["ZJXYB_SHR"] = "";
            e.Row["ZJXYB_SHRQ"] = "";
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");

            string tzbz = "2";
            // Copy plus Clear gives an empty DataSet with the same columns. The row is then copied
            // by column index, so e.Row must have the same column order as ds.
            System.Data.DataSet vsDS = ds.Copy();
            vsDS.Clear();
            System.Data.DataRow dr = vsDS.Tables[0].NewRow();
            int vi;

            for (vi = 0; vi < vsDS.Tables[0].Columns.Count; vi++)
            {
                dr[vi] = e.Row[vi];
            }
            vsDS.Tables[0].Rows.Add(dr);
            // Writes the display amount back into ZJXYB_JE, reversing the formatting done in
            // GetData.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(vsDS, "FormatedJE", "ZJXYB_JE");
            string result = string.Empty;
            // Save flag "2" is sent with the single-row DataSet. A non-empty result is an error
            // message, and in that case the row keeps its undotted date.
            result = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(vsDS, tzbz);
            if (result.Length > 0)
            {
                MessageBox.Show("失败！" + result);
                return;
            }
            MessageBox.Show("成功！");
            this.ifSaveFlag = "S";
            this.cannotFocus();

            // Restores the display forms after a successful save. The date rebuild expects txtSQRQ
            // to hold an 8-character yyyyMMdd value, for example yyyyMMdd becomes yyyy.MM.dd;
            // shorter text throws.
            e.Row["FormatedJE"] = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtJE.Text, "2");
            e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2);
        }

        /// <summary>
        /// Starts an edit of the current row. Empty signing or start dates in the stored row are
        /// filled with the server's current date.
        /// </summary>
        private void btnXG_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;
            this.ifSaveFlag = "U";
            canFocus();

            string qdrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string qsrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            if (qdrq.Length == 0 || qdrq == null)
            {
                txtQDRQ.Text = PubFunctionClient.Current.GetCurrentDate();
            }
            if (qsrq.Length == 0 || qsrq == null)
            {
                txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();
            }
        }

        /// <summary>
        /// Shows "&lt;name&gt; 不能为空!", focuses the box and returns false when its text is empty;
        /// whitespace counts as filled.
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
            if (IsNullMessage(txtQDRQ, "签订日期") &&
                IsNullMessage(txtCRRQ, "起始日期") &&
                IsNullMessage(txtNLV, "协议利率"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// With no current row the buttons keep their designer state. LcFlag "1" locks the card and
        /// disables Save and Terminate; other modes enable both.
        /// </summary>
        private void ZJNBDQBill_Load(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            if (this.lcflag == "1")
            {
                cannotFocus();
                this.operateBtnState("not");

            }
            else
            {
                canFocus();
                this.operateBtnState("yes");
            }
        }
        #region 处理起始日期和签订日期的事件

        /// <summary>
        /// Checks the start date against the signing date only when both are filled. A negative
        /// compare result means the start date is earlier, so a message is shown, focus returns to
        /// the field and the end-date step is skipped.
        /// </summary>
        private void txtCRRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (txtQDRQ.Text.Length == 0)
            {
                return;
            }
            int i = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction_DateTime.CompareDate(txtCRRQ.Text, txtQDRQ.Text);
            if (i < 0)
            {
                MessageBox.Show("存入日期不能小于签订日期！请检查！");
                txtCRRQ.Focus();
                return;
            }
            GenerateDQRQ();
        }

        /// <summary>
        /// Runs the same start-versus-signing comparison from the signing date side, so either
        /// field catches the order error.
        /// </summary>
        private void txtQDRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (txtCRRQ.Text.Length == 0)
            {
                return;
            }
            int i = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction_DateTime.CompareDate(txtCRRQ.Text, txtQDRQ.Text);
            if (i < 0)
            {
                MessageBox.Show("签订日期不能大于存入日期！请检查！");
                txtQDRQ.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Terminates the selected agreement by its internal number zjxyb_nm. An empty reply means
        /// success, and the list is then reloaded from the service to show the new status.
        /// </summary>
        private void btnSH_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            //协议终止 
            string vsNM = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            string vsMessage;
            vsMessage = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYZZ(vsNM);
            if (vsMessage.Length > 0)
            {
                MessageBox.Show("终止失败！" + vsMessage);
                return;
            }
            MessageBox.Show("协议终止成功！");
            LoadData();
        }

        /// <summary>
        /// Cancels the audit on the server. On success the local row is reset to status "03" with
        /// no auditor, without reloading, and the buttons are enabled.
        /// </summary>
        private void btnQXSH_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
            {
                return;
            }

            string vsNM = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            string vsMessage;
            vsMessage = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(vsNM);


            if (vsMessage.Length > 0)
            {
                MessageBox.Show("取消审核失败！" + vsMessage);
                return;
            }

            MessageBox.Show("取消审核成功！");
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"] = "待审核";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"] = "03";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"] = "";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"] = "";
            this.operateBtnState("yes");
            this.State = "B";
        }

        /// <summary>
        /// Sets the agreement status to '01' directly in the database, with single quotes in the
        /// internal number doubled. Errors are rethrown, so the reload only happens after a
        /// successful update.
        /// </summary>
        private void btnReject_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;
            string vsNM = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();

            string strSql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + vsNM.Replace("'", "''") + "'";
            try
            {
                PubFunctionClient.Current.ExecuteUpdateSql(strSql);
            }
            catch (System.Exception Ex)
            {
                throw Ex;
            }
            LoadData();

        }

        /// <summary>
        /// Only "not" and "yes" change the buttons, and Save and Terminate are always switched
        /// together.
        /// </summary>
        private void operateBtnState(string ifCZ)
        {
            if (ifCZ == "not")
            {
                this.btn_Save.Enabled = false;
                this.btnSH.Enabled = false;
            }
            else if (ifCZ == "yes")
            {
                this.btn_Save.Enabled = true;
                this.btnSH.Enabled = true;
            }
        }

        /// <summary>
        /// Prints the current agreement with template ZJDepositBL, passing a 1×1 array that holds
        /// its trimmed internal number.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {

            if (dataMgr.Position < 0) { return; }
            string vsNM = "";

            ZalsaTix.BillPrintAgent.BillPrintAgent objPrint = new ZalsaTix.BillPrintAgent.BillPrintAgent();

            string[][] vcPrintData = new string[1][];
            vcPrintData[0] = new string[1];
            vsNM = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            vcPrintData[0][0] = vsNM;
            objPrint.PrintBillEx("ZJDepositBL", "", vcPrintData, true);
        }

        /// <summary>
        /// Binds the overdraft-mode list. Key "1" is by ratio and key "2" is by limit, and "1" is
        /// preselected until CardBind binds ZJXYB_TZFS.
        /// </summary>
        public void comboBoxTZFS_DataBind(ComboBox vColObj)
        {
            DataTable dtIndex = new DataTable();
            dtIndex.Columns.Add("Key", System.Type.GetType("System.String"));
            dtIndex.Columns.Add("Value", System.Type.GetType("System.String"));

            DataRow dr;
            dr = dtIndex.NewRow();
            dr["Key"] = "1";
            dr["Value"] = "按比例透支";
            dtIndex.Rows.Add(dr);

            dr = dtIndex.NewRow();
            dr["Key"] = "2";
            dr["Value"] = "按额度透支";
            dtIndex.Rows.Add(dr);

            vColObj.DataSource = dtIndex;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";

            vColObj.SelectedValue = "1";
        }
	}
}
