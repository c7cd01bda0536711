/*
 * A list-and-card form for internal agreement applications. It loads agreement rows from a web
 * service into the grid and binds the selected row to read-only card boxes. Account, amount and
 * remark open for editing only while adding or modifying. A row is saved, deleted or submitted to
 * a workflow through service calls, and its status moves to '02' on submission. ifSaveFlag ("S",
 * "A", "U") is shared by every handler and gates delete, submit and the release of generated bill
 * numbers. Load reads pds, so GetData must have filled it first.
 */
using System;
using System.Drawing;
using System.Windows.Forms; 
using System.Data;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// ZJNBXYSQBill 的摘要说明。
	/// </summary>
	public class ZJNBXYSQBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label777;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJeUpper;
		private System.Windows.Forms.Label label5;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJE;
		private System.Windows.Forms.Label label18;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBZ;
		private System.Windows.Forms.Label label9;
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
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx buttonEx1;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx ModifyButton;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx lv;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Org number taken from the first field of Where. It is used as a code prefix, in SQL
		/// filters, and is written to ZJXYB_JGBH on save.
		/// </summary>
		private string psCurZJJGBH;
		private string psRespID;
		private string psCompany;
		/// <summary>
		/// Currency code of the account picked in the help box; DataSave uses it when the row has
		/// none.
		/// </summary>
		private string cczhBZBH="";
		/// <summary>
		/// "S" browsing or saved, "A" adding, "U" modifying; reset to "S" on row change and after a
		/// successful save.
		/// </summary>
		private string ifSaveFlag="S";
		private string mIsSeriesBillCode;   //流水号状态
		private string mFirstPrefix="";		//前缀直接值（如公司名称）
		private string mSecondPrefix="";		//前缀取对象名（如审批表的项目简码）
		/// <summary>
		/// Bill-code class passed to the series check, prefix lookup, GenerateCode and every
		/// BillCodeSaveBillFlowNoRecords call.
		/// </summary>
		public string mClassSetCode="ZJXYGLD";	    //模块类型	
		/// <summary>
		/// Filled by ZJXYBPLCX in GetData and handed to the grid; Load inspects its first table.
		/// </summary>
		private System.Data.DataSet pds;
		private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
		private string CCZHBefore="";
		private string mDJBH="";
		private string mDWBH="";
        private string mDWMC = "";
		private string vsCZR="";
		private string vsXTRQ="";
        private string vsXYLX = "";
		/// <summary>
		/// Number generated by the latest add; BillCode uses it in add mode, and Closing checks
		/// whether it was stored.
		/// </summary>
		private string vsNewADDBH="";
		/// <summary>
		/// Comma-separated values read by index 0 to 4 in GetData, so it needs at least five parts
		/// whenever lcflag is not "1".
		/// </summary>
		private string where;		// 审批传过来的参数变量
		/// <summary>
		/// "1" loads a single agreement by primaryKeyValue and disables the add, delete, modify,
		/// save and submit buttons.
		/// </summary>
		private string lcflag="0";
		private string primaryKeyValue=string.Empty;

		public ZJNBXYSQBill()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Same effect as setting LcFlag and PrimaryKeyValue after construction.
		/// </summary>
		public ZJNBXYSQBill(string flag,string nm)
		{
			InitializeComponent();
			lcflag=flag;
			primaryKeyValue=nm;
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJNBXYSQBill));
			this.txtSQRQ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.txtSQR = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label26 = new System.Windows.Forms.Label();
			this.label777 = new System.Windows.Forms.Label();
			this.txtZY = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label29 = new System.Windows.Forms.Label();
			this.txtJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label18 = new System.Windows.Forms.Label();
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
			this.buttonEx1 = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.ModifyButton = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
			this.panelEx1.Controls.Add(this.txtSQRQ);
			this.panelEx1.Controls.Add(this.txtSQR);
			this.panelEx1.Controls.Add(this.label26);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.label9);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.txtZY);
			this.panelEx1.Controls.Add(this.txtJeUpper);
			this.panelEx1.Controls.Add(this.txtJE);
			this.panelEx1.Controls.Add(this.txtBZ);
			this.panelEx1.Controls.Add(this.txtCCZH);
			this.panelEx1.Controls.Add(this.txtDW);
			this.panelEx1.Controls.Add(this.txtXYBH);
			this.panelEx1.Controls.Add(this.label777);
			this.panelEx1.Controls.Add(this.label29);
			this.panelEx1.Controls.Add(this.label18);
			this.panelEx1.Controls.Add(this.label14);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Location = new System.Drawing.Point(24, 208);
			this.panelEx1.Size = new System.Drawing.Size(640, 192);
			// 
			// pageCtrl
			// 
			this.pageCtrl.Location = new System.Drawing.Point(53, 6);
			this.pageCtrl.Size = new System.Drawing.Size(0, 0);
			// 
			// grid1
			// 
			this.grid1.AccessibleName = "DataGrid";
			this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
			this.grid1.Size = new System.Drawing.Size(640, 184);
			this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							  this.dataGridExTableStyle1});
			// 
			// btn_Cancle
			// 
			this.btn_Cancle.Location = new System.Drawing.Point(368, 8);
			this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(360, 8);
			// 
			// btn_Back
			// 
			this.btn_Back.Location = new System.Drawing.Point(515, 8);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(216, 8);
			this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(144, 8);
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// panelEx2
			// 
			this.panelEx2.Location = new System.Drawing.Point(24, 24);
			this.panelEx2.Size = new System.Drawing.Size(640, 184);
			// 
			// pnlOuter
			// 
			this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
			this.pnlOuter.Size = new System.Drawing.Size(682, 464);
			// 
			// pnlButton
			// 
			this.pnlButton.Controls.Add(this.ModifyButton);
			this.pnlButton.Controls.Add(this.buttonEx1);
			this.pnlButton.Location = new System.Drawing.Point(0, 416);
			this.pnlButton.Size = new System.Drawing.Size(682, 48);
			this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
			this.pnlButton.Controls.SetChildIndex(this.ModifyButton, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
			// 
			// sttsBar
			// 
			this.sttsBar.Size = new System.Drawing.Size(706, 24);
			// 
			// barPnlTxt
			// 
			this.barPnlTxt.Width = 706;
			// 
			// baseFSet
			// 
			this.baseFSet.Size = new System.Drawing.Size(706, 511);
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
			this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Standard;
			this.txtSQRQ.Location = new System.Drawing.Point(408, 136);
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
			this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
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
			this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtSQR.Location = new System.Drawing.Point(88, 136);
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
			this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtSQR.UseValue = false;
			this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(328, 144);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(68, 14);
			this.label26.TabIndex = 220;
			this.label26.Text = "申请日期：";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label777
			// 
			this.label777.BackColor = System.Drawing.Color.Transparent;
			this.label777.Location = new System.Drawing.Point(13, 143);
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
			this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtZY.Location = new System.Drawing.Point(88, 108);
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
			this.txtZY.Size = new System.Drawing.Size(540, 21);
			this.txtZY.StandardParameterCodeValue = "";
			this.txtZY.StandardParameterNameValue = "";
			this.txtZY.StandardParameterOidValue = "";
			this.txtZY.StandardParameterTextValue = "";
			this.txtZY.TabIndex = 208;
			this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtZY.UseValue = false;
			this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(13, 115);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(65, 14);
			this.label29.TabIndex = 218;
			this.label29.Text = "备    注：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtJeUpper.Location = new System.Drawing.Point(408, 80);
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
			this.txtJeUpper.Size = new System.Drawing.Size(220, 21);
			this.txtJeUpper.StandardParameterCodeValue = "";
			this.txtJeUpper.StandardParameterNameValue = "";
			this.txtJeUpper.StandardParameterOidValue = "";
			this.txtJeUpper.StandardParameterTextValue = "";
			this.txtJeUpper.TabIndex = 217;
			this.txtJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtJeUpper.UseValue = false;
			this.txtJeUpper.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(328, 84);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 14);
			this.label5.TabIndex = 216;
			this.label5.Text = "金额大写：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtJE.Location = new System.Drawing.Point(88, 80);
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
			this.txtJE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtJE.Size = new System.Drawing.Size(220, 21);
			this.txtJE.StandardParameterCodeValue = "";
			this.txtJE.StandardParameterNameValue = "";
			this.txtJE.StandardParameterOidValue = "";
			this.txtJE.StandardParameterTextValue = "";
			this.txtJE.TabIndex = 207;
			this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtJE.UseValue = false;
			this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtJE.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtJE_LostFocusBefore);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(13, 83);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 14);
			this.label18.TabIndex = 215;
			this.label18.Text = "金    额：";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtBZ.Location = new System.Drawing.Point(408, 52);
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
			this.txtBZ.Size = new System.Drawing.Size(220, 21);
			this.txtBZ.StandardParameterCodeValue = "";
			this.txtBZ.StandardParameterNameValue = "";
			this.txtBZ.StandardParameterOidValue = "";
			this.txtBZ.StandardParameterTextValue = "";
			this.txtBZ.TabIndex = 206;
			this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtBZ.UseValue = false;
			this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(330, 56);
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
			this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Page;
			this.txtCCZH.Location = new System.Drawing.Point(88, 52);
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
			this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHbh='@@'\r\n\r\n";
			this.txtCCZH.Size = new System.Drawing.Size(220, 21);
			this.txtCCZH.StandardParameterCodeValue = "";
			this.txtCCZH.StandardParameterNameValue = "";
			this.txtCCZH.StandardParameterOidValue = "";
			this.txtCCZH.StandardParameterTextValue = "";
			this.txtCCZH.TabIndex = 202;
			this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtCCZH.UseValue = false;
			this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtCCZH.WhereInfo = "";
			this.txtCCZH.AfterNeedHelp += new System.EventHandler(this.txtCCZH_AfterNeedHelp);
			this.txtCCZH.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtCCZH_BeforeNeedHelp);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(8, 56);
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
			this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtDW.Location = new System.Drawing.Point(408, 24);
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
			this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtDW.UseValue = false;
			this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(330, 27);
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
			this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.InList;
			this.txtXYBH.Location = new System.Drawing.Point(88, 24);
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
			this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Character;
			this.txtXYBH.UseValue = false;
			this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 14);
			this.label1.TabIndex = 209;
			this.label1.Text = "协议编号：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataGridExTableStyle1
			// 
			this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(248)));
			this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.dataGridExTableStyle1.DataGrid = this.grid1;
			this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.xybh,
																													this.cczh,
																													this.bz,
																													this.je,
																													this.lv,
																													this.sqrq});
			this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("宋体", 9F);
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
			this.lv.HeaderText = "协议利率";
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
			this.lv.Text = "协议利率";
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
			// buttonEx1
			// 
			this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEx1.DisplayBox = true;
			this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
			this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
			this.buttonEx1.Location = new System.Drawing.Point(432, 8);
			this.buttonEx1.Name = "buttonEx1";
			this.buttonEx1.Size = new System.Drawing.Size(74, 20);
			this.buttonEx1.SizeToLabel = true;
			this.buttonEx1.TabIndex = 42;
			this.buttonEx1.Tag = "save";
			this.buttonEx1.Text = "提交审批(&T)";
			this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
			// 
			// ModifyButton
			// 
			this.ModifyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ModifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ModifyButton.DisplayBox = true;
			this.ModifyButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
			this.ModifyButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
			this.ModifyButton.Location = new System.Drawing.Point(288, 8);
			this.ModifyButton.Name = "btnXG";
			this.ModifyButton.Size = new System.Drawing.Size(58, 20);
			this.ModifyButton.SizeToLabel = true;
			this.ModifyButton.TabIndex = 43;
			this.ModifyButton.Tag = "save";
			this.ModifyButton.Text = "修改(&M)";
			this.ModifyButton.Click += new System.EventHandler(this.btnXG_Click);
			// 
			// ZJNBXYSQBill
			// 
			this.AutoAddWhileNoRecords = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(706, 511);
			this.Name = "ZJNBXYSQBill";
			this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.InnerPage;
			this.State = "B";
			this.Text = "内部协定协议申请";
			this.DataDelete += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataDelete);
			this.DataSave += new Zalsatix.GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBTZBill_DataSave);
			this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBTZBill_GetData);
			this.Load += new System.EventHandler(this.ZJNBTZBill_Load);
			this.RowSelectChanged += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_RowSelectChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJNBXYSQBill_Closing);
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

		public string Where
		{
			set{ where=value;}
			get{return where;}
		}
		public string LcFlag
		{
			set{lcflag=value;}
			get{return lcflag;}
		}
		public string PrimaryKeyValue
		{
			set{primaryKeyValue=value;}
			get{return primaryKeyValue;}
		}
		/// <summary>
		/// Doubles single quotes for embedding in SQL string literals, e.g. O'Neil becomes O''Neil;
		/// null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value==null ? string.Empty : value.Replace("'","''");
		}
		/// <summary>
		/// A failure to create the dictionary client only shows a message, and the login values
		/// below are still read.
		/// </summary>
		private void ZJNBTZBill_DictLoad(object sender, System.EventArgs e)
		{
			//修改字典客户端为独有的实例
			try
			{
				if(!this.DesignMode)
				{
					this.dict_Client = new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(ProcessID);    // 初始化默认的字典客户端
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}
			psCompany = PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
			this.vsCZR=PubFunctionClient.Current.GetLoginValue("", "UserName");
			this.vsXTRQ=PubFunctionClient.Current.GetCurrentDate();
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
			// Runs after the login values are read, so a "1" form still has its company, user and
			// date set.
			if(lcflag=="1")
			{
				btn_Add.Enabled=false;
				btn_Del.Enabled=false;
				ModifyButton.Enabled=false;
				btn_Save.Enabled=false;
				buttonEx1.Enabled=false;
			}
		}
        //期限
		public void  comboBoxTZLX_DataBind(System.Windows.Forms.ComboBox vColObj)
		{
			 // Two fixed choices: Key "1" shows "1天", Key "2" shows "7天"; the combo's
			 // SelectedValue is the Key.
			 System.Data.DataTable table = new DataTable();
			 table.Columns.Add("Key",System.Type.GetType("System.String"));
			 table.Columns.Add("Value",System.Type.GetType("System.String"));
			 DataRow row = table.NewRow();
			 row["Key"] = "1";
			 row["Value"] = "1天";
			 table.Rows.Add(row);
			 row = table.NewRow();
			 row["Key"] = "2";
			 row["Value"] = "7天";
			 table.Rows.Add(row);
			 vColObj.DataSource = table;
			 vColObj.ValueMember = "Key";
			 vColObj.DisplayMember = "Value";
		}
		private void ZJNBTZBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
            string rs = "";
            string err = "";
			// Flag "1" queries by primary key alone; otherwise org, unit and name from Where
			// restrict the query.
			if(lcflag=="1")
			{
				rs = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1",primaryKeyValue,"","","","","","",ref pds,ref err);
			}
			else
			{
				// Example: "J1,D1,N1,N2,03" gives psCurZJJGBH J1, mDWBH D1, N1 passed to the
				// query, mDWMC N2 shown in the card, and vsXYLX 03.
				string[] vsd=where.Split(',');
				string psJGBH=vsd[0];
				this.psCurZJJGBH=psJGBH;
                string psDWBH = vsd[1];
                this.mDWBH = psDWBH;
                string psDWMC = vsd[2];
                this.mDWMC = vsd[3];
                vsXYLX = vsd[4];
                // The status list passed here, '01','05', is the same set the submit update
                // accepts.
                rs = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", psJGBH, psDWBH, psDWMC, "'01','05'", "", "", ref pds, ref err);
			}
			// Only "1" and "-1" are handled; any other result leaves the grid data unset and shows
			// nothing.
			if(rs=="1")
			{
				e.newDataSet=pds;
				FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
				FormateDataSource.FormateDate(ref pds,"ZJXYB_SQRQ");
				// Accepting changes after adding the formatted columns keeps that formatting from
				// counting as user edits.
				pds.AcceptChanges();//全部改为未修改状态
			}
			else if(rs=="-1")
			{
				MessageBox.Show("获取存款协议列表出错！"+err);
            }
		}
		private void ZJNBTZBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			// The amount box binds to the display column FormatedJE, not the raw ZJXYB_JE.
			this.txtXYBH.BindData("Text",e.Table,"ZJXYB_XYBH");
			this.txtDW.BindData("Text",e.Table,"LSBZDW_DWMC");
			this.txtCCZH.BindData("Text",e.Table,"XYZHMC");
			this.txtBZ.BindData("Text",e.Table,"LSWBZD_BZMC");
			this.txtJE.BindData("Text",e.Table,"FormatedJE");
			this.txtZY.BindData("Text",e.Table,"ZJXYB_BZ");
			this.txtSQR.BindData("Text",e.Table,"ZJXYB_SQR");
			this.txtSQRQ.BindData("Text",e.Table,"ZJXYB_SQRQ");
			JeToUpper();
		}

		private void ZJNBTZBill_DataAdd(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			ifSaveFlag="A";
		}
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			ifSaveFlag="A";
			canFocus();
			// Prefixes start as org number and company; GetprefixObject may replace either through
			// its ref parameters before the code is generated.
			mFirstPrefix = psCurZJJGBH;
			mSecondPrefix = psCompany;
			Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);
			mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode,mFirstPrefix,mSecondPrefix);
			this.txtXYBH.Text=mDJBH;
			// Kept so a later delete, close or save can release or confirm exactly this number.
			vsNewADDBH=mDJBH;
			this.txtDW.Text=mDWMC;
			this.txtSQR.Text=vsCZR;
			this.txtSQRQ.Text=vsXTRQ;
		}
		private void JeToUpper()//金额大小写转换
		{
			// Empty, "0" and "0.00" skip conversion and show 零元整 directly.
			if(this.txtJE.Text.ToString().Trim()==null||this.txtJE.Text.ToString().Trim()=="0"||this.txtJE.Text.ToString().Trim()=="0.00"||this.txtJE.Text.ToString().Trim()=="")
			{
				this.txtJeUpper.Text="零元整";
			}
			else
			{
				// Commas are stripped, the value is rounded to two decimals, and it is scaled to
				// hundredths. Example: "1,234.5" becomes 1234.5, then "1234.5", then 123450, which
				// goes to NumToUpper as "123450".
				double vd=System.Convert.ToDouble(this.txtJE.Text.ToString().Replace(",",""));
				string vs=vd.ToString("0.##");
				string vsje = System.Convert.ToString(System.Convert.ToDouble(vs)*100);
				this.txtJeUpper.Text = ZJPubFunction.NumToUpper(vsje);
			}
		}
		/// <summary>
		/// Opens only account, amount and remark; unit, number, applicant and date stay read-only.
		/// </summary>
		private void canFocus()
		{
			this.txtCCZH.ReadOnly=false;//协议账户
			this.txtJE.ReadOnly=false;//金额
			this.txtZY.ReadOnly=false;//备注
		}
		private void cannotFocus()
		{
			this.txtDW.ReadOnly=true;	//单位
			this.txtXYBH.ReadOnly=true;	//协议编号
			this.txtCCZH.ReadOnly=true;	//协议账户
			this.txtJE.ReadOnly=true;	//金额
			this.txtZY.ReadOnly=true;	//备注
		}

		/// <summary>
		/// Builds the account help filter: internal flag '0', state '3', and the current unit and
		/// org.
		/// </summary>
		private void txtCCZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{
			CCZHBefore=this.txtCCZH.Text;
			string vsWhere=" ZJZH_NWBZ='0' and zjzh_state='3' AND ZJZH_DWBH='"+EscapeSql(mDWBH)+"' AND ZJZH_JGBH='"+EscapeSql(psCurZJJGBH)+"'";
			string strSql="select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
			DataSet ds_1=PubFunctionClient.Current.ExecSQL(strSql);
			// The first config row's ZJYWZH_KZLX decides which column gets the extra filter: "1"
			// filters ZJZH_LXBH, "2" filters ZJZH_XZBH, and any other value adds none.
			string vskzlx="";//0-业务账户类别，1-性质，2-类型
			string vsywzhbh ="'*'";//实际的账户类别编号
			if(ds_1.Tables[0].Rows.Count>0)
			{
				vskzlx = ds_1.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
			}
			if(ds_1.Tables[0].Rows.Count==1)//只有1条
			{
				vsywzhbh = ds_1.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
				if(vskzlx=="1")//账户性质
				{
					vsWhere+=" and ZJZH_LXBH='"+EscapeSql(vsywzhbh)+"'";
				}
				else if(vskzlx=="2")//账户类型
				{
					vsWhere+=" and ZJZH_XZBH='"+EscapeSql(vsywzhbh)+"'";
				}
			}
			else if(ds_1.Tables[0].Rows.Count>1)
			{
				// The list starts with '*', so rows A and B give "'*','A','B'".
				foreach(DataRow dr in ds_1.Tables[0].Rows)
				{
					string temp = dr["ZJYWZH_BH"].ToString().Trim();
					vsywzhbh +=",'"+EscapeSql(temp)+"'";
				}
				//直接以该账户性质或类型来过滤，不如此麻烦了，则by前台来进行了
				if(vskzlx=="1")//账户性质
				{
					vsWhere+=" and ZJZH_LXBH in ("+vsywzhbh+")";
				}
				else if(vskzlx=="2")//账户类型
				{
					vsWhere+=" and ZJZH_XZBH in ("+vsywzhbh+")";
				}
			}
			string vsStdWhere=string.Empty,vsErr=string.Empty;
			//通过调前台，外部过滤条件
			Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL","ZJ901", ref vsStdWhere, ref vsErr);
			// An error from ZJGetZHZ cancels the help popup. Otherwise any {0} in the returned
			// condition is replaced with ZJZH_ZHZ and ANDed on.
			if(vsErr.Length>0)
			{
				System.Windows.Forms.MessageBox.Show(vsErr);
				e.Cancel=true;
				return;
			}
			vsStdWhere=String.Format(vsStdWhere,"ZJZH_ZHZ");
			vsWhere+= " AND " + vsStdWhere; 
			txtCCZH.WhereInfo =vsWhere;
		}

		private void txtCCZH_AfterNeedHelp(object sender, System.EventArgs e)
		{
			// Reads the account internal number from the current row's zjxyb_xyzh column, which is
			// the help box's OidField.
			string zjzhnm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzh"].ToString();
			string sql = "select zjzh_bzbh,lswbzd_bzmc from zjzh,lswbzd where zjzh_zhnm='"+EscapeSql(zjzhnm)+"' and zjzh_bzbh=lswbzd_bzbh";
			if(PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows.Count>0)
			{
				// The currency code goes into cczhBZBH and the row, and the name goes into the
				// card and row, so DataSave has a currency even if the row had none.
				this.cczhBZBH = PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows[0]["zjzh_bzbh"].ToString();
				this.txtBZ.Text = PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows[0]["lswbzd_bzmc"].ToString();
				this.ds.Tables[0].Rows[this.dataMgr.Position]["lswbzd_bzmc"]=this.txtBZ.Text;
				this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZBH"]=this.cczhBZBH;
			}
		}
		/// <summary>
		/// Moving to another row abandons any add or modify: the card locks and the flag returns to
		/// "S".
		/// </summary>
		private void ZJNBTZBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			JeToUpper();
			cannotFocus();
			ifSaveFlag="S";
		}

		private void txtJE_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
		{
			// An invalid amount keeps focus in the box. A valid one refreshes the uppercase text,
			// then is reformatted by FormatNumber with precision "2" after commas are removed.
			if(!checkJe())
			{
				MessageBox.Show("金额输入不合法,请重新输入！");
				this.txtJE.Focus();
			}
			else
			{
				JeToUpper();
				this.txtJE.Text=Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(this.txtJE.Text.ToString().Replace(",",""),"2");
			}
		}
		private bool checkJe()//系统分隔符？
		{
			string vsje=this.txtJE.Text;
			if(vsje==string.Empty)
				vsje="0";
			vsje=vsje.Replace(",","");
			try
			{
				Convert.ToDouble(vsje);
			}
			catch
			{
				return false;
			}
			return true;
		}

		private void ZJNBTZBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
		{
			// NullCheck reports and focuses only the first empty required field.
			if(!NullCheck())
			{
				e.Cancel = true;
				return;
			}
			// A non-numeric amount passes this check; only a parseable zero is rejected.
			if(checkJe()&&Convert.ToDouble(this.txtJE.Text.Replace(",",""))==0)
			{
				MessageBox.Show("请输入金额！");
				this.txtJE.Focus();
				e.Cancel=true;
				return;
			}
			//不能插入比当前日期小的协议申请日期
			if(PubFunctionClient.Current.ExecSQL("select 1 from LSGSCS@YY@ WHERE LSGSCS_MKID='ZJ' AND LSGSCS_HSDW='"+EscapeSql(psCurZJJGBH)+"' AND LSGSCS_KEY='ZJ_CLRQYQWRQBTTSF' AND LSGSCS_VALUE='1'").Tables[0].Rows.Count>0)
			{
				// Runs only when the org's LSGSCS parameter ZJ_CLRQYQWRQBTTSF is '1'. Dots are
				// stripped from the yyyy.MM.dd date and compared ordinally with the yyyyMMdd
				// result; Yes continues, and No or Cancel cancels the save.
				string sRQ = getRQRQ().Trim();
				if(sRQ.Length>0)
				{
					if(this.txtSQRQ.Text.Replace(".","").CompareTo(sRQ)>0)
					{
						DialogResult r = MessageBox.Show("申请日期大于日清日期"+sRQ+",是否继续保存？", "继续保存确认" , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if(r==DialogResult.Yes)
						{
							//是
						}
						else
						{
							e.Cancel=true;
						}
					}
				}
			}
		}
		private string getRQRQ()
		{
			// isnull turns an empty result into a single space, which the caller trims away before
			// its length check.
			string sql= "select isnull(min(ZJZHRYEB_RQ),' ') MINRQ from ZJZHRYEB where ZJZHRYEB_JGBH='"+EscapeSql(psCurZJJGBH)+"'";
			// Returns the earliest ZJZHRYEB_RQ for the org, or an empty string when the query
			// yields no rows.
			DataSet ods=PubFunctionClient.Current.ExecSQL(sql);
			if(ods!=null && ods.Tables[0].Rows.Count>0)
				return ods.Tables[0].Rows[0]["MINRQ"].ToString();
			return string.Empty;
		}
		private void ZJNBTZBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
		{
			// No current row means nothing to save.
			if(this.dataMgr.Position==-1) return; //在数据删除后出错问题
			e.Row["ZJXYB_JGBH"]=psCurZJJGBH;
			
			if(e.Row["ZJXYB_BZBH"].ToString().Length==0)//在选择账户之后自动填充已经成功地解决了币别的问题，而原来的币别为空
			{
				e.Row["ZJXYB_BZBH"]=cczhBZBH;
			}
			
			e.Row["ZJXYB_DWBH"]=this.mDWBH;
			e.Row["ZJXYB_LXBH"]=this.vsXYLX;
			e.Row["ZJXYB_TZLX"]="";
			e.Row["ZJXYB_SFZC"]="0";
			e.Row["ZJXYB_XYZT"]="01";
			// "1" means insert and "2" means update. The second test runs last, so a row that
			// already has ZJXYB_NM gets "2" even in add mode; a new row without NM in add mode
			// gets "1".
			string vsSaveFlag="";
			if(ifSaveFlag=="A"||e.Row["ZJXYB_NM"].ToString()==string.Empty)
				vsSaveFlag="1";
			if(ifSaveFlag=="U"||e.Row["ZJXYB_NM"].ToString()!=string.Empty)
				vsSaveFlag="2";
			e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");
			//复制ds，只增加改变状态的行
			System.Data.DataSet dsSave = this.ds.Copy();
			// Clearing the copy keeps the schema but drops all rows, so the service receives just
			// the edited row.
			dsSave.Clear();
			System.Data.DataRow row = dsSave.Tables[0].NewRow();
			for (int i = 0; i < dsSave.Tables[0].Columns.Count; i++)
			{
				row[i]=e.Row[i];
			}
			dsSave.Tables[0].Rows.Add(row);
			string Result = string.Empty;
            // Passes the display column and the raw amount column to CopyJE, so dsSave carries the
            // amount the service needs.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(dsSave, "FormatedJE", "ZJXYB_JE");

            Result = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(dsSave, vsSaveFlag);
				// A non-empty result is an error text; rejecting changes rolls back the in-memory
				// edits.
				if(Result.Length > 0)
				{
                MessageBox.Show("保存失败！"+Result);
					ds.RejectChanges();
					return;
				}
				else
				{
					MessageBox.Show("保存成功！");
					// Must run before ifSaveFlag becomes "S", so BillCode still confirms
					// vsNewADDBH for a new row.
					BillCode("Save");//处理流水号	
					ifSaveFlag="S";
					cannotFocus();
					e.Row["FormatedJE"] = ZJPubFunction.FormatNumber(txtJE.Text,"2");
                // Assumes txtSQRQ holds at least eight characters laid out as yyyyMMdd; shorter
                // text throws here.
                e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2); ; 
			}
			LoadData();
		}
		private void btnXG_Click(object sender, System.EventArgs e)
		{
			if(this.dataMgr.Position==-1) return;
			// Only rows already stored, with an internal number, can be modified.
			if(ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Length==0) return;
			ifSaveFlag="U";
			canFocus();
		}

		private void ZJNBTZBill_DataDelete(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			string err="";
			// Deleting while adding or modifying does nothing here, and unsaved rows have nothing
			// to delete on the server.
			if(ifSaveFlag!="S")//增加，修改时删除时无效
				return;
			if(e.Row["zjxyb_nm"].ToString().Length==0)
				return;
			string rs = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBDEL(e.Row["zjxyb_nm"].ToString(), ref err);
				if(rs=="-1")
				{
					MessageBox.Show("删除失败！"+err);
					return;
				}
				MessageBox.Show("删除成功！");	
				// With ifSaveFlag "S", BillCode releases the number shown in txtXYBH.
				BillCode("Del");
			}
		private void btn_Del_Click(object sender, System.EventArgs e)
		{
			this.State="B";
			//处理流水号，需要删除编号的时候
			if(ifSaveFlag=="A")
			{
				// An unsaved new row's generated number is released so it is not left reserved.
				BillCode("Del");
			}	
		}

		private bool IsNullMessage(TextBoxEx tb,string tbName)
		{
			// Returns false after showing the message and moving focus to the empty box.
			if(tb.Text.Length==0)
			{
				MessageBox.Show(tbName+"不能为空!");
				tb.Focus();
				return false;
			}
			return true;
		}

		private bool NullCheck()
		{
			if(IsNullMessage(txtCCZH,"协议账户")&&IsNullMessage(txtJE,"金额")&&IsNullMessage(txtSQR,"申请人")&&IsNullMessage(txtSQRQ,"申请日期"))
				return true;
			else return false;
		}

		private void ZJNBTZBill_Load(object sender, System.EventArgs e)
		{
			// With no rows, or an unsaved first row, the form opens in add mode with a fresh
			// number and defaults written to the first row.
			this.txtCCZH.BelongInClassInstance=this;
			if(pds.Tables[0].Rows.Count==0||pds.Tables[0].Rows[0]["zjxyb_nm"].ToString()==string.Empty)
			{
//				新增时
				this.canFocus();
				mFirstPrefix = psCurZJJGBH;
				mSecondPrefix = psCompany;
				Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);
				mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode,mFirstPrefix,mSecondPrefix);
			this.txtXYBH.Text=mDJBH;
			this.vsNewADDBH=mDJBH;
			this.txtDW.Text=mDWMC;
			this.ds.Tables[0].Rows[0]["zjxyb_xybh"]=mDJBH;
			this.ds.Tables[0].Rows[0]["zjxyb_sqr"]=this.vsCZR;
			this.ds.Tables[0].Rows[0]["zjxyb_sqrq"]=this.vsXTRQ;
			this.ds.Tables[0].Rows[0]["lsbzdw_dwmc"]=mDWMC;

				this.State="A";
			ifSaveFlag="A";
			}
		}
		//提交审批流
		private void buttonEx1_Click(object sender, System.EventArgs e)
		{
			// Submission needs a selected, saved row; unsaved adds or edits are refused.
			if (ds.Tables[0].Rows.Count == 0||this.dataMgr.Position==-1) return;
			if(ifSaveFlag!="S")
			{
				MessageBox.Show("数据已经改变，请首先保存！");
				return;
			}
			string psRestID=string.Empty;//审批代理
            string xyzt = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim();
			string psXYBH=ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYBH"].ToString().Trim();
			string psBZ=ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString().Trim();
			string psJE=ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JE"].ToString().Trim();
			string psCCZH=ds.Tables[0].Rows[this.dataMgr.Position]["XYZHMC"].ToString().Trim();
			if(psJE.Trim().Length>0)
			{
				// Formats with thousands separators and two decimals, e.g. 1234.5 becomes
				// "1,234.50", for the workflow description.
				double d=Convert.ToDouble(psJE);
				psJE=d.ToString("###,###,###,###,##0.00");
			}
			string sBZ = "协议编号："+psXYBH+"  备注："+psBZ+"  金额："+psJE+"  协议账户："+psCCZH;
			bool res;

            res = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJWorkFlowClient.StartWorkFlow(psCompany,                      //公司编号
                                                                                "ZJXYGLD",          //单据类别
                                                                                ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString(), //单据跟踪号
																				sBZ,                        //业务描述
                                                                                "Zalsatix.ZJGL.ZJ.XY.WS.dll",
                                                                                "Zalsatix.ZJGL_ZJ.XY.Common.ZJDepositMgr",
                                                                                "",
																				ref psRestID);              //获得代理人ID
			// A null agent ID stops without messages; success also needs a non-empty agent ID.
			if(psRestID==null)
			{
				return;
			}
			if((res==true)&&(psRestID!=""))
			{
                // The status test means only a row still in '01' or '05', and unchanged since it
                // was read into xyzt, moves to '02'. A row changed in between is left as it
                // was.
                string sql1 = "update ZJXYB SET ZJXYB_XYZT='02',ZJXYB_BZ01='" + EscapeSql(psRestID) + "' WHERE ZJXYB_NM='" + EscapeSql(ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString()) + "'  and ZJXYB_XYZT in('01','05') and ZJXYB_XYZT='" + EscapeSql(xyzt) + "'";
				// The agent ID is stored in ZJXYB_BZ01 together with the status change.
				try
				{
					Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecuteUpdateSql(sql1);
				}
				catch(Exception e1)
				{
					Zalsatix.ZJGL_ZJ.Pub.Control.ExceptionWnd.ShowException(e1); 
				}
				MessageBox.Show("提交审批流成功！");
				LoadData();
				return;
			}
		}

		/// <summary>
		/// 内存中保存流水号状态
		/// </summary>
		/// <param name="psFlag"></param>
		private void BillCode(string psFlag)
		{
			// "Del" releases and "Save" confirms a number; in add mode vsNewADDBH is used instead
			// of the box text. An empty number or any other flag does nothing.
			try
			{
				string psID = this.txtXYBH.Text.Trim();
				if (ifSaveFlag == "A")//只有在增加状态中保存的时候才可以
					psID = vsNewADDBH;
				if (psID.Length > 0)
				{
					//已经取出的编号
					if(psFlag=="Del")
						PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix,psID,"delete");
					else if(psFlag=="Save")//直接保存到数据库，和业务在一个事务中
						PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix,psID,"save");
				}
			}
			catch(Exception e)
			{
				throw(e);
			}
		}

		//弹出窗口关闭时取消保存编号
		private void ZJNBXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//本次编号是否已经使用
			if(ifSaveFlag=="A")
			{
				//开一个连接查询本次编号是否已经被使用
				string sql="select 1 from zjxyb where zjxyb_jgbh='"+EscapeSql(psCurZJJGBH)+"' and zjxyb_xybh='"+EscapeSql(this.vsNewADDBH)+"'";
				// A number already stored for this org is kept; otherwise it is released. The
				// close itself is never cancelled.
				DataSet ds = PubFunctionClient.Current.ExecSQL(sql);
				//如果已经被使用则不进行任何操作
				if(ds!=null&&ds.Tables.Count>0&&ds.Tables[0].Rows.Count>0)
				{
					return;
				}
				BillCode("Del");
			}
		}

	}
}
