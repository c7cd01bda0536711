/*
 * Runs a list-and-card screen for agreement records: the top grid lists ZJXYB rows and the bottom
 * card shows the selected row, with the labels 协议编号, 协议账户 and 金额. DictLoad runs first and reads
 * the login values. GetData then fills pds, either by primary key when lcflag is "1" or from the
 * comma-separated Where string. CardBind links the text boxes to the selected row. Add and Load
 * generate a bill code, and DataValidate followed by DataSave send a one-row copy of the record to
 * ZJDepositSave. ifSaveFlag ("A" adding, "U" editing, "S" saved) is shared by every handler and
 * decides whether deleting, submitting or releasing the bill code on close is allowed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.GS.Public.Focus;
using Zalsatix.GS.Public.Focus.GuiControl;
namespace Zalsatix.Deposit.Control
{
	public class ZJYHXYSQBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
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
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx lv;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx EditButton;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx buttonEx1;
		private System.Windows.Forms.Label label3;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBank;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string psCurZJJGBH;//当前的资金机构编号

		private string psRespID;//当前登录用户的职责编码

		private string psCompany;//当前登录的所属的公司编码

		private string mIsSeriesBillCode; //标识该单据的编码是否是成系列的
		public string mClassSetCode = "ZJXYGLD";  //对应在spbillcode表中的董单据编码的代码
		/// <summary>
		/// Currency code of the account chosen in the account help. It is set in
		/// txtCCZH_AfterNeedHelp and used by DataSave only when the row's ZJXYB_BZBH is empty.
		/// </summary>
		private string cczhBZBH="";

		private string vsNewADDBH="";//保存最近做的单据的编号
		/// <summary>
		/// Bill code produced by GenerateCode in btn_Add_Click or ZJNBTZBill_Load.
		/// </summary>
		private string mDJBH="" ;
		/// <summary>
		/// Unit code taken from part 1 of Where. It filters the account help and is written to
		/// ZJXYB_DWBH on save.
		/// </summary>
		private string mDWBH="";
		/// <summary>
		/// Unit name taken from part 3 of Where. It is shown in txtDW for new records.
		/// </summary>
		private string mDWMC="";
		/// <summary>
		/// Login user name, used as the applicant of new records.
		/// </summary>
		private string vsCZR="";
		/// <summary>
		/// Current date from the server client, used as the application date of new records.
		/// </summary>
		private string vsXTRQ="";
		/// <summary>
		/// Agreement type taken from part 4 of Where. It is written to ZJXYB_LXBH on save.
		/// </summary>
		private string vsXYLX="";
		/// <summary>
		/// Edit state: "A" adding, "U" editing, "S" saved or browsing. RowSelectChanged and a
		/// successful save reset it to "S".
		/// </summary>
		private string ifSaveFlag = "S";
		//给编码加固定以及定义该单据使用的编码设置将单据编码获取
		private string mFirstPrefix = "" ;
		//第二个编码的始部分
		private string mSecondPrefix = "" ;
		/// <summary>
		/// When this is "1", GetData loads one record by primaryKeyValue and DictLoad disables
		/// every editing button.
		/// </summary>
		private string lcflag="0";
		private string primaryKeyValue = string.Empty;

		/// <summary>
		/// Dataset returned by the server query in GetData. ZJNBTZBill_Load reads it to decide
		/// whether to start a new record.
		/// </summary>
		private System.Data.DataSet pds;
		private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
		private string @where;//保存从父类传来的数据
		public ZJYHXYSQBill()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Opens the screen for a single record: flag "1" with nm as its key gives a read-only
		/// view.
		/// </summary>
		public ZJYHXYSQBill(string flag,string nm)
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJYHXYSQBill));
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
            this.EditButton = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.buttonEx1 = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBank = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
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
            this.panelEx1.Controls.Add(this.txtBank);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtJeUpper);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.txtBZ);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Location = new System.Drawing.Point(24, 208);
            this.panelEx1.Size = new System.Drawing.Size(664, 192);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(65, 6);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            // 
            // grid1
            // 
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(664, 184);
            this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(380, 8);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(372, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(526, 8);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(228, 8);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(156, 8);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 24);
            this.panelEx2.Size = new System.Drawing.Size(664, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(706, 464);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.EditButton);
            this.pnlButton.Controls.Add(this.buttonEx1);
            this.pnlButton.Location = new System.Drawing.Point(0, 416);
            this.pnlButton.Size = new System.Drawing.Size(706, 48);
            this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
            this.pnlButton.Controls.SetChildIndex(this.EditButton, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Size = new System.Drawing.Size(730, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 730;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(730, 511);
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
            this.txtSQRQ.Location = new System.Drawing.Point(424, 136);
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
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtSQR.Location = new System.Drawing.Point(112, 136);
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
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(344, 144);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 14);
            this.label26.TabIndex = 220;
            this.label26.Text = "申请日期：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label777
            // 
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(31, 143);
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtZY.Location = new System.Drawing.Point(112, 108);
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
            this.txtZY.Size = new System.Drawing.Size(532, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 208;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(31, 115);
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
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtJeUpper.Location = new System.Drawing.Point(424, 80);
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
            this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJeUpper.UseValue = false;
            this.txtJeUpper.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(344, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtJE.Location = new System.Drawing.Point(112, 80);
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
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtJE.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtJE_LostFocusBefore);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(31, 83);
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
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtBZ.Location = new System.Drawing.Point(424, 52);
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
            this.txtBZ.Size = new System.Drawing.Size(52, 21);
            this.txtBZ.StandardParameterCodeValue = "";
            this.txtBZ.StandardParameterNameValue = "";
            this.txtBZ.StandardParameterOidValue = "";
            this.txtBZ.StandardParameterTextValue = "";
            this.txtBZ.TabIndex = 206;
            this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(351, 54);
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Reference;
            this.txtCCZH.Location = new System.Drawing.Point(112, 52);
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
            this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHbh=\'@@\'\r\n";
            this.txtCCZH.Size = new System.Drawing.Size(220, 21);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 202;
            this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            this.txtCCZH.AfterNeedHelp += new System.EventHandler(this.txtCCZH_AfterNeedHelp);
            this.txtCCZH.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtCCZH_BeforeNeedHelp);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(24, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 14);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtDW.Location = new System.Drawing.Point(424, 24);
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
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(351, 27);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtXYBH.Location = new System.Drawing.Point(112, 24);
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
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 209;
            this.label1.Text = "协议编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridExTableStyle1
            // 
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
            // EditButton
            // 
            this.EditButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.EditButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditButton.DisplayBox = true;
            this.EditButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.EditButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.EditButton.Location = new System.Drawing.Point(300, 8);
            this.EditButton.Name = "btnXG";
            this.EditButton.Size = new System.Drawing.Size(58, 20);
            this.EditButton.SizeToLabel = true;
            this.EditButton.TabIndex = 45;
            this.EditButton.Tag = "save";
            this.EditButton.Text = "修改(&M)";
            this.EditButton.Click += new System.EventHandler(this.btnXG_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx1.DisplayBox = true;
            this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
            this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
            this.buttonEx1.Location = new System.Drawing.Point(444, 8);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(74, 20);
            this.buttonEx1.SizeToLabel = true;
            this.buttonEx1.TabIndex = 44;
            this.buttonEx1.Tag = "save";
            this.buttonEx1.Text = "提交审批(&T)";
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(472, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 223;
            this.label3.Text = "所属银行：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBank
            // 
            this.txtBank.AcceptReturn = false;
            this.txtBank.AcceptTab = false;
            this.txtBank.BackColor = System.Drawing.Color.White;
            this.txtBank.CodeField = "";
            this.txtBank.CodeValue = "";
            this.txtBank.ConvertNeed = false;
            this.txtBank.EnterKeySupport = true;
            this.txtBank.HelpImage = null;
            this.txtBank.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.String;
            this.txtBank.Location = new System.Drawing.Point(540, 52);
            this.txtBank.MaskFormat = "";
            this.txtBank.MaxLength = 1024;
            this.txtBank.Multiline = false;
            this.txtBank.Name = "txtBank";
            this.txtBank.NameField = "";
            this.txtBank.NameValue = "";
            this.txtBank.NeedValid = true;
            this.txtBank.OidField = "";
            this.txtBank.OidValue = "";
            this.txtBank.PasswordChar = '\0';
            this.txtBank.PromptChar = "";
            this.txtBank.ReadOnly = true;
            this.txtBank.Size = new System.Drawing.Size(104, 21);
            this.txtBank.StandardParameterCodeValue = "";
            this.txtBank.StandardParameterNameValue = "";
            this.txtBank.StandardParameterOidValue = "";
            this.txtBank.StandardParameterTextValue = "";
            this.txtBank.TabIndex = 224;
            this.txtBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBank.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtBank.UseValue = false;
            this.txtBank.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // ZJYHXYSQBill
            // 
            this.AutoAddWhileNoRecords = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(730, 511);
            this.Name = "ZJYHXYSQBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Movie;
            this.State = "B";
            this.Text = "银行协定协议申请界面";
            this.DataDelete += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataDelete);
            this.DataSave += new Zalsatix.GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBTZBill_DataSave);
            this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBTZBill_GetData);
            this.Load += new System.EventHandler(this.ZJNBTZBill_Load);
            this.RowSelectChanged += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_RowSelectChanged);
            this.DataValidate += new Zalsatix.GS.Public.Biz.Control.GridCancelEventHandler(this.ZJNBTZBill_DataValidate);
            this.DictLoad += new Zalsatix.GS.Public.Biz.Control.GridLoadEventHandler(this.ZJNBTZBill_DictLoad);
            this.DataAdd += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataAdd);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJYHXYSQBill_Closing);
            this.CardBind += new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBTZBill_CardBind);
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
		/// 从Query或者Select传过来的值
		/// </summary>
		public string Where
		{
			get{return @where;}
			set{@where=value;}
		}
		public string LcFlag
		{
			get{return lcflag;}
			set{lcflag=value;}

		}public string PrimaryKeyValue
		 {
			 get{return primaryKeyValue;}
			 set{primaryKeyValue=value;}
		 }

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. A null value becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// The try/catch covers only the creation of the dictionary client. The login values and
		/// the series flag are read even if that creation fails.
		/// </summary>
		private void ZJNBTZBill_DictLoad(object sender, System.EventArgs e)
		{
			try
			{
				if(!DesignMode)
				{
					dict_Client=new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(ProcessID);
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}

			psCompany = PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psRespID = PubFunctionClient.Current.GetLoginValue("","Respid");
			vsCZR = PubFunctionClient.Current.GetLoginValue("","UserName");
			vsXTRQ = PubFunctionClient.Current.GetCurrentDate();
			mIsSeriesBillCode=PubFunctionClient.Current.BillCodeIsInSeries(this.mClassSetCode);
			// In key-lookup mode every button that could change or submit data is disabled.
			if(lcflag=="1")
			{
				btn_Add.Enabled=false;
				btn_Del.Enabled=false;
				EditButton.Enabled=false;
				btn_Save.Enabled=false;
				buttonEx1.Enabled=false;

			}
		}

		private void ZJNBTZBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{

			string resultValue="";
			string vsMessageBoxInfo="";



			if(lcflag=="1")
			{
				// Loads by primary key alone, so every other filter argument is left empty.
				resultValue = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1",primaryKeyValue,"","","","","","",ref pds, ref vsMessageBoxInfo);
			}
			else
			{
		

				// Where is split on commas and needs at least five parts: agency code, unit code,
				// the agreement type passed to the query, the unit name shown on the card, and the
				// agreement type again. With fewer than five parts this throws.
				string[] vsArray = where.Split(',');
				string vsZJJGBH = vsArray[0];this.psCurZJJGBH=vsZJJGBH;
				string vsDWBH = vsArray[1];this.mDWBH =vsDWBH;
				string vsXYLXBH = vsArray[2];
				mDWMC=vsArray[3];
				this.vsXYLX=vsArray[4];

				// Loads by agency, unit and agreement type, restricted to status values '01' and
				// '05'. These are the same statuses that buttonEx1_Click accepts for submission.
				resultValue = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1","",vsZJJGBH,vsDWBH,vsXYLXBH ,"'01','05'","","",ref pds, ref vsMessageBoxInfo);
			}

			// "1" means success and "-1" means failure; any other result leaves the grid unchanged
			// and shows no message.
			if(resultValue == "1")
			{
				e.newDataSet = pds;
				// Derives the display column FormatedJE from ZJXYB_JE. The grid's amount column
				// and txtJE both bind to FormatedJE.
				Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
				Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds,"ZJXYB_SQRQ");
				// Marks the formatting edits as accepted so they are not treated as pending row
				// changes.
				this.pds.AcceptChanges();
			}
			else if(resultValue == "-1")
			{
				MessageBox.Show("获取存款协议列表出错！"+vsMessageBoxInfo);
			}
		}

		private void ZJNBTZBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{

			txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
			txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
			txtCCZH.BindData("Text", e.Table, "XYZHMC");
			txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");
			txtJE.BindData("Text", e.Table, "FormatedJE");
			txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
			txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
			txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
			txtBank.BindData("Text", e.Table, "FULLNAME");
			#region 设置开户银行
			// With no rows there is nothing to look up, so the bank box is cleared.
			if(e.Table.Rows.Count<=0)
			{
				this.txtBank.Text="";
			}
			else
			{
				// The account key comes from ds at the current position, not from e.Table. The
				// bank's full name is then read through the zjzh, banks and lswbzd joins.
				string cczh=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzh"].ToString();
				string strSql="select zjzh_bzbh,FULLNAME,lswbzd_bzmc from zjzh "+
					" left join banks on zjzh_bankID = BankID"+
					" left join lswbzd on  zjzh_bzbh =lswbzd_bzbh"+
					" where zjzh_zhnm='"+EscapeSql(cczh)+"'";
				if(Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows.Count>0)
				{
					this.txtBank.Text=Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows[0]["FULLNAME"].ToString();
				}
				#endregion 
			}
			// Refreshes the amount-in-words box from the amount that was just bound.
			JeToUpper();
		}

		private void ZJNBTZBill_DataAdd(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			this.ifSaveFlag = "A";

		}

		/// <summary>
		/// Starts a new record. Both code prefixes are seeded with the agency code and the company
		/// code, and GetprefixObject may rewrite them before the code is generated.
		/// </summary>
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			ifSaveFlag = "A";
			canFocus();
			this.mFirstPrefix = this.psCurZJJGBH;
			this.mSecondPrefix = this.psCompany;
			if(Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(this.mClassSetCode, ref mFirstPrefix ,ref this.mSecondPrefix) == "-1")
			{
				MyMessageBox.Show("加载编码规则出错");
				return;
			}	
			mDJBH =PubFunctionClient.Current.GenerateCode(this.mClassSetCode, this.mFirstPrefix , this.mSecondPrefix);
			this.txtXYBH.Text=mDJBH;
			// Keeps the new code so BillCode can confirm it after a save or release it after a
			// cancel.
			vsNewADDBH=mDJBH;
			this.txtDW.Text=mDWMC;
			this.txtSQR.Text=vsCZR;
			this.txtSQRQ.Text=vsXTRQ;
		}

		/// <summary>
		/// Converts the amount to words. It strips commas, rounds to two decimals and passes the
		/// value in hundredths; for example "1,234.5" gives 1234.5, then "1234.5", then "123450"
		/// for NumToUpper. Empty text, "0" and "0.00" show 零元整 without converting.
		/// </summary>
		private void JeToUpper()
		{

			if(this.txtJE.Text.ToString().Trim()==null||this.txtJE.Text.ToString().Trim()=="0"||this.txtJE.Text.ToString().Trim()=="0.00"||this.txtJE.Text.ToString().Trim()=="")
				this.txtJeUpper.Text="零元整";

			else
			{

				double je=Convert.ToDouble(this.txtJE.Text.ToString().Replace(",",""));
				string tje=je.ToString("0.##");
				string xs = Convert.ToString(Convert.ToDouble(tje)*100);
				this.txtJeUpper.Text=Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.NumToUpper(xs);
			}
		}
		/// <summary>
		/// Unlocks the three fields a user may edit: account, amount and remarks.
		/// </summary>
		private void canFocus()
		{
			this.txtCCZH.ReadOnly=false;
			this.txtJE.ReadOnly=false;
			this.txtZY.ReadOnly=false;
		}
		/// <summary>
		/// Locks the editable fields again and also locks the unit and number boxes.
		/// </summary>
		private void cannotFocus()
		{ 
			this.txtDW.ReadOnly=true;
			this.txtXYBH.ReadOnly=true;
			this.txtCCZH.ReadOnly=true;
			this.txtJE.ReadOnly=true;
			this.txtZY.ReadOnly=true;
		}

		/// <summary>
		/// Builds the WhereInfo filter for the account help. Accounts must match the current unit
		/// and agency and have ZJZH_NWBZ '1' and zjzh_state '3'.
		/// </summary>
		private void txtCCZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{
			string vsWhereInfo = "";
			string vsConditionInfo="";
			string vsConditionInfoValue ="";

			vsWhereInfo = " ZJZH_NWBZ='1' and zjzh_state='3' AND ZJZH_DWBH='" + EscapeSql(this.mDWBH) + "' AND ZJZH_JGBH='" + EscapeSql(this.psCurZJJGBH) + "'";
			// The zjywzh rows for business '013' and account type '2' narrow the list further.
			// ZJYWZH_KZLX of the first row picks the column: "1" filters by ZJZH_LXBH and "2" by
			// ZJZH_XZBH.
			string sql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='2'";
			System.Data.DataSet ds = PubFunctionClient.Current.ExecSQL(sql);
			string flag="";
			string strYWBH = "'*'";
			if(ds.Tables[0].Rows.Count>0)
				flag = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
			if(ds.Tables[0].Rows.Count==1)
			{
				strYWBH=ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
				if(flag == "1") //开支类型为类型
				{
					vsWhereInfo=vsWhereInfo +" and ZJZH_LXBH='"+EscapeSql(strYWBH)+"'";
				}
				else if(flag == "2") //开支类型为性质
				{
					vsWhereInfo=vsWhereInfo +" and ZJZH_XZBH='"+EscapeSql(strYWBH)+"'";
				}
			}
			else if(ds.Tables[0].Rows.Count>1)
			{

				// Several rows build an IN list that starts from '*'; for example rows A and B
				// give '*','A','B'.
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					string drYWBH=dr["ZJYWZH_BH"].ToString().Trim();
					strYWBH =strYWBH+",'"+ EscapeSql(drYWBH)+"'";
			
				}
				if(flag == "1") //开支类型为类型
				{
					vsWhereInfo=vsWhereInfo +" and ZJZH_LXBH in ("+strYWBH+")";
				}
				else if(flag == "2") //开支类型为性质
				{
					vsWhereInfo=vsWhereInfo +" and ZJZH_XZBH in ("+strYWBH+")";
				}
			}
			
			// Fetches a condition template whose {0} is filled with ZJZH_ZHZ and appended to the
			// filter. If the fetch fails, the help is cancelled and the message is shown.
			if(Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL","ZJ901",ref vsConditionInfo,ref vsConditionInfoValue)=="-1")
			{
				System.Windows.Forms.MessageBox.Show(vsConditionInfoValue);
				e.Cancel = true;
				return;
			}
			vsConditionInfo=string.Format(vsConditionInfo,"ZJZH_ZHZ");
			vsWhereInfo=vsWhereInfo +" AND "+vsConditionInfo;
			this.txtCCZH.WhereInfo=vsWhereInfo;

		}

		/// <summary>
		/// After an account is chosen, its currency and bank are looked up by the internal key in
		/// the current row. Currency name, bank name and currency code are written back to that row
		/// so the grid and DataSave see them.
		/// </summary>
		private void txtCCZH_AfterNeedHelp(object sender, System.EventArgs e)
		{
			string cczh=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzh"].ToString();
			string strSql="select zjzh_bzbh,FULLNAME,lswbzd_bzmc from zjzh "+
				" left join banks on zjzh_bankID = BankID"+
				" left join lswbzd on  zjzh_bzbh =lswbzd_bzbh"+
				" where zjzh_zhnm='"+EscapeSql(cczh)+"'";
			if(Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows.Count>0)
			{
				cczhBZBH=Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows[0]["zjzh_bzbh"].ToString();
				this.txtBZ.Text=Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows[0]["lswbzd_bzmc"].ToString();
				#region 设置开户银行
				txtBank.ReadOnly=false;
				this.txtBank.Text=Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strSql).Tables[0].Rows[0]["FULLNAME"].ToString();
				txtBank.ReadOnly=true;
				#endregion 
				ds.Tables[0].Rows[dataMgr.Position]["lswbzd_bzmc"] = txtBZ.Text;
				ds.Tables[0].Rows[dataMgr.Position]["FULLNAME"] = txtBank.Text;
				ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZBH"] = cczhBZBH;
			}
		}

		/// <summary>
		/// Switching rows re-locks the card and returns to saved state, so any pending add or edit
		/// mode is dropped.
		/// </summary>
		private void ZJNBTZBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			JeToUpper();
			cannotFocus();
			this.ifSaveFlag="S";
		}

		private void txtJE_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
		{
			// If the amount is invalid, focus goes back to txtJE and the text is left unformatted.
			if (!checkJe())
			{
				MessageBox.Show("金额输入不合法,请重新输入！");
				txtJE.Focus();
				return;
			}	
			JeToUpper();
			// Reformats the amount to two decimals after removing thousands separators.
			this.txtJE.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(this.txtJE.Text.ToString().Replace(",",""),"2");

		}

		/// <summary>
		/// Checks that the amount parses as a number after commas are removed. Empty text counts as
		/// "0" and passes.
		/// </summary>
		private bool checkJe()
		{
			string vsJE = txtJE.Text;
			if (vsJE == string.Empty )
			{
				vsJE = "0";
			}	
			vsJE = vsJE.Replace(",","");
			try
			{			
				System.Convert.ToDouble(vsJE);
			}
			catch 
			{
				return false;
			}
			return true;
		}

		private void ZJNBTZBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
		{
			// The empty-field checks run first; NullCheck has already shown a message and set
			// focus.
			if(!NullCheck())
			{
				e.Cancel=true;
				return;
			}
			// Any amount whose value is zero, such as "0" or "0.00", is rejected here.
			if(checkJe() && System.Convert.ToDouble(this.txtJE.Text.Replace(",",""))==0)
			{
				MessageBox.Show("请输入金额！");
				txtJE.Focus();
				e.Cancel=true;
				return;
			}
		}

		private void ZJNBTZBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
		{
			// Returns without saving when no row is selected.
			if(dataMgr.Position==-1)
				return;
			// Fills fields the card does not show: agency, unit, type, and fixed values for TZLX,
			// SFZC and status "01".
			e.Row["ZJXYB_JGBH"] = this.psCurZJJGBH;
			if(e.Row["ZJXYB_BZBH"].ToString().Length ==0)
			{
				e.Row["ZJXYB_BZBH"]=this.cczhBZBH;
			}
			e.Row["ZJXYB_DWBH"]=this.mDWBH;
			e.Row["ZJXYB_LXBH"]=this.vsXYLX;
			e.Row["ZJXYB_TZLX"]="";
			e.Row["ZJXYB_SFZC"]="0";
			e.Row["ZJXYB_XYZT"]="01";
			string vsOprt = "";
			// The second test overrides the first. A row with a non-empty ZJXYB_NM is saved as "2"
			// even in add mode. A row with an empty key is saved as "1" unless ifSaveFlag is "U".
			if(this.ifSaveFlag=="A" || e.Row["ZJXYB_NM"].ToString() == string.Empty)
			{
				vsOprt = "1";
			}
			if(this.ifSaveFlag=="U" || e.Row["ZJXYB_NM"].ToString() != string.Empty)
			{
				vsOprt = "2";
			}

			// Removes the dots from the date before sending it, so 2006.06.12 becomes 20060612.
			e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".","");

			// Builds a one-row dataset with ds's schema and copies e.Row into it by column index.
			// e.Row therefore needs at least as many columns as ds.Tables[0].
			System.Data.DataSet vpds = this.ds.Copy();
			vpds.Clear();
			System.Data.DataRow drInsert = vpds.Tables[0].NewRow();
			for (int vii=0;vii<vpds.Tables[0].Columns.Count;vii++)
			{
				drInsert[vii] = e.Row[vii];
			}
			vpds.Tables[0].Rows.Add(drInsert);

			string vtResult = string.Empty;
			// Copies the edited display amount back into ZJXYB_JE so the typed value is the one
			// saved.
			Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(vpds,"FormatedJE","ZJXYB_JE");
			vtResult = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(vpds,vsOprt);
			// An empty result means success; any text is the error, and local changes are rolled
			// back.
			if(vtResult.Length != 0)
			{
				MessageBox.Show("保存失败！"+vtResult);
				ds.RejectChanges();
			}
			else
			{
				MessageBox.Show("保存成功！");
				// BillCode runs before ifSaveFlag is reset, so in add mode it still confirms
				// vsNewADDBH.
				BillCode("Save");
				ifSaveFlag ="S";
				cannotFocus();
				e.Row["FormatedJE"] = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtJE.Text,"2");
				// Restores the dotted date for display. txtSQRQ must hold at least eight
				// characters in yyyyMMdd order, or Substring throws.
				e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0,4)+"."+this.txtSQRQ.Text.Substring(4,2)+"."+this.txtSQRQ.Text.Substring(6,2);
				LoadData();
			}
		}

		/// <summary>
		/// Editing is allowed only for a record that already has a key.
		/// </summary>
		private void btnXG_Click(object sender, System.EventArgs e)
		{
			if(dataMgr.Position==-1)
				return;	
			if(this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Length == 0)
				return;
			ifSaveFlag="U";
			canFocus();
		}

		private void ZJNBTZBill_DataDelete(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
			string vsMessageBoxInfo = "";
			// Deletes only in saved state and only rows that have a key; otherwise it returns
			// without calling the server.
			if (ifSaveFlag != "S" || e.Row["zjxyb_nm"].ToString().Length == 0)
				return;
			string vsResult = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBDEL(e.Row["zjxyb_nm"].ToString(),ref vsMessageBoxInfo);
			if(vsResult == "-1")
			{
				System.Windows.Forms.MessageBox.Show("删除失败！"+vsMessageBoxInfo);
				return;
			}
			else
			{
				MessageBox.Show("删除成功！");
				// Releases the deleted record's bill code.
				BillCode("Del");
			}
		}

		/// <summary>
		/// Returns the screen to browse state and, if a new record was being added, releases its
		/// unused code.
		/// </summary>
		private void btn_Del_Click(object sender, System.EventArgs e)
		{
			base.State="B";
			if (ifSaveFlag == "A")
			{
				this.BillCode("Del");
			}
		}

		/// <summary>
		/// Returns false for an empty box, shows "&lt;name&gt;不能为空!" and moves focus to that box.
		/// </summary>
		private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb,string tbName)
		{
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
			// Short-circuits at the first empty field. The order is account, amount, applicant,
			// date.
			if(IsNullMessage(this.txtCCZH,"协议账户")
				&&IsNullMessage(this.txtJE,"金额")
				&&IsNullMessage(this.txtSQR,"申请人")
				&&IsNullMessage(this.txtSQRQ,"申请日期"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets the account help's owner to this screen. When pds has no rows, or its first row has
		/// no key, it starts a new record: it generates a code and writes the defaults into row 0
		/// of ds.
		/// </summary>
		private void ZJNBTZBill_Load(object sender, System.EventArgs e)
		{
			this.txtCCZH.BelongInClassInstance = this;
			if(pds.Tables[0].Rows.Count==0 || pds.Tables[0].Rows[0]["zjxyb_nm"].ToString() == string.Empty)
			{
				canFocus();
				this.mFirstPrefix = this.psCurZJJGBH;
				this.mSecondPrefix = this.psCompany;
				if(Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(this.mClassSetCode, ref mFirstPrefix ,ref this.mSecondPrefix) == "-1")
				{
					MyMessageBox.Show("加载编码规则出错");
					return;
				}	
				mDJBH =PubFunctionClient.Current.GenerateCode(this.mClassSetCode, this.mFirstPrefix , this.mSecondPrefix);
				this.txtXYBH.Text=mDJBH;
				vsNewADDBH=mDJBH;
				this.txtDW.Text=mDWMC;
				this.ds.Tables[0].Rows[0]["zjxyb_tzlx"]="1";
				this.ds.Tables[0].Rows[0]["zjxyb_xybh"] = mDJBH;
				this.ds.Tables[0].Rows[0]["zjxyb_sqr"] = vsCZR;
				this.ds.Tables[0].Rows[0]["zjxyb_sqrq"] = vsXTRQ;
				this.ds.Tables[0].Rows[0]["lsbzdw_dwmc"] = mDWMC;
				base.State = "A";
				ifSaveFlag = "A";
			}
		}

		/// <summary>
		/// Submits the current record for approval.
		/// </summary>
		private void buttonEx1_Click(object sender, System.EventArgs e)
		{
			string vtSQL = String.Empty;
			string strApp="";
			if(this.dataMgr.Position==-1)
				return;
			// Refuses unsaved edits; the record must be saved before it can be submitted.
			if(this.ifSaveFlag != "S")
			{
				MessageBox.Show("数据已经改变，请首先保存！");
				return;
			}	
			// Only statuses "01" and "05" may be submitted.
			if(ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim()!="01" && ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim()!="05" )
			{
				MessageBox.Show("此实体已经进入审批流不能提交审批！");
				return;
			}
			string strStatus=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim();


			string xybh=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYBH"].ToString().Trim();
			string mark=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString().Trim();
			string s_je=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JE"].ToString().Trim();
			if(s_je.Trim().Length>0)
			{
				double je=Convert.ToDouble(s_je);
				// Formats the amount with thousands separators for the approval summary; for
				// example 1234.5 becomes 1,234.50.
				s_je=je.ToString("###,###,###,###,##0.00");
			}

			string cczh=ds.Tables[0].Rows[dataMgr.Position]["XYZHMC"].ToString().Trim();
			string appparam = "协议编号：" + xybh +"  备注：" + mark + "  金额：" + s_je  + "  协议账户：" + cczh; 
			string nm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
			string m_AssemblyName = "Zalsatix.ZJGL.ZJ.XY.WS.dll"; //业务类所在的程序集名称
			string m_ClassName = "Zalsatix.ZJGL_ZJ.XY.Common.ZJDepositMgr";  //业务类所在命名空间和类名
			// Starts the workflow for bill type ZJXYGLD. strApp receives the value that is stored
			// in ZJXYB_BZ01.
			bool blnStart = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJWorkFlowClient.StartWorkFlow(this.psCompany,"ZJXYGLD",nm,appparam,m_AssemblyName,m_ClassName,"",ref strApp);
				if(blnStart && strApp!=null && strApp!=string.Empty )
				{
					// Sets status '02' only if the row still has the status read above, so a row
					// whose status has changed is not overwritten.
					vtSQL="update ZJXYB SET ZJXYB_XYZT='02',ZJXYB_BZ01='"+EscapeSql(strApp)+"' WHERE ZJXYB_NM='"+EscapeSql(nm)+"' " 
						+" and ZJXYB_XYZT in('01','05') and ZJXYB_XYZT='"+EscapeSql(strStatus)+"'";

			
					try
					{
						Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecuteUpdateSql(vtSQL);
					}
					catch (Exception esql)
					{
						ExceptionWnd.ShowException(esql);
					}
					MessageBox.Show("提交审批流成功！");
					LoadData();
				}
		}


		/// <summary>
		/// Confirms ("Save") or releases ("Del") a bill code with the same class and prefixes that
		/// generated it. In add mode it uses vsNewADDBH, otherwise the number box. An empty code or
		/// any other flag does nothing.
		/// </summary>
		private void BillCode(string psFlag)
		{
			try
			{
				string vsBillCode = this.txtXYBH.Text.Trim() ;
				if(this.ifSaveFlag=="A"){
					vsBillCode =this.vsNewADDBH;
				}
				if(vsBillCode.Length>0)
				{
					if(psFlag== "Del")
					{
						PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(this.mClassSetCode , this.mFirstPrefix , this.mSecondPrefix , vsBillCode , "delete");
					}
					else if(psFlag== "Save")
					{
						PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(this.mClassSetCode , this.mFirstPrefix , this.mSecondPrefix , vsBillCode , "save");
					}
				}
			}
			catch(Exception se)
			{
				throw se;
			}
		}

		private void ZJYHXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// On close in add mode, the code is released only if no ZJXYB row with this agency and
			// number exists, so a saved record keeps its code.
			if(this.ifSaveFlag =="A")
			{
				string vsSelectString = "select 1 from zjxyb where zjxyb_jgbh='"+EscapeSql(this.psCurZJJGBH)+"' and zjxyb_xybh='"+EscapeSql(this.vsNewADDBH)+"'";
				System.Data.DataSet vpdsName = PubFunctionClient.Current.ExecSQL(vsSelectString);
				if(vpdsName!=null && vpdsName.Tables.Count>0 && vpdsName.Tables[0].Rows.Count>0)
				{
					return;
				}
				else
				{
					this.BillCode("Del");
					
				}
				
			}



		}
	}
}
