/*
 * Runs a card screen for transfer-agreement applications, with the grid on top listing agreements
 * and the card below bound to the selected row. The host passes either a comma-separated Where
 * string (structure, unit, names and agreement type) or, when lcflag is "1", the key of one
 * agreement to show view-only. ifSaveFlag tracks the card state: "S" for saved, "A" for adding and
 * "U" for editing. That flag gates delete, approval submission and bill-number release, while
 * canFocus and cannotFocus unlock and lock the editable fields to match. New agreement numbers
 * come from GenerateCode; BillCode("Save") confirms them after a successful save, and
 * BillCode("Del") releases them when an add is dropped or deleted, or the form closes unsaved.
 * Saving sends the card row to ZJDepositSave as a one-row copy of ds, and the approval button
 * starts a workflow and moves the agreement to status '02'.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Remoting;

using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.Control;

namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// 账户划拨协议申请界面。
	/// </summary>
	public class ZJHBXYSQBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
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
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtCCZH;
		private System.Windows.Forms.Label label14;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private System.Windows.Forms.Label label2;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
		private System.Windows.Forms.Label label3;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXBJE;
		private System.Windows.Forms.Label label4;
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtSHXBZH;
		private System.Windows.Forms.Label label6;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBZ;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXBJeUpper;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx shxb;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx shje;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xbje;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnXG;
        /// <summary>
        /// Bill-code class used by the prefix, code-generation, series and flow-record calls. It is
        /// also passed as the workflow type in buttonEx1_Click.
        /// </summary>
        public string mClassSetCode = "ZJXYGLD";               //用到的编码类
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx buttonEx1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Set from the first item of Where in GetData. It is then used as the first prefix for new
        /// numbers, written into ZJXYB_JGBH on save, and used to filter both account helps and the
        /// Closing check.
        /// </summary>
        private string psCurZJJGBH;                        //主窗体传来的当前功能结构下的级

        /// <summary>
        /// Currency code of the chosen agreement account, set after the account help or on row
        /// change. Save writes it to ZJXYB_BZBH only when the row has none, and the sweep-account
        /// help only offers accounts in this currency.
        /// </summary>
        private string cczhBZBH = "";     //存出账户币种显示

        /// <summary>
        /// Delete and approval submission run only in "S". While the flag is "A", BillCode uses
        /// vsNewADDBH instead of the text box.
        /// </summary>
        private string ifSaveFlag = "S";//数据保存状态
        private string psRespID;								// 从Gs_Login传进的操作员号
        private string psCompany;                               //从gs_Login传进的单位属性
        private string mIsSeriesBillCode;    //判断此单据类型是否序时
        /// <summary>
        /// Both prefixes are filled by GetprefixObject before GenerateCode and reused later by
        /// BillCode, so the release or confirm call sends the same prefixes the number was made
        /// with.
        /// </summary>
        private string mFirstPrefix = "";                       //此单据需要的第一个前缀值
        private string mSecondPrefix = "";                      //此单据需要的第二个前缀值
        /// <summary>
        /// Filled by the server query in GetData and handed to the base as the grid data set. Load
        /// inspects its first row to decide whether to start a new bill.
        /// </summary>
        private System.Data.DataSet pds;
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;

        /// <summary>
        /// Comma-separated; GetData reads items 0 to 4, so a string with fewer than five items
        /// throws there.
        /// </summary>
        private string @where;						//上一界面传来的查询语句
        private string CCZHBefore = "";                        //账户frame显示存出账户帮助之前当前值
        private string mDJBH = "";                             //单据编号
        private string mDWBH = "";                             //单位编号
        private string mDWMC = "";                             //单位名称

        private string vsCZR = "";     //操作员用户名
        private string vsXTRQ = "";    //系统日期
        private string vsXYLX = "";    //协议类型 04-拨款协议 02-存款协议
        private string vsBZ = "";      //备注
        /// <summary>
        /// Internal id of the agreement account. The sweep-account help excludes it, so both sides
        /// of an agreement cannot be the same account.
        /// </summary>
        private string F_ZHNM = "";      //账号内码
        /// <summary>
        /// Number generated for the bill being added. It is kept apart from txtXYBH so BillCode and
        /// Closing can still find it after the card rebinds to another row.
        /// </summary>
        private string vsNewADDBH = "";	//新增时暂存单据编号
        //flag值为0是本地，flag值为1是流程引用
        private string lcflag = "0";//该参数表示是引用的本地页面还是流程引用页面，如果lcflag值为1表示是流程引用页面
        private string primaryKeyValue = string.Empty;//流程引用传过来的对象内码
		

		/// <summary>
		/// Local mode: lcflag stays "0", so GetData expects Where to be set before loading.
		/// </summary>
		public ZJHBXYSQBill()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}
        /// <summary>
        /// Workflow mode when flag is "1": GetData fetches only the agreement whose key is nm, and
        /// DictLoad disables every editing button.
        /// </summary>
        public ZJHBXYSQBill(string flag,string nm)
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
            lcflag = flag;
            primaryKeyValue = nm;
        }
        
        		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The base class is disposed in every case; only the designer container needs
			// releasing here.
			base.Dispose( disposing );
		}


        #region Form 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJHBXYSQBill));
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
            this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.cczh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.shxb = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.shje = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.xbje = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.sqrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.txtXBJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXBJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSHXBZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.btnXG = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
            this.panelEx1.Controls.Add(this.txtSHXBZH);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.txtXBJeUpper);
            this.panelEx1.Controls.Add(this.txtXBJE);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtJeUpper);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Location = new System.Drawing.Point(24, 208);
            this.panelEx1.Size = new System.Drawing.Size(672, 192);
           
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(69, 6);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            // 
            // grid1
            // 
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(672, 184);
            this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(384, 8);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(376, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(533, 8);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(232, 8);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(160, 8);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 24);
            this.panelEx2.Size = new System.Drawing.Size(672, 184);
            
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(714, 464);
            //
            // pnlButton
            //
            this.pnlButton.Controls.Add(this.btnXG);
            this.pnlButton.Controls.Add(this.buttonEx1);
            this.pnlButton.Controls.Add(this.txtBZ);
            this.pnlButton.Location = new System.Drawing.Point(0, 416);
            this.pnlButton.Size = new System.Drawing.Size(714, 48);
            this.pnlButton.Controls.SetChildIndex(this.txtBZ, 0);
            this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnXG, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Size = new System.Drawing.Size(738, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 738;
            
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(738, 511);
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
            this.txtSQRQ.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(0));
            this.txtSQRQ.Location = new System.Drawing.Point(432, 160);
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
            this.txtSQRQ.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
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
            this.txtSQR.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtSQR.Location = new System.Drawing.Point(96, 160);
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
            this.txtSQR.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(320, 168);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 14);
            this.label26.TabIndex = 220;
            this.label26.Text = "申请日期：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label777
            // 
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(23, 167);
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
            this.txtZY.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtZY.Location = new System.Drawing.Point(96, 130);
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
            this.txtZY.Size = new System.Drawing.Size(556, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 208;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(23, 135);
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
            this.txtJeUpper.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtJeUpper.Location = new System.Drawing.Point(432, 76);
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
            this.txtJeUpper.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtJeUpper.UseValue = false;
            this.txtJeUpper.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(350, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 216;
            this.label5.Text = "金额大写：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtJE.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtJE.Location = new System.Drawing.Point(96, 76);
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
            this.txtJE.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtJE.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtJE_LostFocusBefore);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(16, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 14);
            this.label18.TabIndex = 215;
            this.label18.Text = "上划限额：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtCCZH.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(1));
            this.txtCCZH.Location = new System.Drawing.Point(96, 50);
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
            this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE  zjzh_state=\'3\'  and  ZJZH_ZHbh=\'@@" +
                "\'\r\n";
            this.txtCCZH.Size = new System.Drawing.Size(220, 21);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 202;
            this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCCZH.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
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
            this.txtDW.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtDW.Location = new System.Drawing.Point(432, 24);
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
            this.txtDW.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(350, 27);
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
            this.txtXYBH.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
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
            this.txtXYBH.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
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
            this.shxb,
            this.shje,
            this.xbje,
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
            // shxb
            // 
            this.shxb.CodeField = null;
            this.shxb.ContextMenuEnabled = false;
            this.shxb.CustomFormat = "yyyy.MM.dd";
            this.shxb.EditText = "";
            this.shxb.FilterField = true;
            this.shxb.Format = "";
            this.shxb.FormatInfo = null;
            this.shxb.HeaderText = "上划下拨账户";
            this.shxb.HelpCode = "";
            this.shxb.HelpFiscalYear = "";
            this.shxb.HelpName = "";
            this.shxb.HelpQueryWhere = "";
            this.shxb.HelpWhere = "";
            this.shxb.IsNum = false;
            this.shxb.MappingName = "DFZHMC";
            this.shxb.MaxLength = 128;
            this.shxb.NeedHelp = false;
            this.shxb.NullText = "";
            this.shxb.ReadOnly = true;
            this.shxb.StandardParameter = "";
            this.shxb.Text = "上划下拨账户";
            this.shxb.Visible = true;
            this.shxb.Width = 75;
            // 
            // shje
            // 
            this.shje.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.shje.CodeField = null;
            this.shje.ContextMenuEnabled = false;
            this.shje.CustomFormat = "yyyy.MM.dd";
            this.shje.EditText = "";
            this.shje.FilterField = true;
            this.shje.Format = "###,###,##0.00";
            this.shje.FormatInfo = null;
            this.shje.HeaderText = "上划限额";
            this.shje.HelpCode = "";
            this.shje.HelpFiscalYear = "";
            this.shje.HelpName = "";
            this.shje.HelpQueryWhere = "";
            this.shje.HelpWhere = "";
            this.shje.IsNum = false;
            this.shje.MappingName = "ZJXYB_SHJE";
            this.shje.MaxLength = 128;
            this.shje.NeedHelp = false;
            this.shje.NullText = "";
            this.shje.ReadOnly = true;
            this.shje.StandardParameter = "";
            this.shje.Text = "上划限额";
            this.shje.Visible = true;
            this.shje.Width = 75;
            // 
            // xbje
            // 
            this.xbje.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.xbje.CodeField = null;
            this.xbje.ContextMenuEnabled = false;
            this.xbje.CustomFormat = "yyyy.MM.dd";
            this.xbje.EditText = "";
            this.xbje.FilterField = true;
            this.xbje.Format = "###,###,##0.00";
            this.xbje.FormatInfo = null;
            this.xbje.HeaderText = "下拨限额";
            this.xbje.HelpCode = "";
            this.xbje.HelpFiscalYear = "";
            this.xbje.HelpName = "";
            this.xbje.HelpQueryWhere = "";
            this.xbje.HelpWhere = "";
            this.xbje.IsNum = false;
            this.xbje.MappingName = "ZJXYB_XHJE";
            this.xbje.MaxLength = 128;
            this.xbje.NeedHelp = false;
            this.xbje.NullText = "";
            this.xbje.ReadOnly = true;
            this.xbje.StandardParameter = "";
            this.xbje.Text = "下拨限额";
            this.xbje.Visible = true;
            this.xbje.Width = 75;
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
            this.txtXBJeUpper.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtXBJeUpper.Location = new System.Drawing.Point(432, 102);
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
            this.txtXBJeUpper.Size = new System.Drawing.Size(220, 21);
            this.txtXBJeUpper.StandardParameterCodeValue = "";
            this.txtXBJeUpper.StandardParameterNameValue = "";
            this.txtXBJeUpper.StandardParameterOidValue = "";
            this.txtXBJeUpper.StandardParameterTextValue = "";
            this.txtXBJeUpper.TabIndex = 226;
            this.txtXBJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXBJeUpper.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtXBJeUpper.UseValue = false;
            this.txtXBJeUpper.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(350, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 225;
            this.label3.Text = "金额大写：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtXBJE.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtXBJE.Location = new System.Drawing.Point(96, 102);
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
            this.txtXBJE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtXBJE.Size = new System.Drawing.Size(220, 21);
            this.txtXBJE.StandardParameterCodeValue = "";
            this.txtXBJE.StandardParameterNameValue = "";
            this.txtXBJE.StandardParameterOidValue = "";
            this.txtXBJE.StandardParameterTextValue = "";
            this.txtXBJE.TabIndex = 223;
            this.txtXBJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXBJE.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtXBJE.UseValue = false;
            this.txtXBJE.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtXBJE.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtXBJE_LostFocusBefore);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 14);
            this.label4.TabIndex = 224;
            this.label4.Text = "下拨限额：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtSHXBZH.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(1));
            this.txtSHXBZH.Location = new System.Drawing.Point(432, 48);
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
            this.txtSHXBZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHbh=\'@@\'\r\n\r\n";
            this.txtSHXBZH.Size = new System.Drawing.Size(220, 21);
            this.txtSHXBZH.StandardParameterCodeValue = "";
            this.txtSHXBZH.StandardParameterNameValue = "";
            this.txtSHXBZH.StandardParameterOidValue = "";
            this.txtSHXBZH.StandardParameterTextValue = "";
            this.txtSHXBZH.TabIndex = 227;
            this.txtSHXBZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSHXBZH.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtSHXBZH.UseValue = false;
            this.txtSHXBZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtSHXBZH.WhereInfo = "";
            this.txtSHXBZH.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtSHXBZH_BeforeNeedHelp);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(320, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 14);
            this.label6.TabIndex = 228;
            this.label6.Text = "上划下拨账户：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtBZ.HelpType=((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
            this.txtBZ.Location = new System.Drawing.Point(24, 16);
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
            this.txtBZ.Size = new System.Drawing.Size(0, 21);
            this.txtBZ.StandardParameterCodeValue = "";
            this.txtBZ.StandardParameterNameValue = "";
            this.txtBZ.StandardParameterOidValue = "";
            this.txtBZ.StandardParameterTextValue = "";
            this.txtBZ.TabIndex = 207;
            this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBZ.Type=(Zalsatix.GS.Public.Focus.GuiControl.TextboxType.normalDic);
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtBZ.Visible = false;
            // 
            // btnXG
            // 
            this.btnXG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnXG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXG.DisplayBox = true;
            this.btnXG.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.btnXG.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.btnXG.Location = new System.Drawing.Point(304, 8);
            this.btnXG.Name = "btnXG";
            this.btnXG.Size = new System.Drawing.Size(58, 20);
            this.btnXG.SizeToLabel = true;
            this.btnXG.TabIndex = 209;
            this.btnXG.Tag = "save";
            this.btnXG.Text = "修改(&M)";
            this.btnXG.Click += new System.EventHandler(this.btnXG_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx1.DisplayBox = true;
            this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
            this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
            this.buttonEx1.Location = new System.Drawing.Point(448, 8);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(74, 20);
            this.buttonEx1.SizeToLabel = true;
            this.buttonEx1.TabIndex = 208;
            this.buttonEx1.Tag = "save";
            this.buttonEx1.Text = "提交审批(&T)";
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // ZJHBXYSQBill
            //
            this.AutoAddWhileNoRecords = true;
           
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(738, 511);
            this.Name = "ZJHBXYSQBill";
            this.OperationMode=((Zalsatix.GS.Public.Biz.Control.EnumOprtMode)(2));
            this.State = "B";
            this.Text = "账户划拨协议申请界面";
            this.DataDelete+=new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataDelete);
            this.DataSave+=new Zalsatix.GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBTZBill_DataSave);
            this.GetData+=new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBTZBill_GetData);
            this.Load += new System.EventHandler(this.ZJNBTZBill_Load);
            this.RowSelectChanged+=new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_RowSelectChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJHBXYSQBill_Closing);
            this.DataValidate+=new Zalsatix.GS.Public.Biz.Control.GridCancelEventHandler(this.ZJNBTZBill_DataValidate);
            this.CardBind+=new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBTZBill_CardBind);
            this.DataAdd+=new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBTZBill_DataAdd);
            this.DictLoad+=new Zalsatix.GS.Public.Biz.Control.GridLoadEventHandler(this.ZJNBTZBill_DictLoad);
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
        /// 外部参数：上一界面传来的查询参数
        /// </summary>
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
        /// <summary>
        /// "1" means the form was opened from a workflow. It must be set before DictLoad and
        /// GetData run, because both read it.
        /// </summary>
        public string LcFlag
        {
            set
            {
                lcflag = value;
            }
            get
            {
                return lcflag;
            }
        }
        /// <summary>
        /// Agreement key that GetData queries by when LcFlag is "1".
        /// </summary>
        public string PrimaryKeyValue
        {
            set
            {
                primaryKeyValue = value;
            }
            get
            {
                return primaryKeyValue;
            }
        }
        #region  页面打开时加载数据的方法
        /// <summary>
        /// 加载字典
        /// </summary> 
        private void ZJNBTZBill_DictLoad(object sender, System.EventArgs e)
        {
            //初始化字典客户端容器
            try
            {
                // The dictionary client is built only at run time. If it fails, a message is shown
                // and loading continues with the login values below.
                if (!DesignMode)
                {
                    dict_Client = new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");
            }

            // Company, user name and system date become the second prefix, applicant and
            // application date of new bills.
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");//操作员编号
            vsCZR = PubFunctionClient.Current.GetLoginValue("","UserName");     //操作员用户名
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();    //系统日期
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);

            // Workflow mode is view-only: add, delete, edit, save and submit are all disabled.
            if (lcflag == "1")
            {
                btn_Add.Enabled = false;
                btn_Del.Enabled = false;
                btnXG.Enabled = false;
                btn_Save.Enabled = false;
                buttonEx1.Enabled = false;
            }
        }
        /// <summary>
        /// 通知类型下拉列表数据绑定方法
        /// </summary>
        /// <param name="vColObj">下拉列表框对象</param>
        public void comboBoxTZLX_DataBind(System.Windows.Forms.ComboBox vColObj)
        {
            //建表
            System.Data.DataTable vtbSource = new System.Data.DataTable();
            // Builds a two-row Key/Value table ("1" shown as 1天, "2" shown as 7天) and binds it, so
            // SelectedValue yields the key while the list shows the text.
            vtbSource.Columns.Add("Key", Type.GetType("System.String"));
            vtbSource.Columns.Add("Value", Type.GetType("System.String"));
            //加值
            System.Data.DataRow vrowSelect = vtbSource.NewRow();
            vrowSelect["Key"] = "1";
            vrowSelect["Value"] = "1天";
            vtbSource.Rows.Add(vrowSelect);

            vrowSelect = vtbSource.NewRow();
            vrowSelect["Key"] = "2";
            vrowSelect["Value"] = "7天";
            vtbSource.Rows.Add(vrowSelect);
            //绑定
            vColObj.DataSource = vtbSource;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }
        /// <summary>
        /// 从服务器端获取数据集的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBTZBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
        {
            string rtnStr = "";
            string psErrMsg = "";
            // Workflow mode queries by primary key alone. Local mode queries by structure, unit
            // and name, limited to statuses '01' and '05'.
            if (lcflag == "1")
            {
                
                rtnStr = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", primaryKeyValue, "", "", "", "", "", "",
                ref pds, ref psErrMsg);
            }
            else
            {
                // Item order: 0 structure, 1 unit code, 2 unit name sent to the query, 3 unit name
                // shown on new bills, 4 agreement type saved into ZJXYB_LXBH.
                string[] zjinfo = @where.Split(',');
                string jgbh = zjinfo[0];
                psCurZJJGBH = jgbh;
                string dwbh = zjinfo[1];
                mDWBH = dwbh;
                string dwmc = zjinfo[2];
                mDWMC = zjinfo[3];
                vsXYLX = zjinfo[4];

                rtnStr = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", jgbh, dwbh, dwmc, "'01','05'", "", "",
                ref pds, ref psErrMsg);
            }
            // "1" means success and "-1" means an error with psErrMsg. Any other return leaves
            // e.newDataSet untouched and shows nothing.
            if (rtnStr == "1")
            {
                e.newDataSet = pds;
                // Grouped two-decimal copies of both limits go into Formated_SHJE and
                // Formated_XHJE, which the card binds to. The raw ZJXYB_SHJE and ZJXYB_XHJE stay
                // numeric for the approval summary.
                Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(
                    ref pds,
                    "ZJXYB_SHJE",
                    "Formated_SHJE");
                Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(
                    ref pds,
                    "ZJXYB_XHJE",
                    "Formated_XHJE");
                Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(
                    ref pds,
                    "ZJXYB_SQRQ");
                // Accepting changes makes the added formatted columns part of the original values,
                // so freshly loaded rows do not count as edited.
                pds.AcceptChanges();
                
            }
            else if (rtnStr == "-1")
            {
                System.Windows.Forms.MessageBox.Show("获取存款协议列表出错！" + psErrMsg);
            }
        }

        /// <summary>
        /// 数据Cardbind方法
        /// </summary>
        private void ZJNBTZBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
        {
            txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");                  //协议编号
            txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");                   //单位名称
            txtCCZH.BindData("Text",e.Table,"XYZHMC");                  //协议账户
            txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");                   //币种
            // The amount boxes bind to the formatted columns; DataSave copies these back into the
            // raw columns with CopyJE before sending.
            txtJE.BindData("Text", e.Table, "Formated_SHJE");                    //上划限额
            txtZY.BindData("Text", e.Table, "ZJXYB_BZ");                    //备注
            txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            txtSHXBZH.BindData("Text", e.Table, "DFZHMC");
            txtXBJE.BindData("Text", e.Table, "Formated_XHJE");
            
            

            // The capital-letter amounts are not bound, so they are rebuilt from the bound text
            // each time a row is shown.
            JeToUpper();
            XBJeToUpper();
            
        }

        private void ZJNBTZBill_DataAdd(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            // Marks the card as adding, so BillCode and Closing treat the number as one still to
            // be confirmed or released.
            ifSaveFlag = "A";

        }
        //新增
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            // Same steps as the new-bill branch of Load. The number is reserved here and stays
            // pending until BillCode confirms it on save or releases it on delete or close.
            ifSaveFlag = "A";
            canFocus();

            //设置单据的常量域值，并把单据状态置为A//
            mFirstPrefix = psCurZJJGBH;
            mSecondPrefix = psCompany;
            // GetprefixObject may rewrite both prefixes by reference before GenerateCode combines
            // them into the agreement number.
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix); //获取前缀
            mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);

            txtXYBH.Text = mDJBH;              //协议编号
            vsNewADDBH = mDJBH;

            txtDW.Text = mDWMC;                //单位名称	
            txtSQR.Text = vsCZR;
            txtSQRQ.Text = vsXTRQ;
        }
        //转大写
        private void JeToUpper()
        {
            // Example: "1,234.5" loses its comma, parses to 1234.5, is rounded by "#.##" to
            // "1234.5", then scaled to 123450, and "123450" goes to NumToUpper as a cent amount.
            // Blank text or anything under 0.01, including negatives, shows 零元整.
            string isum = txtJE.Text.Trim().Replace(",", "");
            if (isum == "" || Convert.ToDouble(isum) < 0.01)
            {
                txtJeUpper.Text = "零元整";
            }
            else
            {
                Double sum1 = Convert.ToDouble((txtJE.Text.ToString()).Replace(",", ""));
                // "#.##" keeps at most two decimals and drops trailing zeros, so 12.50 becomes
                // "12.5" before scaling.
                string sum2 = sum1.ToString("#.##");
                string sum3 = Convert.ToString(Convert.ToDouble(sum2) * 100);

                txtJeUpper.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.NumToUpper(sum3);
            }
        }

        private void XBJeToUpper()
        {
            // Same conversion as JeToUpper, applied to the sweep-down limit and its capital box.
            string isum = txtXBJE.Text.Trim().Replace(",", "");
            if (isum == "" || Convert.ToDouble(isum) < 0.01)
            {
                txtXBJeUpper.Text = "零元整";
            }
            else
            {
                Double sum1 = Convert.ToDouble((txtXBJE.Text.ToString()).Replace(",", ""));
                string sum2 = sum1.ToString("#.##");
                string sum3 = Convert.ToString(Convert.ToDouble(sum2) * 100);

                txtXBJeUpper.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.NumToUpper(sum3);
            }
        }

        /// <summary>
        /// 行状态控制
        /// </summary>
        private void canFocus()
        {
            // Unlocks only the fields the user fills in. Unit, number, applicant and date stay
            // read-only and are set by code.
            txtCCZH.ReadOnly = false;
            txtJE.ReadOnly = false;
            txtZY.ReadOnly = false;
            txtSHXBZH.ReadOnly = false;
            txtXBJE.ReadOnly = false;
        }


        private void cannotFocus()
        {

            // Locks the same fields as canFocus unlocks, plus unit and number. It runs after a row
            // change and after a save.
            txtDW.ReadOnly = true;
            txtXYBH.ReadOnly = true;
            txtCCZH.ReadOnly = true;
            txtSHXBZH.ReadOnly = true;
            txtXBJE.ReadOnly = true;
            txtJE.ReadOnly = true;
            txtZY.ReadOnly = true;
                                  
        }

        #endregion

        /// <summary>
        /// 拼入SQL的值中单引号转义
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; for example
            // a'b becomes a''b. Null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        
        /// <summary>
        /// 协议账户帮助过滤
        /// </summary>
        /// 
        private void txtCCZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            // Base filter: non-internal accounts in state '3' that belong to the current unit and
            // structure.
            CCZHBefore = txtCCZH.Text;
            string where;
            where = " ZJZH_NWBZ='0' and zjzh_state='3' AND ZJZH_DWBH='" + SqlQuote(mDWBH) + "' AND ZJZH_JGBH='" + SqlQuote(psCurZJJGBH) + "'";

            //混编账户帮助信息:只显示本单位管理级次的非内部账户
            string strsql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            // Reads the account settings for business '013', account type '1'. They decide whether
            // the help also filters by ZJZH_LXBH or by ZJZH_XZBH.
            System.Data.DataSet ds = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(strsql);
            string kzlx = "";
            string filter = "'*'";
            // The control type comes from the first row only, even when several rows are returned.
            // With no rows, no extra filter is added.
            if (ds.Tables[0].Rows.Count > 0)
            {
                kzlx = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            // With one row, the filter is an equality on its code. A control type other than "1"
            // or "2" adds nothing.
            if (ds.Tables[0].Rows.Count == 1)
            {
                filter = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (kzlx == "1")
                {
                    where += (" and ZJZH_LXBH='" + SqlQuote(filter) + "'");
                }
                else if (kzlx == "2")
                {
                    where += (" and ZJZH_XZBH='" + SqlQuote(filter) + "'");
                }
            }
            else if (ds.Tables[0].Rows.Count > 1)
            {
                // With several rows, codes are appended to the leading '*'. For example, codes A
                // and B give the list '*','A','B' inside IN (...).
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    string temp = dr["ZJYWZH_BH"].ToString().Trim();
                    filter += (",'" + SqlQuote(temp) + "'");
                }
                if (kzlx == "1")
                {
                    where += (" and ZJZH_LXBH in (" + filter + ")");
                }
                else if (kzlx == "2")
                {
                    where += (" and ZJZH_XZBH in (" + filter + ")");
                }
            }

            string mkjd = "";
            string errMsg = "";
            // Fetches a filter template for this module. Any error message cancels the help, so it
            // never opens unfiltered.
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ901", ref mkjd, ref errMsg);
            if (errMsg.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(errMsg);
                e.Cancel = true;
                return;
            }
            // mkjd is a format string; {0} is replaced by the column ZJZH_ZHZ, and the result is
            // ANDed onto the filter.
            string custreptFilter = String.Format(mkjd, "ZJZH_ZHZ");
            where += (" AND " + custreptFilter);
            txtCCZH.WhereInfo = where;
        }

        /// <summary>
        /// 协议账户帮助后动作
        /// </summary>
        private void txtCCZH_AfterNeedHelp(object sender, System.EventArgs e)
        {
            // The help has already written the chosen account's id into the current row of ds, and
            // this reads it back. The read depends on dataMgr.Position pointing at the row being
            // edited.
            string v_accountnm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzh"].ToString();
            F_ZHNM = v_accountnm;
            string strcczhbzbh = "select zjzh_bzbh,lswbzd_bzmc from zjzh,lswbzd where zjzh_zhnm='" + SqlQuote(v_accountnm) + "' and zjzh_bzbh=lswbzd_bzbh";
            // If the account has a currency, its code and name are stored both in the row and in
            // cczhBZBH. Save and the sweep-account help then use that currency.
            if (PubFunctionClient.Current.ExecSQL(strcczhbzbh).Tables[0].Rows.Count > 0)
            {
                this.cczhBZBH = PubFunctionClient.Current.ExecSQL(strcczhbzbh).Tables[0].Rows[0]["zjzh_bzbh"].ToString();
                this.txtBZ.Text = PubFunctionClient.Current.ExecSQL(strcczhbzbh).Tables[0].Rows[0]["lswbzd_bzmc"].ToString();
                ds.Tables[0].Rows[dataMgr.Position]["lswbzd_bzmc"] = this.txtBZ.Text;
                ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZBH"] = this.cczhBZBH;
            }
        }
               
        //换行时
        private void ZJNBTZBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            // Both limits are written in capitals again for the selected row.
            JeToUpper();
            XBJeToUpper();
            // The sweep-account help filters on the selected agreement's account and currency.
            F_ZHNM = e.Row["ZJXYB_XYZH"].ToString();
            cczhBZBH = e.Row["ZJXYB_BZBH"].ToString();
            // Selecting another row ends any add or edit without saving: the fields are locked and
            // the flag returns to "S".
            cannotFocus();
            ifSaveFlag = "S";
        }

        
        /// <summary>
        /// 上划限额改变时
        /// 进行转大写
        /// </summary>
        /// 
        private void txtJE_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            // Non-numeric text is reported and focus is sent back to the box. Neither the capitals
            // nor the formatting are updated.
            if (!checkJe())
            {
                System.Windows.Forms.MessageBox.Show("上划限额输入不合法,请重新输入！");
                txtJE.Focus();
                return;
            }
            
            JeToUpper();
            // Reformats to two decimals after the capitals are built. Commas are stripped first,
            // so text that is already formatted parses again.
            txtJE.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtJE.Text.ToString().Replace(",",""), "2");
        }

        /// <summary>
        /// 校验输入金额
        /// </summary>
        /// <returns></returns>
        private bool checkJe()
        {
            // Blank text counts as 0 here so it passes; NullCheck is what rejects blanks. Parsing
            // follows the current culture.
            string str = txtJE.Text;
            if (str == string.Empty)
                str = "0";
            str = str.Replace(",", "");
            try
            {
                System.Convert.ToDouble(str);
            }
            catch
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 校验输入金额
        /// </summary>
        /// <returns></returns>
        private bool checkXbJe()
        {
            // Same check as checkJe, for the sweep-down limit.
            string str = txtXBJE.Text;
            if (str == string.Empty)
                str = "0";
            str = str.Replace(",", "");
            try
            {
                System.Convert.ToDouble(str);
            }
            catch
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 数据验证
        /// </summary>
        ///
        private void ZJNBTZBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
        {
            // NullCheck stops at the first empty field and has already focused it and shown a
            // message.
            if (!NullCheck())
            {
                e.Cancel = true;
                return;
            }
            // The numeric value is compared, so a formatted value such as "0.00" also matches.
            if (checkJe() && System.Convert.ToDouble(txtJE.Text.Replace(",", "")) == 0)
            {
                MessageBox.Show("请输入上划限额！");
                txtJE.Focus();
                e.Cancel = true;
                return;
            }
            if (checkXbJe() && System.Convert.ToDouble(txtXBJE.Text.Replace(",", "")) == 0)
            {
                MessageBox.Show("请输入下拨限额！");
                txtXBJE.Focus();
                e.Cancel = true;
                return;
            }
        }
     
        /// <summary>
        ///	保存
        /// </summary>
        ///
        private void ZJNBTZBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
        {
            // Nothing is selected, so there is no row to save.
            if (dataMgr.Position == -1)
            {
                return;
            }

            // Structure, unit and agreement type always come from the form context, overriding
            // whatever the row holds.
            e.Row["ZJXYB_JGBH"] = psCurZJJGBH;
            if (e.Row["ZJXYB_BZBH"].ToString().Length == 0)
            {
                e.Row["ZJXYB_BZBH"] = cczhBZBH;
            }
            e.Row["ZJXYB_DWBH"] = mDWBH;
            e.Row["ZJXYB_LXBH"] = vsXYLX;
            // Every save writes status '01'. That is one of the statuses GetData lists and one
            // that approval submission accepts.
            e.Row["ZJXYB_TZLX"] = "";
            e.Row["ZJXYB_SFZC"] = "0";
            e.Row["ZJXYB_XYZT"] = "01";
            string vsFlagSaveType="";
            // Save type trace: a row with zjxyb_nm gives "2" whatever the flag; an empty key with
            // flag "U" also gives "2"; an empty key otherwise gives "1".
            if (ifSaveFlag == "A" || e.Row["zjxyb_nm"].ToString() == string.Empty)
            {
                vsFlagSaveType = "1";
            }
            if (ifSaveFlag == "U" || e.Row["zjxyb_nm"].ToString() != string.Empty)
            {
                vsFlagSaveType = "2";
            }
            //生成统一格式的时间格式
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".","");
            // Copying keeps the schema, and Clear then drops the rows, giving a one-row set with
            // the same columns. Values are copied by index, so e.Row must share the column order
            // of ds.Tables[0].
            DataSet vDataSet = ds.Copy();
            vDataSet.Clear();
            DataRow vRow = vDataSet.Tables[0].NewRow();
            for (int i = 0; i < vDataSet.Tables[0].Columns.Count; i++)
            {
                vRow[i] = e.Row[i];
            }

            vDataSet.Tables[0].Rows.Add(vRow);
            string psErrMsgZJ = string.Empty;
			// Copies the formatted amounts into the raw columns, so what the user typed in the
			// card is what gets stored.
			Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(vDataSet,"Formated_XHJE","ZJXYB_XHJE");
			Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(vDataSet,"Formated_SHJE","ZJXYB_SHJE");
            psErrMsgZJ = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(vDataSet,vsFlagSaveType);
			
            // An empty message means success. On failure the flag and field locks stay as they
            // were, so the user can correct the data and save again.
            if (psErrMsgZJ.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show("保存失败！" + psErrMsgZJ);
                return;
            }
            System.Windows.Forms.MessageBox.Show("保存成功！");
            
            // The reserved number is confirmed only after the server accepted the row.
            BillCode("Save");
                       
            ifSaveFlag = "S";
			cannotFocus();
			// Restores the display formatting the grid uses before the reload.
			e.Row["Formated_XHJE"] = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtXBJE.Text, "2");
			e.Row["Formated_SHJE"] = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtJE.Text, "2");
            // Turns yyyyMMdd text back into the dotted yyyy.MM.dd form. Text shorter than eight
            // characters throws here.
            e.Row["ZJXYB_SQRQ"] = txtSQRQ.Text.Substring(0, 4) + "." + txtSQRQ.Text.Substring(4, 2) + "." + txtSQRQ.Text.Substring(6, 2);
            this.LoadData();
        }

        private void btnXG_Click(object sender, System.EventArgs e)
        {
            // Editing needs a selected row that has already been saved; a row without zjxyb_nm is
            // ignored.
            if (dataMgr.Position == -1)
            {
                return;
            }

            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Length == 0)
            {
                return;
            }

            ifSaveFlag = "U";
            canFocus();        
        }

        /// <summary>
        /// 删除功能
        /// </summary>
        private void ZJNBTZBill_DataDelete(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {            
            string psErrMsg = "";
            // Only saved rows in the saved state reach the server. Deleting an unsaved add is left
            // to btn_Del_Click.
            if (ifSaveFlag != "S" || e.Row["zjxyb_nm"].ToString().Length == 0)
            {
                return;
            }
			
            string rtn = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBDEL(e.Row["zjxyb_nm"].ToString(), ref psErrMsg);
            // "-1" means failure. The reserved number is then kept because the row still exists.
            if (rtn == "-1")
            {
                System.Windows.Forms.MessageBox.Show("删除失败！" + psErrMsg);
                return;
            }
            System.Windows.Forms.MessageBox.Show("删除成功！");
            // The flag is "S" here, so BillCode releases the number shown in txtXYBH.
            BillCode("Del");
        }
        private void btn_Del_Click(object sender, System.EventArgs e)
        {
            // Drops back to browse state. If the card was adding, the number reserved for it is
            // released.
            base.State = "B";
            if (ifSaveFlag == "A")
            {
                BillCode("Del");
            }
        }
        /// <summary>
        /// 非空检查
        /// </summary>
        private bool IsNullMessage(TextBoxEx tb, string tbName)
        {
            // Only an empty string fails, so text consisting of spaces counts as filled. txtCCZH
            // and txtSHXBZH pass through here as TextBoxEx.
            if (tb.Text.Length == 0)
            {
                MessageBox.Show(tbName + "不能为空!");
                tb.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查页面中的必填项
        /// </summary>
        private bool NullCheck()
        {
            // Checks run in screen order and stop at the first empty field, so only one message
            // shows.
            if (IsNullMessage(this.txtCCZH, "协议账户")
                && IsNullMessage(this.txtJE, "上划限额")
                && IsNullMessage(this.txtXBJE, "下拨限额")
                && IsNullMessage(this.txtSQR, "申请人")
                && IsNullMessage(this.txtSQRQ, "申请日期"))
            {
                return true;
            }
            return false;
        }
	 
		
		 /// <summary>
		 /// 页面打开时触发
		 /// </summary>
		private void ZJNBTZBill_Load(object sender, System.EventArgs e)
		{
            
            // The account help needs its owning form before it can be opened.
            txtCCZH.BelongInClassInstance = this;
            // Starts a new bill when nothing was loaded or the first row has no key. Defaults go
            // both into the text boxes and into row 0 of ds, so the bound row matches the card.
            if (pds.Tables[0].Rows.Count == 0 || pds.Tables[0].Rows[0]["zjxyb_nm"].ToString() == string.Empty)
            {
                canFocus();
            
                //设置单据的常量域值，并把单据状态置为A//
                mFirstPrefix = psCurZJJGBH;
                mSecondPrefix = psCompany;
                Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix); //获取前缀
                mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);
                txtXYBH.Text = mDJBH;              //协议编号
                vsNewADDBH = mDJBH;
                txtDW.Text = mDWMC;                //单位名称	
                ds.Tables[0].Rows[0]["zjxyb_xybh"] = mDJBH;
                ds.Tables[0].Rows[0]["zjxyb_sqr"] = vsCZR;
                ds.Tables[0].Rows[0]["zjxyb_sqrq"] = vsXTRQ;
                ds.Tables[0].Rows[0]["lsbzdw_dwmc"] = mDWMC;
                // Both the base state and the local flag switch to adding, so a later close or
                // delete releases the number.
                base.State = "A";
                ifSaveFlag = "A";
            }
		}
		/// <summary>
		/// 下拨金额改变时
		/// 进行转大写
		/// </summary>
        private void txtXBJE_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            // Same check, capitals and two-decimal formatting as txtJE_LostFocusBefore, for the
            // sweep-down limit.
            if (!checkXbJe())
            {
                System.Windows.Forms.MessageBox.Show("下拨限额输入不合法,请重新输入！");
                txtXBJE.Focus();
                return;
            }

            XBJeToUpper();
            txtXBJE.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(txtXBJE.Text.ToString().Replace(",", ""), "2");
        }

        private void txtSHXBZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            // The agreement account must be chosen first, because this help filters on its
            // currency and excludes that account.
            if (txtCCZH.Text.Length == 0)
            {
                txtCCZH.Focus();
                MessageBox.Show("请选择协议账户！");
                e.Cancel = true;
                return;
            }
            CCZHBefore = txtSHXBZH.Text;
            string where;
            where = " ZJZH_NWBZ='0' and zjzh_state='3' AND ZJZH_DWBH='" + SqlQuote(mDWBH) + "' AND ZJZH_JGBH='" + SqlQuote(psCurZJJGBH) + "'";

            //混编账户帮助信息:只显示本单位管理级次的非内部账户
            string strsql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            System.Data.DataSet ds = PubFunctionClient.Current.ExecSQL(strsql);
            string kzlx = "";
            string filter = "'*'";
            if (ds.Tables[0].Rows.Count > 0)
            {
                kzlx = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            if (ds.Tables[0].Rows.Count == 1)
            {
                filter = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (kzlx == "1")
                {
                    where += (" and ZJZH_LXBH='" + SqlQuote(filter) + "'");
                }
                else if (kzlx == "2")
                {
                    where += (" and ZJZH_XZBH='" + SqlQuote(filter) + "'");
                }
            }
            else if (ds.Tables[0].Rows.Count > 1)
            {
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    string temp = dr["ZJYWZH_BH"].ToString().Trim();
                    filter += (",'" + SqlQuote(temp) + "'");
                }
                if (kzlx == "1")
                {
                    where += (" and ZJZH_LXBH in (" + filter + ")");
                }
                else if (kzlx == "2")
                {
                    where += (" and ZJZH_XZBH in (" + filter + ")");
                }
            }

            string mkjd = "";
            string errMsg = "";
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ901", ref mkjd, ref errMsg);
            if (errMsg.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(errMsg);
                e.Cancel = true;
                return;
            }
            // On top of the shared filter, only accounts in the agreement account's currency
            // appear, and never the agreement account itself.
            string custreptFilter = String.Format(mkjd, "ZJZH_ZHZ");
            where += (" AND " + custreptFilter + " and zjzh_bzbh = '" + SqlQuote(cczhBZBH) + "' and zjzh_zhnm <> '" + SqlQuote(F_ZHNM) + "'");
            txtSHXBZH.WhereInfo = where;
        }

        private void buttonEx1_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
            {
                return;
            }
            // Unsaved adds or edits block submission, so the workflow always describes stored
            // data.
            if (ifSaveFlag != "S")
            {
                MessageBox.Show("数据已经改变，请首先保存！");
                return;
            }
            string mSql = string.Empty;
            string wfid = string.Empty;
            string XYZT = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim();
            string XYBH = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYBH"].ToString().Trim();
            string bz = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString().Trim();
            string shje = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_SHJE"].ToString().Trim();
            string xhje = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XHJE"].ToString().Trim();
            string cczh = ds.Tables[0].Rows[dataMgr.Position]["XYZHMC"].ToString().Trim();
            // The summary shows grouped amounts with two decimals; for example 1234567.5 becomes
            // 1,234,567.50.
            if (shje.Trim().Length > 0)
            {

                double je0 = System.Convert.ToDouble(shje);
                shje = je0.ToString("###,###,###,###,##0.00");
            }
            if (xhje.Trim().Length > 0)
            {

                double je0 = System.Convert.ToDouble(xhje);
                xhje = je0.ToString("###,###,###,###,##0.00");
            }
            string MotionInfo = "协议编号：" + XYBH + "  备注：" + bz + "  上划限额：" + shje + "  下拨限额：" + xhje+"  协议账户："+cczh;
            string KeyNM = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            string dllPath = "Zalsatix.ZJGL.ZJ.XY.WS.dll";
            string className = "Zalsatix.ZJGL_ZJ.XY.Common.ZJDepositMgr";
            // Starts the approval workflow for this agreement key with the summary text and the
            // server-side handler class. The new workflow id comes back in wfid.
            bool blOk = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJWorkFlowClient.StartWorkFlow(psCompany,"ZJXYGLD",KeyNM,MotionInfo,dllPath,className,"",ref wfid);
            if (blOk && wfid != null && wfid != string.Empty)
            {
                // Moves the agreement to '02' and records wfid, but only if its status is still
                // '01' or '05' and equals the value read above. A row changed in the meantime is
                // left alone.
                mSql = "update ZJXYB SET ZJXYB_XYZT='02',ZJXYB_BZ01='" + SqlQuote(wfid) + "' WHERE ZJXYB_NM='" + SqlQuote(KeyNM) + "'  and ZJXYB_XYZT in('01','05') and ZJXYB_XYZT='" + SqlQuote(XYZT) + "'";
                try
                {
                    PubFunctionClient.Current.ExecuteUpdateSql(mSql);
                }
                catch (Exception ex)
                {
                   // Update failures appear in the exception window; the grid is reloaded after
                   // the message either way.
                   ExceptionWnd.ShowException(ex);
                }
                MessageBox.Show("提交审批流成功！");
                this.LoadData(); 

            }

        }
        //新增单据编码时调用的方法
        private void BillCode(string psFlag)
        {
            try
            {
                string psDJBH = txtXYBH.Text.Trim(); ;
                // While adding, the number generated for the new bill is used, because the text
                // box may already show another row.
                if (ifSaveFlag == "A")
                {
                    psDJBH = vsNewADDBH;
                }
               
                // With an empty number there is nothing to confirm or release. "Save" confirms the
                // number in the flow records; "Del" releases it.
                if (psDJBH.Length > 0)
                {
                    if (psFlag == "Del")
                    {
                        PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, psDJBH, "delete");

                    }
                    if (psFlag == "Save")
                    {
                        PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, psDJBH, "save");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the flow-record call reach the caller of BillCode.
                throw ex;
            }
        }
        private void ZJHBXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the form closes during an add, the number is released unless a row with it
            // already exists in zjxyb for this structure, meaning the save went through.
            if (this.ifSaveFlag == "A")
            {
                string sql = "select 1 from zjxyb where zjxyb_jgbh='"+SqlQuote(psCurZJJGBH)+"' and zjxyb_xybh='"+SqlQuote(vsNewADDBH)+"'";
                DataSet ds = PubFunctionClient.Current.ExecSQL(sql);
                if(ds!=null&&ds.Tables.Count>0&&ds.Tables[0].Rows.Count>0)
                {
                    return;
                }
                BillCode("Del");
            }
        }
        
	}
}
