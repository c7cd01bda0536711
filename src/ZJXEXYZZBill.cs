/*
 * Shows a list of agreement rows with a card of read-only fields, and lets the user terminate the
 * selected agreement. The GetData handler loads the list through ZJXYPubClient. With LcFlag other
 * than "1" it splits Where into a seven-part filter; with "1" it passes Where whole and opens the
 * form read-only. CardBind and RowSelectChanged fill the card, derive the upper-case amount and
 * reload grid2 with the agreement's linked accounts from ZJZHBCX. DataSave sends the edited row to
 * ZJDepositSave, and the terminate button calls ZJXYZZ and reloads the list. Where and LcFlag must
 * be set before DictLoad and GetData run, because both read them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using ZalsaTix.BillPrintAgent;

namespace Zalsatix.Deposit.Control
{
	public class ZJXEXYZZBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private System.Windows.Forms.Label label18;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJE;
		private System.Windows.Forms.Label label5;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJeUpper;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
		private System.Windows.Forms.Label label26;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label777;
		/// <summary>
		/// Institution code taken from the first Where element in GetData; it feeds the
		/// account-help filter.
		/// </summary>
		private string psCurZJJGBH;
		private string psRespID;
		private string mIsSeriesBillCode;
		private string psCompany;
		/// <summary>
		/// Agreement list returned by ZJXYBPLCX; GetData hands it to the base form and adds the
		/// FormatedJE column.
		/// </summary>
		private DataSet pds;
		/// <summary>
		/// Linked-account rows for the current agreement, shown in grid2 under the table name
		/// "ZJXYZH".
		/// </summary>
		private DataSet LRDs;
		private Dict_Client dict_Client;
		/// <summary>
		/// Copy of LRDs taken each time GetBillLR loads it.
		/// </summary>
		private DataSet LRDsInit;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;
		private System.Windows.Forms.BindingManagerBase type;

		/// <summary>
		/// Currency code cached on the first account-help request and reused on later requests.
		/// </summary>
		private string cczhBZBH = "";
		private string ifSaveFlag = "S";
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHR;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Bill class code that DictLoad passes to BillCodeIsInSeries.
		/// </summary>
		public string mClassSetCode = "ZJXYGLD";
		private System.Windows.Forms.Label label8;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtCRRQ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDQRQ;
		/// <summary>
		/// Unit code from the second Where element, used in the account-help filter.
		/// </summary>
		private string mDWBH = "";
		private string mDWMC = "";
		private string vsCZR = "";
		private string vsXTRQ = "";
		/// <summary>
		/// "1" means Where holds a value passed whole to the list query and the form opens
		/// read-only; anything else means Where is the comma-separated filter.
		/// </summary>
		private string lcflag;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
		private Zalsatix.GS.Public.Biz.Control.DataGridEx grid2;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle2;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx zhbh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx zhmc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ZJXEXYZZBill()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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

		public string LcFlag
		{
			set{lcflag = value;}
			get{return lcflag;}
		}

		/// <summary>
		/// Comma-separated filter with at least seven parts: institution, unit, unit name, a fourth
		/// part stored as mDWMC, status, start date and end date.
		/// </summary>
		private string where;

		public string Where
		{
			set{where = value;}
			get{return where;}
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXEXYZZBill));
			this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label18 = new System.Windows.Forms.Label();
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
			this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.grid2 = new Zalsatix.GS.Public.Biz.Control.DataGridEx();
			this.dataGridExTableStyle2 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
			this.zhbh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.zhmc = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.panelEx2.SuspendLayout();
			this.pnlOuter.SuspendLayout();
			this.pnlButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).BeginInit();
			this.baseFSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.Controls.Add(this.grid2);
			this.panelEx1.Controls.Add(this.txtDQRQ);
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
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.txtCRRQ);
			this.panelEx1.Controls.Add(this.txtQDRQ);
			this.panelEx1.Controls.Add(this.txtSHRQ);
			this.panelEx1.Controls.Add(this.txtSHR);
			this.panelEx1.Controls.Add(this.txtSQRQ);
			this.panelEx1.Controls.Add(this.txtSQR);
			this.panelEx1.Controls.Add(this.txtZY);
			this.panelEx1.Controls.Add(this.txtJeUpper);
			this.panelEx1.Controls.Add(this.txtJE);
			this.panelEx1.Controls.Add(this.txtDW);
			this.panelEx1.Controls.Add(this.txtXYBH);
			this.panelEx1.Location = new System.Drawing.Point(24, 192);
			this.panelEx1.Size = new System.Drawing.Size(816, 203);
			// 
			// pageCtrl
			// 
			this.pageCtrl.Location = new System.Drawing.Point(141, 8);
			this.pageCtrl.Size = new System.Drawing.Size(0, 0);
			// 
			// grid1
			// 
			this.grid1.AccessibleName = "DataGrid";
			this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
			this.grid1.Size = new System.Drawing.Size(816, 184);
			this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							   this.dataGridExTableStyle1});
			// 
			// btn_Cancle
			// 
			this.btn_Cancle.Location = new System.Drawing.Point(535, 8);
			this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(291, 8);
			this.btn_Save.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Back
			// 
			this.btn_Back.Location = new System.Drawing.Point(427, 8);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(267, 8);
			this.btn_Del.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(107, 8);
			this.btn_Add.Size = new System.Drawing.Size(0, 0);
			// 
			// panelEx2
			// 
			this.panelEx2.Location = new System.Drawing.Point(24, 8);
			this.panelEx2.Size = new System.Drawing.Size(816, 184);
			// 
			// pnlOuter
			// 
			this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
			this.pnlOuter.Size = new System.Drawing.Size(858, 464);
			// 
			// pnlButton
			// 
			this.pnlButton.Controls.Add(this.btnSH);
			this.pnlButton.Location = new System.Drawing.Point(24, 395);
			this.pnlButton.Size = new System.Drawing.Size(816, 45);
			this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
			// 
			// sttsBar
			// 
			this.sttsBar.Size = new System.Drawing.Size(882, 24);
			// 
			// barPnlTxt
			// 
			this.barPnlTxt.Width = 882;
			// 
			// baseFSet
			// 
			this.baseFSet.Size = new System.Drawing.Size(882, 511);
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
			this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtDW.Location = new System.Drawing.Point(368, 8);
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
			this.txtDW.Size = new System.Drawing.Size(160, 21);
			this.txtDW.StandardParameterCodeValue = "";
			this.txtDW.StandardParameterNameValue = "";
			this.txtDW.StandardParameterOidValue = "";
			this.txtDW.StandardParameterTextValue = "";
			this.txtDW.TabIndex = 2;
			this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtDW.UseValue = false;
			this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(296, 12);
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
			this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtXYBH.Location = new System.Drawing.Point(96, 8);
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
			this.txtXYBH.Size = new System.Drawing.Size(192, 21);
			this.txtXYBH.StandardParameterCodeValue = "";
			this.txtXYBH.StandardParameterNameValue = "";
			this.txtXYBH.StandardParameterOidValue = "";
			this.txtXYBH.StandardParameterTextValue = "";
			this.txtXYBH.TabIndex = 1;
			this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtXYBH.UseValue = false;
			this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(21, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 131;
			this.label1.Text = "协议编号：";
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
			this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtJE.Location = new System.Drawing.Point(96, 33);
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
			this.txtJE.Size = new System.Drawing.Size(192, 21);
			this.txtJE.StandardParameterCodeValue = "";
			this.txtJE.StandardParameterNameValue = "";
			this.txtJE.StandardParameterOidValue = "";
			this.txtJE.StandardParameterTextValue = "";
			this.txtJE.TabIndex = 8;
			this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtJE.UseValue = false;
			this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(8, 37);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(77, 12);
			this.label18.TabIndex = 192;
			this.label18.Text = "组账户限额：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(296, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 193;
			this.label5.Text = "限额大写：";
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
			this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtJeUpper.Location = new System.Drawing.Point(368, 33);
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
			this.txtJeUpper.Size = new System.Drawing.Size(160, 21);
			this.txtJeUpper.StandardParameterCodeValue = "";
			this.txtJeUpper.StandardParameterNameValue = "";
			this.txtJeUpper.StandardParameterOidValue = "";
			this.txtJeUpper.StandardParameterTextValue = "";
			this.txtJeUpper.TabIndex = 194;
			this.txtJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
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
			this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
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
			this.txtZY.Size = new System.Drawing.Size(432, 21);
			this.txtZY.StandardParameterCodeValue = "";
			this.txtZY.StandardParameterNameValue = "";
			this.txtZY.StandardParameterOidValue = "";
			this.txtZY.StandardParameterTextValue = "";
			this.txtZY.TabIndex = 9;
			this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtZY.UseValue = false;
			this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(21, 112);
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
			this.txtSQRQ.Location = new System.Drawing.Point(368, 133);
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
			this.txtSQRQ.Size = new System.Drawing.Size(160, 21);
			this.txtSQRQ.StandardParameterCodeValue = "";
			this.txtSQRQ.StandardParameterNameValue = "";
			this.txtSQRQ.StandardParameterOidValue = "";
			this.txtSQRQ.StandardParameterTextValue = "";
			this.txtSQRQ.TabIndex = 199;
			this.txtSQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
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
			this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtSQR.Location = new System.Drawing.Point(96, 133);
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
			this.txtSQR.Size = new System.Drawing.Size(192, 21);
			this.txtSQR.StandardParameterCodeValue = "";
			this.txtSQR.StandardParameterNameValue = "";
			this.txtSQR.StandardParameterOidValue = "";
			this.txtSQR.StandardParameterTextValue = "";
			this.txtSQR.TabIndex = 198;
			this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtSQR.UseValue = false;
			this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(296, 136);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(65, 12);
			this.label26.TabIndex = 197;
			this.label26.Text = "申请日期：";
			// 
			// label777
			// 
			this.label777.AutoSize = true;
			this.label777.BackColor = System.Drawing.Color.Transparent;
			this.label777.Location = new System.Drawing.Point(21, 138);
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
																													 this.je,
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
			this.je.HeaderText = "账户组限额";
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
			this.je.Text = "账户组限额";
			this.je.Visible = true;
			this.je.Width = 80;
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
			this.sqrq.InputType = Zalsatix.GS.Public.Focus.GuiControl.TextboxInputType.WD;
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
			this.txtSHRQ.Location = new System.Drawing.Point(368, 158);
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
			this.txtSHRQ.Size = new System.Drawing.Size(160, 21);
			this.txtSHRQ.StandardParameterCodeValue = "";
			this.txtSHRQ.StandardParameterNameValue = "";
			this.txtSHRQ.StandardParameterOidValue = "";
			this.txtSHRQ.StandardParameterTextValue = "";
			this.txtSHRQ.TabIndex = 203;
			this.txtSHRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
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
			this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.PeerName;
			this.txtSHR.Location = new System.Drawing.Point(96, 158);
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
			this.txtSHR.Size = new System.Drawing.Size(192, 21);
			this.txtSHR.StandardParameterCodeValue = "";
			this.txtSHR.StandardParameterNameValue = "";
			this.txtSHR.StandardParameterOidValue = "";
			this.txtSHR.StandardParameterTextValue = "";
			this.txtSHR.TabIndex = 202;
			this.txtSHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtSHR.UseValue = false;
			this.txtSHR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(296, 161);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 201;
			this.label6.Text = "审核日期：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(21, 163);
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
			this.label8.Location = new System.Drawing.Point(21, 61);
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
			this.txtQDRQ.Location = new System.Drawing.Point(96, 58);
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
			this.txtQDRQ.Size = new System.Drawing.Size(192, 21);
			this.txtQDRQ.StandardParameterCodeValue = "";
			this.txtQDRQ.StandardParameterNameValue = "";
			this.txtQDRQ.StandardParameterOidValue = "";
			this.txtQDRQ.StandardParameterTextValue = "";
			this.txtQDRQ.TabIndex = 205;
			this.txtQDRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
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
			this.txtCRRQ.Location = new System.Drawing.Point(368, 58);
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
			this.txtCRRQ.Size = new System.Drawing.Size(160, 21);
			this.txtCRRQ.StandardParameterCodeValue = "";
			this.txtCRRQ.StandardParameterNameValue = "";
			this.txtCRRQ.StandardParameterOidValue = "";
			this.txtCRRQ.StandardParameterTextValue = "";
			this.txtCRRQ.TabIndex = 207;
			this.txtCRRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtCRRQ.UseValue = false;
			this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(296, 61);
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
			this.txtDQRQ.Location = new System.Drawing.Point(96, 83);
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
			this.txtDQRQ.Size = new System.Drawing.Size(192, 21);
			this.txtDQRQ.StandardParameterCodeValue = "";
			this.txtDQRQ.StandardParameterNameValue = "";
			this.txtDQRQ.StandardParameterOidValue = "";
			this.txtDQRQ.StandardParameterTextValue = "";
			this.txtDQRQ.TabIndex = 209;
			this.txtDQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Other;
			this.txtDQRQ.UseValue = false;
			this.txtDQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(21, 86);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 208;
			this.label11.Text = "截止日期：";
			// 
			// btnSH
			// 
			this.btnSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSH.DisplayBox = true;
			this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
			this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
			this.btnSH.Location = new System.Drawing.Point(315, 8);
			this.btnSH.Name = "btnSH";
			this.btnSH.Size = new System.Drawing.Size(58, 20);
			this.btnSH.SizeToLabel = true;
			this.btnSH.TabIndex = 61;
			this.btnSH.Tag = "save";
			this.btnSH.Text = "终止(&F)";
			this.btnSH.Click += new System.EventHandler(this.btnSH_Click);
			// 
			// grid2
			// 
			this.grid2.AllowSorting = false;
			this.grid2.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(248)));
			this.grid2.AutoShowNewRow = false;
			this.grid2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.grid2.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.grid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid2.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.grid2.CaptionFont = new System.Drawing.Font("SimSun", 9F);
			this.grid2.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.grid2.CaptionText = "               关联账户表";
			this.grid2.DataMember = "";
			this.grid2.EnterKeySupport = true;
			this.grid2.FlatMode = true;
			this.grid2.Font = new System.Drawing.Font("SimSun", 9F);
			this.grid2.FullRowSelect = false;
			this.grid2.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.grid2.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.grid2.HeaderFont = new System.Drawing.Font("SimSun", 9F);
			this.grid2.HeaderForeColor = System.Drawing.Color.White;
			this.grid2.HoverRow = false;
			this.grid2.LinkColor = System.Drawing.Color.White;
			this.grid2.Location = new System.Drawing.Point(544, 8);
			this.grid2.Name = "grid2";
			this.grid2.NeedBorder = true;
			this.grid2.NeedOrder = false;
			this.grid2.NeedSort = false;
			this.grid2.ParentRowsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.grid2.PreferredRowHeight = 20;
			this.grid2.ReadOnly = true;
			this.grid2.RowHeaderWidth = 30;
			this.grid2.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(208)), ((System.Byte)(212)), ((System.Byte)(224)));
			this.grid2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.grid2.ShowContextMenu = false;
			this.grid2.ShowRowSequenceNumber = true;
			this.grid2.ShowSelectAllMenu = false;
			this.grid2.ShowSelectCancelMenu = false;
			this.grid2.Size = new System.Drawing.Size(264, 168);
			this.grid2.StandardParameter = "";
			this.grid2.TabIndex = 210;
			this.grid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							   this.dataGridExTableStyle2});
			// 
			// dataGridExTableStyle2
			// 
			this.dataGridExTableStyle2.AlternatingBackColor = System.Drawing.Color.White;
			this.dataGridExTableStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.dataGridExTableStyle2.DataGrid = this.grid2;
			this.dataGridExTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													 this.zhbh,
																													 this.zhmc});
			this.dataGridExTableStyle2.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.dataGridExTableStyle2.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.dataGridExTableStyle2.HeaderFont = new System.Drawing.Font("SimSun", 9F);
			this.dataGridExTableStyle2.HeaderForeColor = System.Drawing.Color.White;
			this.dataGridExTableStyle2.LinkColor = System.Drawing.Color.White;
			this.dataGridExTableStyle2.PreferredRowHeight = 20;
			this.dataGridExTableStyle2.RowHeaderWidth = 30;
			this.dataGridExTableStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(208)), ((System.Byte)(212)), ((System.Byte)(224)));
			this.dataGridExTableStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// zhbh
			// 
			this.zhbh.CodeField = null;
			this.zhbh.ContextMenuEnabled = false;
			this.zhbh.CustomFormat = "yyyy.MM.dd";
			this.zhbh.EditText = "";
			this.zhbh.FilterField = true;
			this.zhbh.Format = "";
			this.zhbh.FormatInfo = null;
			this.zhbh.HeaderText = "账户编号";
			this.zhbh.HelpCode = "";
			this.zhbh.HelpFiscalYear = "";
			this.zhbh.HelpName = "";
			this.zhbh.HelpQueryWhere = "";
			this.zhbh.HelpWhere = "";
			this.zhbh.IsNum = false;
			this.zhbh.MappingName = "zjzh_zhbh";
			this.zhbh.MaxLength = 128;
			this.zhbh.NeedHelp = false;
			this.zhbh.NullText = "";
			this.zhbh.ReadOnly = true;
			this.zhbh.StandardParameter = "";
			this.zhbh.Text = "账户编号";
			this.zhbh.Visible = true;
			this.zhbh.Width = 75;
			// 
			// zhmc
			// 
			this.zhmc.CodeField = null;
			this.zhmc.ContextMenuEnabled = false;
			this.zhmc.CustomFormat = "yyyy.MM.dd";
			this.zhmc.EditText = "";
			this.zhmc.FilterField = true;
			this.zhmc.Format = "";
			this.zhmc.FormatInfo = null;
			this.zhmc.HeaderText = "账户名称";
			this.zhmc.HelpCode = "";
			this.zhmc.HelpFiscalYear = "";
			this.zhmc.HelpName = "";
			this.zhmc.HelpQueryWhere = "";
			this.zhmc.HelpWhere = "";
			this.zhmc.IsNum = false;
			this.zhmc.MappingName = "zjzh_mc";
			this.zhmc.MaxLength = 128;
			this.zhmc.NeedHelp = false;
			this.zhmc.NullText = "";
			this.zhmc.ReadOnly = true;
			this.zhmc.StandardParameter = "";
			this.zhmc.Text = "账户名称";
			this.zhmc.Visible = true;
			this.zhmc.Width = 140;
			// 
			// ZJXEXYZZBill
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(882, 511);
			this.Name = "ZJXEXYZZBill";
			this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.LIST_CARD;
			this.State = "B";
			this.Text = "账户限额协议终止界面";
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
			((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
		{
			try
			{
				if(!this.DesignMode)
				{
					// The dictionary client is only created at run time; in the designer there is
					// no process to bind it to.
					dict_Client =new Dict_Client(ProcessID); 
					
				}
			}
			catch
			{
				// A failure is only reported; the login values below are still read.
				MyMessageBox.Show("初始默认的字典客户端出错");
			}
			if(lcflag!="1")
			{
				// In a read-only opening the buttons are left to the Load handler instead.
				buttonState();
			}
			
			psCompany = PubFunctionClient.Current.GetLoginValue(string.Empty,"CompanyID");
			psRespID = PubFunctionClient.Current.GetLoginValue(string.Empty,"Respid");
			vsCZR = PubFunctionClient.Current.GetLoginValue(string.Empty,"UserName");
			vsXTRQ = PubFunctionClient.Current.GetCurrentDate();
			mIsSeriesBillCode=PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode); 
		}

		private void buttonState()
		{
			// Indexes the fifth element, so Where must have at least five comma-separated parts
			// here.
			string[] st = this.where.Split(',');
			string zt = st[4];
			// Status "03" enables save and terminate, "04" disables them, and any other status
			// leaves them unchanged.
			if(zt=="03")
			{
				operateBtnState("yes");
			}
			else if(zt=="04")
			{
				operateBtnState("not");
			}
		}

		public void comboBoxCQZQ_DataBind(System.Windows.Forms.ComboBox vColObj)
		{
			// Builds a four-row key/value table (D, W, M, Y) and binds it to the combo box: Key is
			// the stored value and Value is the text shown.
			System.Data.DataTable objTable = new System.Data.DataTable();
			objTable.Columns.Add("Key",System.Type.GetType("System.String"));
			objTable.Columns.Add("Value",System.Type.GetType("System.String"));
			System.Data.DataRow row;
			
			row = objTable.NewRow();
			row["Key"] = "D";   
			row["Value"] = "日"; 
			objTable.Rows.Add(row);   
			row = objTable.NewRow();
			row["Key"] = "W"; 
			row["Value"] ="周";
			objTable.Rows.Add(row);  
			row = objTable.NewRow();
			row["Key"] = "M"; 
			row["Value"] ="月";
			objTable.Rows.Add(row); 
			row = objTable.NewRow();
			row["Key"] = "Y";
			row["Value"] ="年";
			objTable.Rows.Add(row);
			
			
			vColObj.DataSource = objTable;
			vColObj.ValueMember="Key";
			vColObj.DisplayMember="Value";
		}

		private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
			string strError="";
			string l = "";
			if(lcflag!="1")
			{
				// Needs seven comma-separated parts; fewer throws an index error before the query
				// runs.
				string[] st = this.where.Split(',');
				string jgbh = st[0];
				this.psCurZJJGBH = jgbh;
				string dwbh = st[1];
				this.mDWBH = dwbh;
				string dwmc = st[2];
				this.mDWMC = st[3];
				string zt = st[4];
				string startrq = st[5];
				string endrq = st[6];
				// The first argument "1" selects the filtered query; the read-only branch below
				// leaves it empty and passes Where as the second argument.
				l = ZJXYPubClient.GetSrv().ZJXYBPLCX("1","",jgbh,dwbh,dwmc,zt,startrq,endrq,ref pds,ref strError);
			}
			else if(lcflag=="1")
			{
				l = ZJXYPubClient.GetSrv().ZJXYBPLCX("", this.where, "", "", "", "", "", "", ref pds, ref strError);
			}			

			// "1" hands the new list to the base form and "-1" reports the error and stops. Any
			// other result leaves e.newDataSet unset but still formats pds.
			if (l == "1")
			{
				e.newDataSet = pds;
			}
			else if (l == "-1")
			{
				MessageBox.Show("获取存款协议列表出错！" + strError);
				return;
			}

			// FormatedJE is the column that the list's amount column and txtJE display; DataSave
			// copies it back into ZJXYB_JE.
			FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
			FormateDataSource.FormateDate(ref pds,"ZJXYB_SQRQ");

		}

		private void GetBillLR(string xynm)
		{
			// An empty key is replaced by "-1" so that the service never receives an empty
			// agreement key.
			if(xynm.Length==0)
			{
				xynm="-1";
			}
			ZJXYPubClient.GetSrv().ZJZHBCX(xynm, ref LRDs);

			
			// The table is renamed to match dataGridExTableStyle2's MappingName; DataGrid applies
			// a table style only to a table of the same name.
			LRDs.Tables[0].TableName = "ZJXYZH";
			dataGridExTableStyle2.MappingName = "ZJXYZH";
			grid2.DataSource = LRDs.Tables["ZJXYZH"];
			LRDsInit = LRDs.Copy();

			if (LRDs != null)
				type = this.BindingContext[LRDs.Tables[0]];

		}

		private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			if (e.Table.Rows.Count <= 0)
			{
				// With no agreement listed, the linked-account grid is emptied too.
				GetBillLR("");
				return;
			}

			// The bindings must be in place before JeToUpper runs, since it reads txtJE's text.
			txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
			txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
			txtQDRQ.BindData("Text", e.Table, "ZJXYB_QDRQ");
			txtCRRQ.BindData("Text", e.Table, "ZJXYB_QSRQ");
			txtDQRQ.BindData("Text", e.Table, "ZJXYB_JZRQ");
			txtJE.BindData("Text", e.Table, "FormatedJE");
			txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
			txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
			txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
			txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
			txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");

			JeToUpper();
			GenerateDQRQ();
			// Uses the table's first row, not the current position; RowSelectChanged reloads the
			// grid for later selections.
			GetBillLR(e.Table.Rows[0]["ZJXYB_NM"].ToString());
		}

		private void JeToUpper()
		{
			// Empty or "0" text gives the zero-amount wording without parsing.
			if(this.txtJE.Text.ToString().Trim()==null || this.txtJE.Text.ToString().Trim()=="0" || this.txtJE.Text.ToString().Trim()=="") 
			{
				this.txtJeUpper.Text = "零元整"; 
				return;
			}
			else
			{
				decimal rb = System.Convert.ToDecimal(txtJE.Text.ToString());

				if(rb==0) 
				{
					this.txtJeUpper.Text = "零元整"; 
					return;
				}
				else
				{
					// "#.##" keeps at most two decimals, and multiplying by 100 turns yuan into an
					// integer count of fen for NumToUpper. Example: "1234.5" gives "1234.5", then
					// 123450, then "123450".
					string vsHJ = rb.ToString("#.##");
					string s1 = System.Convert.ToString(System.Convert.ToDouble(vsHJ) * 100);
					this.txtJeUpper.Text = ZJPubFunction.NumToUpper(s1);
				}
			}
		}

		private void canFocus()
		{
		}

		private void cannotFocus()
		{
			// Locks the three boxes that RowSelectChanged can unlock; called after a save and on a
			// read-only load.
			txtZY.ReadOnly = true;
			txtQDRQ.ReadOnly = true;
			txtCRRQ.ReadOnly = true;
		}


		#region 账户账户范围的设置
		private void GenerateDQRQ()
		{
		}
		#endregion

		private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{
			// Base filter: accounts with ZJZH_NWBZ '0' that belong to the current unit and
			// institution.
			string strWhere = " ZJZH_NWBZ='0' AND ZJZH_DWBH='"+mDWBH+"' AND ZJZH_JGBH='"+psCurZJJGBH+"'";

			string strSQL = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
			DataSet ds = PubFunctionClient.Current.ExecSQL(strSQL);
			string kzlx = "";
			string ywzhbh = "";
			// The control type comes from the first row only and decides whether the codes match
			// the ZJZH_LXBH or the ZJZH_XZBH column.
			if(ds.Tables[0].Rows.Count>0)
			{
				kzlx = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString(); 
			}
			// One configured code is compared with "="; several are joined into an IN list. No
			// rows add no condition.
			if(ds.Tables[0].Rows.Count==1)
			{
				ywzhbh = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
				if(kzlx=="1")
				{
					strWhere += " and ZJZH_LXBH='"+ywzhbh+"'";
				}
				else if(kzlx=="2")
				{
					strWhere += " and ZJZH_XZBH='"+ywzhbh+"'";  
				}
			}
			else if(ds.Tables[0].Rows.Count>1)
			{
				for(int i=0; i<ds.Tables[0].Rows.Count; i++) 
				{
					string t = ds.Tables[0].Rows[i]["ZJYWZH_BH"].ToString().Trim();
					ywzhbh = ywzhbh + ",'" + t + "'";
				}
				if(kzlx=="1")
				{
					strWhere += " and ZJZH_LXBH in ("+ywzhbh+")";
				}
				else if(kzlx=="2")
				{
					strWhere += " and ZJZH_XZBH in ("+ywzhbh+")";
				}
			}

			string mHelpFilter="";
			string strError="";
			// Fetches a filter template whose {0} placeholder is replaced with the ZJZH_ZHZ
			// column; an error message cancels the help.
			ZJJSPubClient.GetSrv().ZJGetZHZ( "ZJXYGL" , "ZJ903" , ref mHelpFilter , ref strError ) ;
			
			if ( strError.Length > 0 )
			{
				MessageBox.Show(strError);
				e.Cancel=true;
				return;
			}
			mHelpFilter = string.Format(mHelpFilter, "ZJZH_ZHZ");
			strWhere += " AND "+mHelpFilter;

			if(cczhBZBH == string.Empty)
			{
				// Read once from the current list row, then kept in the field for the rest of the
				// form's life.
				cczhBZBH = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_bzbh"].ToString();
			}

			strWhere += " and zjzh_bzbh='"+this.cczhBZBH+"'";
		}



		private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{			
			// Reloads the linked-account grid for the newly selected agreement.
			GetBillLR(e.Row["ZJXYB_NM"].ToString());

			// Status "03" enables saving and termination; "04" leaves them as Load set them, disabled only
			// in a read-only opening (lcflag "1"). Any other status leaves the buttons as they were.
			if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="03")
			{
				operateBtnState("yes");
			}
			if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="04")
			{
				operateBtnState(lcflag=="1" ? "not" : "yes");
			}

			this.JeToUpper();
			// An empty end date unlocks the signing-date and start-date boxes for editing.
			if(e.Row["zjxyb_jzrq"].ToString().Length==0)
			{
				this.txtQDRQ.ReadOnly=false;
				this.txtCRRQ.ReadOnly=false;
			}			
			GenerateDQRQ();
		}

		private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
		{			
			if (NullCheck() == false)
			{
				// Cancelling here stops the base form from raising DataSave.
				e.Cancel = true;
			}
		}

		private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
		{			
			// The end date, and the cleared reviewer name and review date, are written into the
			// row before it is copied for saving.
			e.Row["ZJXYB_JZRQ"]=this.txtDQRQ.Text;
			
			e.Row["ZJXYB_SHR"]="";
			e.Row["ZJXYB_SHRQ"]="";

			// The application-date column is stored without dots, e.g. "2024.03.15" becomes
			// "20240315". The display form is restored after a successful save.
			e.Row["ZJXYB_SQRQ"]=e.Row["ZJXYB_SQRQ"].ToString().Replace(".","");
			string czlx = "2";
			// Copy then Clear keeps the schema of the list table without its rows, so exactly one
			// row is sent.
			System.Data.DataSet newDs = ds.Copy();
			newDs.Clear();
			System.Data.DataRow newDr = newDs.Tables[0].NewRow();
			for (int i = 0; i < newDs.Tables[0].Columns.Count; i++)
			{
				// Copies by column index, so e.Row must have the same column order as the list
				// table.
				newDr[i] = e.Row[i];
			}
			newDs.Tables[0].Rows.Add(newDr);
			FormateDataSource.CopyJE(newDs,"FormatedJE","ZJXYB_JE");

			string strMsg = string.Empty;
			// An empty message means success; operation type "2" is passed to the service
			// unchanged.
			strMsg = ZJXYPubClient.GetSrv().ZJDepositSave(newDs,czlx);
			if (strMsg.Length > 0)
			{
				MessageBox.Show("失败！" + strMsg);
				return;
			}			
			MessageBox.Show("成功！");
			ifSaveFlag = "S";

			cannotFocus();

			e.Row["FormatedJE"] = ZJPubFunction.FormatNumber(txtJE.Text,"2");
			// Rebuilds "yyyy.MM.dd" from the first eight characters, e.g. "20240315" becomes
			// "2024.03.15"; txtSQRQ must hold at least eight characters here.
			e.Row["ZJXYB_SQRQ"]=this.txtSQRQ.Text.Substring(0,4)+"."+this.txtSQRQ.Text.Substring(4,2)+"."+this.txtSQRQ.Text.Substring(6,2);
		}

		private void btnXG_Click(object sender, System.EventArgs e)
		{
			if (dataMgr.Position == -1)
				return;
			// Marks an edit and fills any empty signing or start date with the current date.
			ifSaveFlag = "U";

			canFocus();

			
			string qdrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			string crrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();

			if(qdrq.Length==0 || qdrq==null)
			{
				this.txtQDRQ.Text=PubFunctionClient.Current.GetCurrentDate();
			}

			if(crrq.Length==0 || crrq==null)
			{
				this.txtCRRQ.Text=PubFunctionClient.Current.GetCurrentDate();
			}

		}

		private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb ,string  tbName)
		{
			// Shows the field name with the "cannot be empty" message and moves focus to the empty
			// box.
			if (tb.Text.Length == 0)
			{
				MessageBox.Show(tbName + "不能为空!");
				tb.Focus(); 
				return false;
			}
			else
			{
				return true;
			}
		}

		private bool NullCheck()
		{
			// Checks the signing date first and stops at the first empty field.
			if (IsNullMessage(this.txtQDRQ,"签订日期") == false)
				return false;
			else if (IsNullMessage(this.txtCRRQ,"起始日期") == false)
				return false;
			else
				return true;
		}
		
		
		private void ZJNBDQBill_Load(object sender, System.EventArgs e)
		{
			// With no current row the button states are left unchanged.
			if (dataMgr.Position == -1)
				return;
			if(lcflag=="1")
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

		private void txtCRRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
		{
			// Comparison is skipped until both dates are filled.
			if(this.txtQDRQ.Text.Length==0)
				return;
			// A negative result means the start date is earlier than the signing date; focus is
			// sent back to the start-date box.
			int cj=ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text,this.txtQDRQ.Text);
			if(cj<0)
			{
				MessageBox.Show("存入日期不能小于签订日期！请检查！");
				this.txtCRRQ.Focus();
				return;
			}
			GenerateDQRQ();
		}
		
		
		private void txtQDRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
		{
			if(this.txtCRRQ.Text.Length==0)
				return;
			// Same comparison as in the start-date handler, so either box reports the same date
			// conflict.
			int cj=ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text,this.txtQDRQ.Text);
			if(cj<0)
			{
				MessageBox.Show("签订日期不能大于存入日期！请检查！");
				this.txtQDRQ.Focus();
			}
		}

		private void btnSH_Click(object sender, System.EventArgs e)
		{
			if (dataMgr.Position == -1)
				return;
			string xynm = this.ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();

			// An empty message means the service accepted the termination; LoadData then rebuilds
			// the list through GetData.
			string strMsg = ZJXYPubClient.GetSrv().ZJXYZZ(xynm);
			if (strMsg.Length > 0)
			{
				MessageBox.Show("终止失败！" + strMsg);
				return;
			}			
			
			MessageBox.Show("协议终止成功！");
			this.LoadData();
		}

		private void btnQXSH_Click(object sender, System.EventArgs e)
		{
			if (dataMgr.Position == -1)
				return;
			string xynm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();

			// On success only the local row is updated: status "03", the pending-review text, and
			// the reviewer fields cleared, so no reload is needed.
			string strMsg = ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(xynm);
			if (strMsg.Length > 0)
			{
				MessageBox.Show("取消审核失败！" + strMsg);
				return;
			}			

			MessageBox.Show("取消审核成功！");
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"]="待审核";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"]="03";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"]="";
			ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"]="";

			this.operateBtnState("yes");
			this.State = "B";
		}

		private void btnReject_Click(object sender, System.EventArgs e)
		{
			if (dataMgr.Position == -1)
				return;

			string xynm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
			// Single quotes in the key are doubled so the key cannot end the SQL literal; the
			// status is set to "01".
			string strQuery = "update zjxyb set zjxyb_xyzt='"+"01"+"' where zjxyb_nm='"+xynm.Replace("'","''")+"'";
			try
			{
				PubFunctionClient.Current.ExecuteUpdateSql(strQuery);
			}
			catch (System.Exception err)
			{
				// The error is rethrown, so the list is not reloaded after a failed update.
				throw err;
			}

			this.LoadData();
		}

		private void operateBtnState(string ifCZ)
		{
			// "not" disables save and terminate, "yes" enables both, and any other value changes
			// nothing.
			if(ifCZ=="not")
			{
				btn_Save.Enabled=false;
				btnSH.Enabled=false;				
			}
			else if(ifCZ=="yes")
			{
				btn_Save.Enabled=true;
				btnSH.Enabled=true;
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position<0) return;
			string s = "";
			ZalsaTix.BillPrintAgent.BillPrintAgent br = new BillPrintAgent();
			// The print agent takes a jagged array; here it holds one row with one value, the
			// current agreement's key, for the "ZJDepositBL" template.
			string [][] arrbt = new string[1][];
			arrbt[0]=new string[1];
			s = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();
			arrbt[0][0]=s;
			br.PrintBillEx("ZJDepositBL","",arrbt,true);

		}



	}
}
