/*
 * Lists deposit agreements in a grid above a card of read-only fields, and lets the user
 * terminate, save, cancel the audit of, reject or print the selected agreement. The base form
 * drives the work through events. GetData loads the list from ZJXYPubClient. CardBind binds the
 * card boxes to the current row and fills in the amount in words. RowSelectChanged and Load enable
 * or disable Save and Terminate, and DataValidate and DataSave check the card and send a one-row
 * copy of the edited row. LcFlag and Where must be set before these events run, because DictLoad
 * and GetData split or pass Where depending on LcFlag.
 */
namespace Zalsatix.Deposit.Control {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using Zalsatix.ZJGL_ZJ.Pub.Control;
	using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
	using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
	using Zalsatix.GS.Public.Biz.Client;

	/// <summary>
	/// Bill 的摘要说明。
	/// </summary>
	public class InternalAgreementTerminationBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard {
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtCCZH;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBZ;
		private System.Windows.Forms.Label label9;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJE;
		private System.Windows.Forms.Label label5;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJeUpper;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
		private System.Windows.Forms.Label label26;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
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
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtCRRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtNLV;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDQRQ;
		/// <summary>
		/// Centre number taken from part 0 of Where in GetData; used with mDWBH to narrow the
		/// account help filter.
		/// </summary>
		private string psCurZJJGBH;
		private string psCurZJJGMC;
		private string psRespID;
		private string psCompany;
		private string mIsSeriesBillCode;		
		public string mClassSetCode = "ZJXYGLD";
		private System.Data.DataSet pds;	
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;
		private string cczhBZBH = "";
		private string lcflag;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
		/// <summary>
		/// Set to "U" when modify starts and back to "S" after a successful save.
		/// </summary>
		private string ifSaveFlag = "S";
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx ZJXYB_LL;
		/// <summary>
		/// Unit number from part 1 of Where; it stays empty when LcFlag is "1", because GetData
		/// then skips the split.
		/// </summary>
		private string mDWBH = "";
		private string mDWMC = "";
		private string vsCZR="";
		private string vsXTRQ="";
		private string where;

		public InternalAgreementTerminationBill() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();					
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// "1" opens the form for a single bill: Where is passed whole to the query, and Load locks
		/// the card and disables Save and Terminate. Any other value treats Where as a
		/// comma-separated filter.
		/// </summary>
		public string LcFlag
		{
			get{return lcflag;}
			set{lcflag = value;}
		}

		/// <summary>
		/// Either a comma-separated filter of at least seven parts, or the whole bill selector when
		/// LcFlag is "1". When LcFlag is not "1" and this is null, DictLoad and GetData throw.
		/// </summary>
		public string Where
		{
			get{return where;}
			set{where = value;}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalAgreementTerminationBill));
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
			this.label5 = new System.Windows.Forms.Label();
			this.txtJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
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
			this.panelEx1.Controls.Add(this.label13);
			this.panelEx1.Controls.Add(this.label12);
			this.panelEx1.Controls.Add(this.label11);
			this.panelEx1.Controls.Add(this.label10);
			this.panelEx1.Controls.Add(this.label8);
			this.panelEx1.Controls.Add(this.label6);
			this.panelEx1.Controls.Add(this.label7);
			this.panelEx1.Controls.Add(this.label26);
			this.panelEx1.Controls.Add(this.label777);
			this.panelEx1.Controls.Add(this.label29);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.label18);
			this.panelEx1.Controls.Add(this.label9);
			this.panelEx1.Controls.Add(this.label14);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.txtNLV);
			this.panelEx1.Controls.Add(this.txtDQRQ);
			this.panelEx1.Controls.Add(this.txtCRRQ);
			this.panelEx1.Controls.Add(this.txtQDRQ);
			this.panelEx1.Controls.Add(this.txtSHRQ);
			this.panelEx1.Controls.Add(this.txtSHR);
			this.panelEx1.Controls.Add(this.txtSQRQ);
			this.panelEx1.Controls.Add(this.txtSQR);
			this.panelEx1.Controls.Add(this.txtZY);
			this.panelEx1.Controls.Add(this.txtJeUpper);
			this.panelEx1.Controls.Add(this.txtJE);
			this.panelEx1.Controls.Add(this.txtBZ);
			this.panelEx1.Controls.Add(this.txtCCZH);
			this.panelEx1.Controls.Add(this.txtDW);
			this.panelEx1.Controls.Add(this.txtXYBH);
			this.panelEx1.Location = new System.Drawing.Point(24, 192);
			this.panelEx1.Size = new System.Drawing.Size(624, 216);
			// 
			// pageCtrl
			// 
            this.pageCtrl.Location = new System.Drawing.Point(45, 8);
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
			this.btn_Save.Location = new System.Drawing.Point(195, 8);
			this.btn_Save.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Back
			// 
            this.btn_Back.Location = new System.Drawing.Point(323, 8);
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
			this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
			this.pnlOuter.Size = new System.Drawing.Size(666, 464);
			this.pnlOuter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOuter_Paint);
			// 
			// pnlButton
			// 
			this.pnlButton.Controls.Add(this.btnSH);
			this.pnlButton.Location = new System.Drawing.Point(24, 408);
			this.pnlButton.Size = new System.Drawing.Size(624, 45);
			this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
			// 
			// sttsBar
			// 
			this.sttsBar.Size = new System.Drawing.Size(690, 24);
			// 
			// barPnlTxt
			// 
			this.barPnlTxt.Width = 690;
			// 
			// baseFSet
			// 
			this.baseFSet.Size = new System.Drawing.Size(690, 511);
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
			this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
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
			this.txtDW.Size = new System.Drawing.Size(216, 21);
			this.txtDW.StandardParameterCodeValue = "";
			this.txtDW.StandardParameterNameValue = "";
			this.txtDW.StandardParameterOidValue = "";
			this.txtDW.StandardParameterTextValue = "";
			this.txtDW.TabIndex = 2;
			this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtDW.UseValue = false;
			this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(312, 12);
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
			this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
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
			this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtXYBH.UseValue = false;
			this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 12);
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
			this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Object;
			this.txtCCZH.Location = new System.Drawing.Point(80, 33);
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
			this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtCCZH.UseValue = false;
			this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtCCZH.WhereInfo = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(8, 40);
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
			this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtJE.Location = new System.Drawing.Point(80, 111);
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
			this.txtJE.Size = new System.Drawing.Size(220, 21);
			this.txtJE.StandardParameterCodeValue = "";
			this.txtJE.StandardParameterNameValue = "";
			this.txtJE.StandardParameterOidValue = "";
			this.txtJE.StandardParameterTextValue = "";
			this.txtJE.TabIndex = 8;
			this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtJE.UseValue = false;
			this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(8, 115);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 12);
			this.label18.TabIndex = 192;
			this.label18.Text = "协定金额：";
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
			this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtBZ.Location = new System.Drawing.Point(384, 32);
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
			this.txtBZ.Size = new System.Drawing.Size(216, 21);
			this.txtBZ.StandardParameterCodeValue = "";
			this.txtBZ.StandardParameterNameValue = "";
			this.txtBZ.StandardParameterOidValue = "";
			this.txtBZ.StandardParameterTextValue = "";
			this.txtBZ.TabIndex = 7;
			this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtBZ.UseValue = false;
			this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(312, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 190;
			this.label9.Text = "币    种：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(312, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 193;
			this.label5.Text = "金额大写：";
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
			this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtJeUpper.Location = new System.Drawing.Point(384, 111);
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
			this.txtJeUpper.TabIndex = 194;
			this.txtJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtJeUpper.UseValue = false;
			this.txtJeUpper.ValidString = "['=<>%*()\"]|[-]{2}";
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
			this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtZY.Location = new System.Drawing.Point(80, 137);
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
			this.txtZY.Size = new System.Drawing.Size(520, 21);
			this.txtZY.StandardParameterCodeValue = "";
			this.txtZY.StandardParameterNameValue = "";
			this.txtZY.StandardParameterOidValue = "";
			this.txtZY.StandardParameterTextValue = "";
			this.txtZY.TabIndex = 9;
			this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtZY.UseValue = false;
			this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(9, 140);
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
			this.txtSQRQ.Location = new System.Drawing.Point(384, 162);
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
			this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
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
			this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtSQR.Location = new System.Drawing.Point(80, 162);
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
			this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtSQR.UseValue = false;
			this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(312, 168);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(65, 12);
			this.label26.TabIndex = 197;
			this.label26.Text = "申请日期：";
			// 
			// label777
			// 
			this.label777.AutoSize = true;
			this.label777.BackColor = System.Drawing.Color.Transparent;
			this.label777.Location = new System.Drawing.Point(9, 168);
			this.label777.Name = "label777";
			this.label777.Size = new System.Drawing.Size(65, 12);
			this.label777.TabIndex = 196;
			this.label777.Text = "申 请 人：";
			this.label777.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dataGridExTableStyle1
			// 
			this.dataGridExTableStyle1.AllowSorting = false;
			this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(248)));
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
			this.ZJXYB_LL.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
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
			this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Date;
			this.txtSHRQ.Location = new System.Drawing.Point(384, 187);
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
			this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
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
			this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtSHR.Location = new System.Drawing.Point(80, 187);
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
			this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtSHR.UseValue = false;
			this.txtSHR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(312, 192);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 201;
			this.label6.Text = "审核日期：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(9, 192);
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
			this.label8.Location = new System.Drawing.Point(8, 64);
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
			this.txtQDRQ.Location = new System.Drawing.Point(80, 58);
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
			this.txtQDRQ.Size = new System.Drawing.Size(220, 21);
			this.txtQDRQ.StandardParameterCodeValue = "";
			this.txtQDRQ.StandardParameterNameValue = "";
			this.txtQDRQ.StandardParameterOidValue = "";
			this.txtQDRQ.StandardParameterTextValue = "";
			this.txtQDRQ.TabIndex = 205;
			this.txtQDRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtQDRQ.UseValue = false;
			this.txtQDRQ.ValidString = "['=<>%*()\"]|[-]{2}";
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
			this.txtCRRQ.Location = new System.Drawing.Point(384, 56);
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
			this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtCRRQ.UseValue = false;
			this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(312, 64);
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
			this.txtDQRQ.Location = new System.Drawing.Point(80, 84);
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
			this.txtDQRQ.Size = new System.Drawing.Size(220, 21);
			this.txtDQRQ.StandardParameterCodeValue = "";
			this.txtDQRQ.StandardParameterNameValue = "";
			this.txtDQRQ.StandardParameterOidValue = "";
			this.txtDQRQ.StandardParameterTextValue = "";
			this.txtDQRQ.TabIndex = 209;
			this.txtDQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtDQRQ.UseValue = false;
			this.txtDQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(8, 88);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 208;
			this.label11.Text = "截止日期：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(312, 88);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 211;
			this.label12.Text = "协定利率：";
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
			this.txtNLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
			this.txtNLV.Location = new System.Drawing.Point(384, 84);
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
			this.txtNLV.Size = new System.Drawing.Size(216, 21);
			this.txtNLV.StandardParameterCodeValue = "";
			this.txtNLV.StandardParameterNameValue = "";
			this.txtNLV.StandardParameterOidValue = "";
			this.txtNLV.StandardParameterTextValue = "";
			this.txtNLV.TabIndex = 210;
			this.txtNLV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtNLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Text;
			this.txtNLV.UseValue = false;
			this.txtNLV.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(600, 88);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(19, 16);
			this.label13.TabIndex = 212;
			this.label13.Text = "%";
			// 
			// btnSH
			// 
            this.btnSH.Anchor = AnchorStyles.Bottom;
			this.btnSH.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(166)), ((System.Byte)(194)), ((System.Byte)(238)));
			this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSH.DisplayBox = true;
			this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
			this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
			this.btnSH.Location = new System.Drawing.Point(227, 8);
			this.btnSH.Name = "btnSH";
			this.btnSH.Size = new System.Drawing.Size(58, 20);
			this.btnSH.SizeToLabel = true;
			this.btnSH.TabIndex = 49;
			this.btnSH.Tag = "save";
			this.btnSH.Text = "终止(&F)";
			this.btnSH.UseVisualStyleBackColor = false;
			this.btnSH.Click += new System.EventHandler(this.btnSH_Click);
			// 
			// InternalAgreementTerminationBill
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(690, 511);
			this.Name = "InternalAgreementTerminationBill";
			this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Browse;
			this.State = "B";
			this.Text = "内部协定协议终止界面";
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

		#region 事件
		private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
		{
			try
			{
				// The dictionary client is only built at run time; a failure shows a message and
				// the login values below are still read.
				if(!this.DesignMode) 
				{
					dict_Client=new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}

			// In single-bill mode the button state is left to Load, since Where then has no comma
			// parts to read.
			if (lcflag != "1")
			{
				buttonState();
			}

			psCompany = PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psRespID = PubFunctionClient.Current.GetLoginValue("","Respid");

			this.vsCZR= PubFunctionClient.Current.GetLoginValue("","UserName");
			this.vsXTRQ=PubFunctionClient.Current.GetCurrentDate();
			mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
		}

		/// <summary>
		/// Reads the status in part 4 of Where: "03" enables Save and Terminate, "04" disables
		/// them, and any other value leaves them unchanged. Fewer than five parts throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void buttonState()
		{
			string[] tempWhere = where.Split(',');
			string ywsh = tempWhere[4];

			if(ywsh == "03")
			{
				operateBtnState("yes");
			}
			else if(ywsh == "04")
			{
				operateBtnState("not");
			}
		}

		/// <summary>
		/// Fills a combo box with four rows, keyed D, W, M and Y and shown as day, week, month and
		/// year, so SelectedValue returns the one-letter key.
		/// </summary>
		public void comboBoxCQZQ_DataBind(System.Windows.Forms.ComboBox vColObj) 
		{			
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add( "Key" , System.Type.GetType("System.String") );
			dt.Columns.Add( "Value" , System.Type.GetType("System.String") );
			System.Data.DataRow dr = dt.NewRow();
			dr["Key"] = "D";
			dr["Value"] = "日";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "W";
			dr["Value"] = "周";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "M";
			dr["Value"] = "月";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "Y";
			dr["Value"] = "年";
			dt.Rows.Add(dr);
			vColObj.DataSource = dt;
			vColObj.ValueMember = "Key" ;
			vColObj.DisplayMember = "Value";
		}
	
		private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
			string vsErrMsg="";
			string vstate="";
			if(lcflag!="1")
			{
				// Parts 0 to 6 of Where are centre, unit, agreement type, unit name, status and the
				// signing dates from and to; the unit name is not passed to the query. A shorter
				// string throws before the service call.
				string[] tempWhere=where.Split(',');			
				string JGBH=tempWhere[0];
				psCurZJJGBH=JGBH;
				string DWBH=tempWhere[1];
				mDWBH = DWBH;
				string DWMC=tempWhere[2];
				mDWMC = DWMC;            
				string ZZCS=tempWhere[3];
				string ywsh = tempWhere[4];
				string QDRQFrom = tempWhere[5];
				string QDRQTo = tempWhere[6];		

				// The "1" and the empty second argument select the filtered query, with parts 0,
				// 1, 2, 4, 5 and 6 passed in that order.
				vstate = ZJXYPubClient.GetSrv().ZJXYBPLCX("1","",JGBH,DWBH,DWMC,ywsh,QDRQFrom,QDRQTo,ref pds,ref vsErrMsg);
			}
			else if(lcflag=="1")
			{
				// The empty first argument and the whole Where text select the single-bill query.
				vstate = ZJXYPubClient.GetSrv().ZJXYBPLCX("",where,"","","","","","",ref pds,ref vsErrMsg);
			}
			// "1" hands pds to the grid and "-1" stops here; any other reply neither assigns the
			// set nor returns early.
			if(vstate == "1")
			{
				e.newDataSet=pds;
			}
			else if(vstate == "-1")
			{
				MessageBox.Show("获取存款协议列表出错！" + vsErrMsg);
				return;
			}
            // Runs after pds is handed to the grid, so the FormatedJE column and the dotted
            // ZJXYB_SQRQ text appear in that same set; the je grid column and txtJE read
            // FormatedJE.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
		}

		private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			// An empty table leaves every box with its previous binding.
			if(e.Table.Rows.Count<=0) return;
			txtXYBH.BindData("Text",e.Table,"ZJXYB_XYBH");
			txtDW.BindData("Text",e.Table,"LSBZDW_DWMC");
			txtCCZH.BindData("Text",e.Table,"XYZHMC");
			txtQDRQ.BindData("Text",e.Table,"ZJXYB_QDRQ");
			txtCRRQ.BindData("Text",e.Table,"ZJXYB_QSRQ");
			txtDQRQ.BindData("Text",e.Table,"ZJXYB_JZRQ");
			txtNLV.BindData("Text",e.Table,"zjxybNLV");
			txtBZ.BindData("Text",e.Table,"LSWBZD_BZMC");
			txtJE.BindData("Text",e.Table,"FormatedJE");
			txtZY.BindData("Text",e.Table,"ZJXYB_BZ");			
			txtSQR.BindData("Text",e.Table,"ZJXYB_SQR");
			txtSQRQ.BindData("Text",e.Table,"ZJXYB_SQRQ");
			txtSHR.BindData("Text",e.Table,"ZJXYB_SHR");
			txtSHRQ.BindData("Text",e.Table,"ZJXYB_SHRQ");
		
			JeToUpper();
		}

		/// <summary>
		/// Turns the amount into Chinese capital text. Empty text or exactly "0" gives 零元整 without
		/// parsing.
		/// </summary>
		private void JeToUpper()   //大写金额转换，
		{
			if(this.txtJE.Text.ToString().Trim()==null||this.txtJE.Text.ToString().Trim()=="0"||this.txtJE.Text.ToString().Trim()=="")
			{
				this.txtJeUpper.Text="零元整";
				return;
			}
			decimal tempJE=Convert.ToDecimal(this.txtJE.Text.ToString());
			if(tempJE==0)		//如果为零
			{
				this.txtJeUpper.Text="零元整";
				return;
			}
			// Rounds to two decimals and scales to whole cents for NumToUpper: 1234.5 becomes
			// "1234.5", then 123450. A value below one formats without a leading zero, for example
			// ".5", which still parses to 50.
			string tempStr=tempJE.ToString("#.##");		
			string tempStr2 = Convert.ToString((Convert.ToDouble(tempStr)*100));
			this.txtJeUpper.Text=Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.NumToUpper(tempStr2);
		}

		private void canFocus() 
		{			
		}

		//不可以编辑
		private void cannotFocus() 
		{			
			// Relocks the three boxes that RowSelectChanged unlocks for rows without an end date;
			// the summary box is locked as well.
			this.txtZY.ReadOnly=true;   //zjxyb_bz
			this.txtQDRQ.ReadOnly=true;		//zjxyb_qdrq
			this.txtCRRQ.ReadOnly=true;	//zjxyb_qsrq
			this.txtNLV.ReadOnly=true;	//zjxyb_nlxs
		}

		private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{            
			// Starts the account help filter from the unit and centre of the current list, with
			// ZJZH_NWBZ='0'.
			string vsWhere = " ZJZH_NWBZ='0' AND ZJZH_DWBH='" + mDWBH + "' AND ZJZH_JGBH='" + psCurZJJGBH + "'";

			string sql="select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";			
			System.Data.DataSet ds= PubFunctionClient.Current.ExecSQL(sql);
			string strKZLX="";
			string strBH="";
			// The control type comes from the first mapping row only, even when several rows
			// follow.
			if(ds.Tables[0].Rows.Count>0)
			{
				strKZLX=ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
			}
	
			// One mapping row adds an equality test, on ZJZH_LXBH for control type "1" or on
			// ZJZH_XZBH for "2"; any other type adds nothing.
			if(ds.Tables[0].Rows.Count==1)
			{
				strBH=ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
				if(strKZLX=="1")
					vsWhere=vsWhere+" and ZJZH_LXBH='"+strBH+"'";
				else if(strKZLX=="2")
					vsWhere=vsWhere+" and ZJZH_XZBH='"+strBH+"'";
			}
			else if(ds.Tables[0].Rows.Count>1)
			{
				// With several rows, the numbers of all rows go into an IN list on the same column
				// that the control type chooses.
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					string temp=dr["ZJYWZH_BH"].ToString().Trim();
					strBH= strBH + ",'" + temp + "'";
				}
				if(strKZLX=="1")	
					vsWhere=vsWhere+" and ZJZH_LXBH in (" + "'"+strBH+"'" + ")";
				else if(strKZLX=="2")
					vsWhere=vsWhere+" and ZJZH_XZBH in (" + "'"+strBH+"'" + ")";
			}
             
			string tempWhere = "";
			string errorInfo = "";
			// Fetches a filter template for the account group; any error text cancels the help.
			ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL","ZJ903",ref tempWhere,ref errorInfo);
			if(errorInfo.Length>0)
			{
				MessageBox.Show(errorInfo);
				e.Cancel=true;
				return;
			}
			// The template's {0} placeholder is filled with the column name ZJZH_ZHZ.
			tempWhere=string.Format(tempWhere,"ZJZH_ZHZ");
			vsWhere = vsWhere + " AND " + tempWhere + "";

			// The currency is filled from the current row only while it is empty, so later calls
			// keep the first currency read.
			if(cczhBZBH==string.Empty)
			{
				cczhBZBH = this.ds.Tables[0].Rows[dataMgr.Position]["zjxyb_bzbh"].ToString();			
			}
			vsWhere = vsWhere + " and zjzh_bzbh='" + cczhBZBH + "'";
		}

		private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			// Agreement state "03" enables Save and Terminate; "04" leaves them as Load set them, disabled only in a read-only opening.
			if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="03")
			{
				operateBtnState("yes");
			}
			if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="04")
			{
				operateBtnState(lcflag == "1" ? "not" : "yes");
			}
			JeToUpper();
			// A row with no end date unlocks signing date, start date and rate for editing; only
			// cannotFocus locks them again.
			if(e.Row["zjxyb_jzrq"].ToString().Length==0)
			{
				this.txtQDRQ.ReadOnly=false;	
				this.txtCRRQ.ReadOnly=false;	
				this.txtNLV.ReadOnly=false;				
			}
		}

		private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
		{
			// NullCheck stops at the first empty field, shows its message and focuses it.
			if(!NullCheck()) 
			{
				e.Cancel=true;
				return;
			}
			// Only the exact text "0" is refused here; an empty rate is already caught by
			// NullCheck.
			if(this.txtNLV.Text=="0")
			{
				System.Windows.Forms.MessageBox.Show("请输入协议利率!"); 
				this.txtNLV.Focus();
				e.Cancel=true; 
			}
		}

		private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
		{
			// The end date is written from the card, and the audit fields are cleared so that the
			// saved row is unaudited.
			e.Row["ZJXYB_JZRQ"]=this.txtDQRQ.Text;
			e.Row["ZJXYB_SHR"]="";
			e.Row["ZJXYB_SHRQ"]="";
			// The service gets the application date without dots, for example "yyyy.MM.dd" becomes
			// "yyyyMMdd".
			e.Row["ZJXYB_SQRQ"]=e.Row["ZJXYB_SQRQ"].ToString().Replace(".","");
			string indesStr="2";
            // Builds an empty copy of the list schema holding one row, copied by column index;
            // e.Row must have the same column order as ds.Tables[0].
            DataSet filterDs = ds.Copy();
            filterDs.Clear();
            DataRow dr =  filterDs.Tables[0].NewRow();
            for (int i = 0; i < filterDs.Tables[0].Columns.Count; i++)
            {
                dr[i] = e.Row[i];
            }
            filterDs.Tables[0].Rows.Add(dr);
            // Copies the display amount back into ZJXYB_JE so that the saved value matches what
            // the card shows.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(filterDs,"FormatedJE","ZJXYB_JE");
			string returnValues=string.Empty;
            returnValues = ZJXYPubClient.GetSrv().ZJDepositSave(filterDs, indesStr);
			// Any non-empty reply means failure. On failure ZJXYB_SQRQ stays without dots, because
			// the dots are put back only after a successful save.
			if(returnValues.Length>0)
			{
				MessageBox.Show("失败！"+ returnValues);
				return;
			}
			MessageBox.Show("成功！");
			ifSaveFlag="S";
			cannotFocus();
			e.Row["FormatedJE"] = ZJPubFunction.FormatNumber(this.txtJE.Text,"2");
            // Puts the dots back, as in "yyyyMMdd" to "yyyy.MM.dd", by reading txtSQRQ, which is
            // bound to the stripped value; text shorter than eight characters throws.
            e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2);                     
		}

		private void btnXG_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position==-1)
				return;
			// Marks the card as being modified, then defaults an empty signing or start date to
			// the server date.
			ifSaveFlag="U";
			canFocus();
			string strQDRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			string strQSRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			if(strQDRQ.Length==0 || strQDRQ==null)
				this.txtQDRQ.Text = PubFunctionClient.Current.GetCurrentDate();
			if(strQSRQ.Length==0 || strQSRQ==null)
				this.txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();
		} 

		/// <summary>
		/// Returns false after naming the empty field and focusing it, so the user lands on the box
		/// to fill in.
		/// </summary>
		private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb,string tbName)
		{
			if(tb.Text.Length==0) 
			{ 
				System.Windows.Forms.MessageBox.Show(tbName + "不能为空!"); 
				tb.Focus();
				return false;
			}	  
			return true;
		}

		private bool NullCheck()		//检查是否为空
		{
			// The order matters: signing date, then start date, then rate, and only the first
			// empty one is reported.
			if ( IsNullMessage(this.txtQDRQ,"签订日期") && IsNullMessage(this.txtCRRQ,"起始日期") && IsNullMessage(this.txtNLV,"协议利率") )									 
				return true;
			else 
				return false;
		}

		private void ZJNBDQBill_Load(object sender, System.EventArgs e)
		{			
			// With no current row the buttons keep their designer state.
			if(dataMgr.Position==-1)
				return;

			if(lcflag == "1")
			{
				cannotFocus();
				operateBtnState("not");
			}
			else
			{
				canFocus();
				operateBtnState("yes");
			}
		}
		#endregion

		private void btnSH_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position==-1) return;
			string vsnm=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();					
			// The terminate service takes the current row's zjxyb_nm; any returned text is a
			// failure message.
			string msg=ZJXYPubClient.GetSrv().ZJXYZZ(vsnm);
			if(msg.Length>0)
			{
				MessageBox.Show("终止失败！"+msg);
				return;
			}
			MessageBox.Show("协议终止成功！");			
			// Reloads the list so that the new agreement state and button state come from the
			// server.
			LoadData();
		}
	
		private void btnQXSH_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position==-1) return;						
			string vsnm=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();					
			string msg=ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(vsnm);
			if(msg.Length>0)
			{
				MessageBox.Show("取消审核失败！"+msg);
				return;
			}
			MessageBox.Show("取消审核成功！");
			// Unlike terminate, a successful cancel updates the current row in place: it resets
			// the status text and state "03", clears the auditor fields and re-enables the
			// buttons.
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"]="待审核";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"]="03";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"]="";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"]="";			
			operateBtnState("yes");
			State="B";			
		}

		private void btnReject_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position==-1) return;
			string vsnm=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
			// Sets state "01" directly by key, with single quotes doubled so that the key stays
			// one SQL literal. A failure propagates to the caller and skips the reload.
			string sql="update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='"+vsnm.Replace("'","''")+"'";
			try 
			{
				PubFunctionClient.Current.ExecuteUpdateSql(sql);
			}
			catch(System.Exception err)
			{
				throw err;
			}	
			LoadData();
		}

		//操作按钮根据状态来
		private void operateBtnState(string ifCZ)
		{
			// Only "not" and "yes" change the two buttons; any other text leaves them as they are.
			if(ifCZ == "not")
			{
				btn_Save.Enabled = false;
				btnSH.Enabled = false;
			}
			else if(ifCZ == "yes")
			{
				btn_Save.Enabled = true;
				btnSH.Enabled = true;
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if (dataMgr.Position < 0) return;

            string printCode = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent BPA = new ZalsaTix.BillPrintAgent.BillPrintAgent();
			// The print agent takes one parameter set holding one value, the trimmed zjxyb_nm of
			// the current row.
			string[][] parms=new string[1][];
			parms[0]=new string[1];

			printCode = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();

			parms[0][0]=printCode;
			
			// Prints the bill with the ZJDepositBL template.
			BPA.PrintBillEx("ZJDepositBL","",parms,true);	
		}

		private void pnlOuter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

        
	}
}
