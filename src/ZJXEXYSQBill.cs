/*
 * Shows a list of account limit agreements above a card for editing one of them, along with a side
 * grid of the accounts linked to it. The base class raises DictLoad, GetData, CardBind and Load in
 * turn, and the handlers here fill the list from the server and bind the card fields. The save,
 * delete, submit and closing handlers share ifSaveFlag, the reserved number vsNewADDBH and the
 * prefixes, and use them to decide whether to commit or release a reserved agreement number. With
 * LcFlag set to "1" the screen loads only the record named by PrimaryKeyValue and disables its
 * editing buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Remoting;
using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;

namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// 账户限额协议申请界面。
	/// </summary>
	public class ZJXEXYSQBill:TopListBottomCard
	{
		/// <summary>
		/// Designer 支持所需的变量。
		/// </summary>
		private System.ComponentModel.Container components;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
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
		private Zalsatix.GS.Public.Biz.Control.DataGridEx grid2;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnXG;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label777;
		/// <summary>
		/// 当前项目支付机构编号
		/// </summary>
		private string psCurZJJGBH;
        /// <summary>
        /// Login values read in ZJNBDQBill_DictLoad.
        /// </summary>
        private string psRespID;
        private string psCompany;
		private string cczhBZBH;
		/// <summary>
		/// 标识系列单据编码是否启用
		/// </summary>
		private string mIsSeriesBillCode;

		#region 定义变量
        private string vsCZR = "";
        private string vsXTRQ = "";
        //保存标志
        private string ifSaveFlag = "S";
        /// <summary>
        /// Number prefixes seeded from the institution and company, then refined by
        /// GetprefixObject; BillCode later passes the same pair back when it commits or releases a
        /// number.
        /// </summary>
        private string mFirstPrefix = "";
        private string mSecondPrefix = "";
        /// <summary>
        /// Class set code used to generate, commit and release agreement numbers, and also passed
        /// as the workflow type on submit.
        /// </summary>
        public string mClassSetCode = "ZJXYGLD";
        string mDJBH = "";
        private string mDWBH = "";
        /// <summary>
        /// List data set filled by ZJNBDQBill_GetData; ZJXEXYSQBill_Load reads it, so GetData has
        /// to run first.
        /// </summary>
        private System.Data.DataSet pds;
        /// <summary>
        /// Linked accounts of the current agreement, held in table ZJXYZH and bound to grid2; the
        /// save sends it to the server together with the agreement row.
        /// </summary>
        private System.Data.DataSet LRDs;
        /// <summary>
        /// Copy of LRDs taken right after each load.
        /// </summary>
        private System.Data.DataSet LRDsInit;
        /// <summary>
        /// Binding manager over the linked account table; its Position picks the row for account
        /// removal and help lookups.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase type;
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
        private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle2;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx zhbh;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx dybl;        
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnLRAdd;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnLRDel;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx buttonEx1;
        private string mDWMC = "";
        /// <summary>
        /// Number reserved by the last add, kept so that it can be released if the agreement is
        /// never stored.
        /// </summary>
        private string vsNewADDBH = "";
        /// <summary>
        /// Comma-separated filter read in the normal mode: institution, unit number, a second unit
        /// value, unit name and agreement type, in that order.
        /// </summary>
        private string @where;
       private string vsXYLX= "";
        #endregion

        #region 构造函数
       /// <summary>
       /// "1" puts the screen in single-record mode for primaryKeyValue; any other value uses the
       /// Where filter.
       /// </summary>
       private string lcflag = "0";
       private string primaryKeyValue = string.Empty;

       public ZJXEXYSQBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the mode flag and the record key after building the controls, so both are ready
        /// before the base class raises DictLoad and GetData.
        /// </summary>
        public ZJXEXYSQBill(string flag, string nm)
        {
           InitializeComponent();

           lcflag = flag;
           primaryKeyValue = nm;

        }

        #endregion

		#region 释放资源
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
		#endregion
        /// <summary>
        /// Must hold at least five comma-separated parts before data is loaded in the normal mode,
        /// because GetData indexes parts 0 to 4.
        /// </summary>
        public string Where
        {
            set
            {
                @where = value;

            }
            get
            {
                return @where;
            }
        }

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


		#region 自动产生代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXEXYSQBill));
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
            this.grid2 = new Zalsatix.GS.Public.Biz.Control.DataGridEx();
            this.dataGridExTableStyle2 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.zhbh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.dybl = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.sqrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.btnXG = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnLRAdd = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnLRDel = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.buttonEx1 = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
            this.panelEx1.Controls.Add(this.btnLRDel);
            this.panelEx1.Controls.Add(this.btnLRAdd);
            this.panelEx1.Controls.Add(this.grid2);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.txtJeUpper);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Location = new System.Drawing.Point(24, 208);
            this.panelEx1.Size = new System.Drawing.Size(720, 187);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(93, 8);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            // 
            // grid1
            // 
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(720, 184);
            this.grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(491, 16);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            this.btn_Cancle.Text = "";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(371, 16);
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(526, 16);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(227, 16);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(155, 16);
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Location = new System.Drawing.Point(24, 24);
            this.panelEx2.Size = new System.Drawing.Size(720, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(762, 464);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.buttonEx1);
            this.pnlButton.Controls.Add(this.btnXG);
            this.pnlButton.Location = new System.Drawing.Point(24, 395);
            this.pnlButton.Size = new System.Drawing.Size(720, 45);
            this.pnlButton.Controls.SetChildIndex(this.btnXG, 0);
            this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Size = new System.Drawing.Size(786, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 786;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(786, 511);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtDW.Location = new System.Drawing.Point(320, 8);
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
            this.txtDW.Size = new System.Drawing.Size(128, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 2;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(239, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 23);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtXYBH.Location = new System.Drawing.Point(104, 8);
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
            this.txtXYBH.Size = new System.Drawing.Size(128, 21);
            this.txtXYBH.StandardParameterCodeValue = "";
            this.txtXYBH.StandardParameterNameValue = "";
            this.txtXYBH.StandardParameterOidValue = "";
            this.txtXYBH.StandardParameterTextValue = "";
            this.txtXYBH.TabIndex = 1;
            this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(15, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 23);
            this.label1.TabIndex = 131;
            this.label1.Text = "协议编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtJE.Location = new System.Drawing.Point(104, 40);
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
            this.txtJE.Size = new System.Drawing.Size(128, 21);
            this.txtJE.StandardParameterCodeValue = "";
            this.txtJE.StandardParameterNameValue = "";
            this.txtJE.StandardParameterOidValue = "";
            this.txtJE.StandardParameterTextValue = "";
            this.txtJE.TabIndex = 8;
            this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtJE.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtJE_LostFocusBefore);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(23, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 23);
            this.label18.TabIndex = 192;
            this.label18.Text = "金    额：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(232, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 23);
            this.label5.TabIndex = 193;
            this.label5.Text = "金额大写：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtJeUpper.Location = new System.Drawing.Point(320, 40);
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
            this.txtJeUpper.Size = new System.Drawing.Size(128, 21);
            this.txtJeUpper.StandardParameterCodeValue = "";
            this.txtJeUpper.StandardParameterNameValue = "";
            this.txtJeUpper.StandardParameterOidValue = "";
            this.txtJeUpper.StandardParameterTextValue = "";
            this.txtJeUpper.TabIndex = 194;
            this.txtJeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtZY.Location = new System.Drawing.Point(104, 72);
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
            this.txtZY.Size = new System.Drawing.Size(344, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 9;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(23, 72);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 20);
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
            this.txtSQRQ.Location = new System.Drawing.Point(320, 104);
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
            this.txtSQRQ.Size = new System.Drawing.Size(128, 21);
            this.txtSQRQ.StandardParameterCodeValue = "";
            this.txtSQRQ.StandardParameterNameValue = "";
            this.txtSQRQ.StandardParameterOidValue = "";
            this.txtSQRQ.StandardParameterTextValue = "";
            this.txtSQRQ.TabIndex = 199;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Default;
            this.txtSQR.Location = new System.Drawing.Point(104, 104);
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
            this.txtSQR.Size = new System.Drawing.Size(128, 21);
            this.txtSQR.StandardParameterCodeValue = "";
            this.txtSQR.StandardParameterNameValue = "";
            this.txtSQR.StandardParameterOidValue = "";
            this.txtSQR.StandardParameterTextValue = "";
            this.txtSQR.TabIndex = 198;
            this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(232, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 23);
            this.label26.TabIndex = 197;
            this.label26.Text = "申请日期：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label777
            // 
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(23, 104);
            this.label777.Name = "label777";
            this.label777.Size = new System.Drawing.Size(65, 23);
            this.label777.TabIndex = 196;
            this.label777.Text = "申 请 人：";
            this.label777.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid2
            // 
            this.grid2.AllowSorting = false;
            this.grid2.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.grid2.AutoShowNewRow = false;
            this.grid2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.grid2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.grid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid2.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.grid2.CaptionFont = new System.Drawing.Font("宋体", 9F);
            this.grid2.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grid2.CaptionText = "               关联账户表";
            this.grid2.DataMember = "";
            this.grid2.EnterKeySupport = true;
            this.grid2.FlatMode = true;
            this.grid2.Font = new System.Drawing.Font("宋体", 9F);
            this.grid2.FullRowSelect = false;
            this.grid2.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(141)))), ((int)(((byte)(145)))));
            this.grid2.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.grid2.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.grid2.HeaderForeColor = System.Drawing.Color.White;
            this.grid2.HoverRow = false;
            this.grid2.LinkColor = System.Drawing.Color.White;
            this.grid2.Location = new System.Drawing.Point(456, 8);
            this.grid2.Name = "grid2";
            this.grid2.NeedBorder = true;
            this.grid2.NeedOrder = false;
            this.grid2.NeedSort = false;
            this.grid2.ParentRowsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.grid2.PreferredRowHeight = 20;
            this.grid2.ReadOnly = true;
            this.grid2.RowHeaderWidth = 30;
            this.grid2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(224)))));
            this.grid2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.grid2.ShowContextMenu = false;
            this.grid2.ShowRowSequenceNumber = true;
            this.grid2.ShowSelectAllMenu = false;
            this.grid2.ShowSelectCancelMenu = false;
            this.grid2.Size = new System.Drawing.Size(264, 147);
            this.grid2.StandardParameter = "";
            this.grid2.TabIndex = 200;
            this.grid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle2});
            this.grid2.HelpBefore += new Zalsatix.GS.Public.Biz.Control.HelpResultInfoHandler(this.grid2_HelpBefore);
            this.grid2.Help += new Zalsatix.GS.Public.Biz.Control.HelpResultInfoHandler(this.grid2_Help);
            // 
            // dataGridExTableStyle2
            // 
            this.dataGridExTableStyle2.AllowSorting = false;
            this.dataGridExTableStyle2.AlternatingBackColor = System.Drawing.Color.White;
            this.dataGridExTableStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.dataGridExTableStyle2.DataGrid = this.grid2;
            this.dataGridExTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.zhbh,
            this.dybl});
            this.dataGridExTableStyle2.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(141)))), ((int)(((byte)(145)))));
            this.dataGridExTableStyle2.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.dataGridExTableStyle2.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.dataGridExTableStyle2.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridExTableStyle2.LinkColor = System.Drawing.Color.White;
            this.dataGridExTableStyle2.PreferredRowHeight = 20;
            this.dataGridExTableStyle2.RowHeaderWidth = 30;
            this.dataGridExTableStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(224)))));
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
            this.zhbh.HelpCode = "ZJ0";
            this.zhbh.HelpFiscalYear = "";
            this.zhbh.HelpName = "ZJZH";
            this.zhbh.HelpQueryWhere = "";
            this.zhbh.HelpWhere = "";
            this.zhbh.IsNum = false;
            this.zhbh.MappingName = "zjzh_zhbh";
            this.zhbh.MaxLength = 128;
            this.zhbh.NeedHelp = true;
            this.zhbh.NullText = "";
            this.zhbh.StandardParameter = "";
            this.zhbh.Text = "账户编号";
            this.zhbh.Visible = true;
            this.zhbh.Width = 110;
            // 
            // dybl
            // 
            this.dybl.CodeField = null;
            this.dybl.ContextMenuEnabled = false;
            this.dybl.CustomFormat = "yyyy.MM.dd";
            this.dybl.EditText = "";
            this.dybl.FilterField = true;
            this.dybl.Format = "";
            this.dybl.FormatInfo = null;
            this.dybl.HeaderText = "账户名称 ";
            this.dybl.HelpCode = "";
            this.dybl.HelpFiscalYear = "";
            this.dybl.HelpName = "";
            this.dybl.HelpQueryWhere = "";
            this.dybl.HelpWhere = "";
            this.dybl.IsNum = false;
            this.dybl.MappingName = "ZJZH_MC";
            this.dybl.MaxLength = 128;
            this.dybl.NeedHelp = false;
            this.dybl.NullText = "";
            this.dybl.ReadOnly = true;
            this.dybl.StandardParameter = "";
            this.dybl.Text = "账户名称 ";
            this.dybl.Visible = true;
            this.dybl.Width = 110;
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
            this.xybh.Width = 200;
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
            this.je.HeaderText = "组账户限额";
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
            this.je.Text = "组账户限额";
            this.je.Visible = true;
            this.je.Width = 200;
            // 
            // sqrq
            // 
            this.sqrq.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.sqrq.Width = 150;
            // 
            // btnXG
            // 
            this.btnXG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnXG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXG.DisplayBox = true;
            this.btnXG.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.btnXG.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.btnXG.Location = new System.Drawing.Point(299, 16);
            this.btnXG.Name = "btnXG";
            this.btnXG.Size = new System.Drawing.Size(58, 20);
            this.btnXG.SizeToLabel = true;
            this.btnXG.TabIndex = 40;
            this.btnXG.Tag = "save";
            this.btnXG.Text = "修改(&M)";
            this.btnXG.Click += new System.EventHandler(this.btnXG_Click);
            // 
            // btnLRAdd
            // 
            this.btnLRAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLRAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLRAdd.DisplayBox = true;
            this.btnLRAdd.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnLRAdd.ImageDisabled")));
            this.btnLRAdd.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnLRAdd.ImageEnabled")));
            this.btnLRAdd.Location = new System.Drawing.Point(508, 155);
            this.btnLRAdd.Name = "btnLRAdd";
            this.btnLRAdd.Size = new System.Drawing.Size(58, 20);
            this.btnLRAdd.SizeToLabel = true;
            this.btnLRAdd.TabIndex = 201;
            this.btnLRAdd.Tag = "save";
            this.btnLRAdd.Text = "添加(&I)";
            this.btnLRAdd.Click += new System.EventHandler(this.btnLRAdd_Click);
            // 
            // btnLRDel
            // 
            this.btnLRDel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLRDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLRDel.DisplayBox = true;
            this.btnLRDel.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnLRDel.ImageDisabled")));
            this.btnLRDel.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnLRDel.ImageEnabled")));
            this.btnLRDel.Location = new System.Drawing.Point(612, 155);
            this.btnLRDel.Name = "btnLRDel";
            this.btnLRDel.Size = new System.Drawing.Size(58, 20);
            this.btnLRDel.SizeToLabel = true;
            this.btnLRDel.TabIndex = 202;
            this.btnLRDel.Tag = "save";
            this.btnLRDel.Text = "删除(&R)";
            this.btnLRDel.Click += new System.EventHandler(this.btnLRDel_Click);
            // 
            // dataGridExTableStyle1
            // 
            this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.xybh,
            this.je,
            this.sqrq});
            this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(141)))), ((int)(((byte)(145)))));
            this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.dataGridExTableStyle1.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.LinkColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.PreferredRowHeight = 20;
            this.dataGridExTableStyle1.RowHeaderWidth = 30;
            this.dataGridExTableStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(224)))));
            this.dataGridExTableStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx1.DisplayBox = true;
            this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
            this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
            this.buttonEx1.Location = new System.Drawing.Point(443, 16);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(74, 20);
            this.buttonEx1.SizeToLabel = true;
            this.buttonEx1.TabIndex = 43;
            this.buttonEx1.Tag = "save";
            this.buttonEx1.Text = "提交审批(&T)";
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // ZJXEXYSQBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(786, 511);
            this.Name = "ZJXEXYSQBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Double;
            this.State = "B";
            this.Text = "账户限额协议申请界面";
            this.DataDelete += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBDQBill_DataDelete);
            this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBDQBill_GetData);
            this.Load += new System.EventHandler(this.ZJXEXYSQBill_Load);
            this.RowSelectChanged += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBDQBill_RowSelectChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJXEXYSQBill_Closing);
            this.CardBind += new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBDQBill_CardBind);
            this.DataAdd += new Zalsatix.GS.Public.Biz.Control.GridOptEventHandler(this.ZJNBDQBill_DataAdd);
            this.DictLoad += new Zalsatix.GS.Public.Biz.Control.GridLoadEventHandler(this.ZJNBDQBill_DictLoad);
            this.panelEx1.ResumeLayout(false);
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

		
		#region 字典加载事件(DictLoad)
        /// <summary>
        /// Reads the login company, responsibility, user name and current date, and checks whether
        /// this class set uses series numbering. It then creates the dictionary client and locks
        /// the linked account buttons until an add or edit starts.
        /// </summary>
        private void ZJNBDQBill_DictLoad(object sender, EventArgs e)
		{
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
            try
            {
                if (!DesignMode)
                {
                    // Skipped in the designer; a failure here shows a message instead of stopping
                    // the load.
                    dict_Client = new Dict_Client(ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");
            }

            btnLRAdd.Enabled = false;
            btnLRDel.Enabled = false;

            // In single-record mode every editing and submit button is disabled, which leaves the
            // screen read-only.
            if (lcflag == "1")
            {
                this.btn_Add.Enabled = false;
                this.btn_Del.Enabled = false;
                this.btnXG.Enabled = false;
                this.btn_Save.Enabled = false;
                this.buttonEx1.Enabled = false;
            }
        }
		#endregion

        /// <summary>
        /// Fills a combo box from a four-row table with keys Y, M, W and D shown as year, month,
        /// week and day; the key becomes the selected value.
        /// </summary>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            DataTable vTable = new DataTable();
            vTable.Columns.Add("Key", System.Type.GetType("System.String"));
            vTable.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow vRow = vTable.NewRow();
            vRow["Key"] = "Y";
            vRow["Value"] = "年";
            vTable.Rows.Add(vRow);
            vRow = vTable.NewRow();
            vRow["Key"] = "M";
            vRow["Value"] = "月";
            vTable.Rows.Add(vRow);
            vRow = vTable.NewRow();
            vRow["Key"] = "W";
            vRow["Value"] = "周";
            vTable.Rows.Add(vRow);
            vRow = vTable.NewRow();
            vRow["Key"] = "D";
            vRow["Value"] = "日";
            vTable.Rows.Add(vRow);
            vColObj.DataSource = vTable;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";

        }

		#region 数据获取事件(GetData)
        /// <summary>
        /// Fetches the agreement list through ZJXYBPLCX, which returns "1" on success and "-1" on
        /// error. On success it formats the amount into FormatedJE and formats the date column. Any
        /// other return value leaves the result untouched.
        /// </summary>
        private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
            string sRet = "";
            string sErr = "";

            if (lcflag == "1")
            {
                // Single-record mode: the key is passed as the second argument and the other
                // filters are left empty.
                sRet = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", primaryKeyValue, "", "", "", "", "", "",ref pds,ref  sErr);
                if (sRet == "1")
                {                    
                    e.newDataSet = pds;


					//格式化金额和日期
					FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");	
					FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
                }
                else if (sRet == "-1")
                {
                    System.Windows.Forms.MessageBox.Show("获取存款协议列表出错！" + sErr);
                    return;
                }
            }
            else
            {
                // A Where value with fewer than five parts throws here.
                string[] s = @where.Split(',');
                string wherecode = s[0];
                psCurZJJGBH = wherecode;
                string wheredwbh = s[1];
                mDWBH = wheredwbh;
                string wheredwbh1 = s[2];
                mDWMC = s[3];

                vsXYLX = s[4];
                // Restricts the list to agreements whose status is '01' or '05'.
                sRet = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", wherecode, wheredwbh, wheredwbh1, "'01','05'", "", "", ref pds, ref sErr);
                if (sRet == "1")
                {
                    e.newDataSet = pds;

                    //格式化金额和日期
                    FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");
                    FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");

                    pds.AcceptChanges();
                }
                else if (sRet == "-1")
                {
                    System.Windows.Forms.MessageBox.Show("获取存款协议列表出错！" + sErr);
                    return;
                }
                // With no matching agreements, the result is replaced by one blank row cloned from
                // the schema, with RecordCount set to 1, so the card opens ready for a new entry
                // that ZJXEXYSQBill_Load then fills.
                if (pds.Tables[0].Rows.Count == 0)
                {
                    canFocus();

                    DataSet newds = new DataSet();
					newds = e.newDataSet.Copy();
				    newds.Clear();
				    DataRow newrow = newds.Tables[0].NewRow();
				    newds.Tables[0].Rows.Add(newrow);
				    e.newDataSet = newds;
				    e.RecordCount = 1;
                }
            }
		}

        /// <summary>
        /// Loads the linked accounts of one agreement, renames the table to ZJXYZH to match the
        /// grid style's MappingName, and binds grid2 to it.
        /// </summary>
        private void GetBillLR(string xynm)
        {
			if (xynm.Length == 0)
			{
				// An empty key is replaced with "-1", so the query always gets a non-empty key.
				xynm = "-1";
			}
            ZJXYPubClient.GetSrv().ZJZHBCX(xynm, ref LRDs);
            LRDs.Tables[0].TableName = "ZJXYZH";
            dataGridExTableStyle2.MappingName = "ZJXYZH";
            grid2.DataSource = LRDs.Tables["ZJXYZH"];
            LRDsInit = LRDs.Copy();
            if (LRDs != null)
            {
                // The binding manager is taken after binding, so its Position follows the row
                // selected in grid2.
                type = this.BindingContext[LRDs.Tables[0]];
            }
        }

		#endregion

		#region 绑定展开事件(CardBind)
		/// <!--
		/// CardBind
		/// Description：绑定事件
		/// -->
        private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			// Skipped when the table is empty; otherwise the card text boxes are bound to their
			// columns, the amount is spelled out in words, and the accounts of the first row are
			// loaded.
			if(e.Table.Rows.Count <= 0)
			{
				return;
			}

            txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
            txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            txtJE.BindData("Text", e.Table, "FormatedJE");
            txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");

            JeToUpper();

            GetBillLR(e.Table.Rows[0]["ZJXYB_NM"].ToString());
        }
		#endregion

		#region 数据增加事件(DataAdd)
		/// <!--
		/// DataAdd
		/// Description：数据增加事件
		/// -->
        private void ZJNBDQBill_DataAdd(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
            ifSaveFlag = "A";
        }
		#endregion

		#region 增加按钮事件(btn_Add_Click)
        /// <summary>
        /// Starts a new agreement: sets mode "A", unlocks the amount, remarks and account buttons,
        /// reserves a new number from the prefixes, and fills in the unit, the applicant and the
        /// date.
        /// </summary>
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            ifSaveFlag = "A";

            btnLRAdd.Enabled = true;
            btnLRDel.Enabled = true;

            canFocus();
            
            //获取单据编号
            mFirstPrefix = psCurZJJGBH;
            mSecondPrefix = psCompany;
            ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);            
            mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);
            txtXYBH.Text = mDJBH;
            //当新增一条单据时，先将此单据号记下，以便当不存储此单据时取消此单据占用的单据号，以使再次取单据号时依然使用当前的单据号
            vsNewADDBH = mDJBH;

            txtDW.Text = mDWMC;           
            txtSQR.Text = PubFunctionClient.Current.GetLoginValue("", "UserName");
            txtSQRQ.Text = PubFunctionClient.Current.GetCurrentDate();
        }
		#endregion

        /// <summary>
        /// Spells out the amount from txtJE. Empty, "0" and "0.00" give the zero text directly.
        /// Otherwise commas are removed, the value is rounded to at most two decimals and scaled to
        /// cents before it goes to NumToUpper. For example, "1,234.5" becomes 1234.5, then
        /// "1234.5", then "123450".
        /// </summary>
        private void JeToUpper()
        {
            if (txtJE.Text.ToString().Trim() == null || txtJE.Text.ToString().Trim() == "0"
                || txtJE.Text.ToString().Trim() == "0.00" || txtJE.Text.ToString().Trim() == "")
            {
                txtJeUpper.Text = "零元整";
                return;
            }

            //step1 double型数据四舍五入
            double temp = Convert.ToDouble(txtJE.Text.ToString().Replace(",", ""));
            string sTemp = temp.ToString("0.##");

            //step2 数据转化为字符类型，数据表结构限制得
            string jeCoded = Convert.ToString(Convert.ToDouble(sTemp) * 100);//数字类型变换，小数点消失

            //step3 数字转换为大写
            txtJeUpper.Text = ZJPubFunction.NumToUpper(jeCoded);

        }

        /// <summary>
        /// Unlocks the amount and remarks fields and both linked account buttons; cannotFocus
        /// reverses exactly these four changes.
        /// </summary>
        private void canFocus()
        {
            txtJE.ReadOnly = false;
            txtZY.ReadOnly = false;

            btnLRAdd.Enabled = true;
            btnLRDel.Enabled = true;
        }

        private void cannotFocus()
        {
            txtJE.ReadOnly = true;
            txtZY.ReadOnly = true;

            btnLRAdd.Enabled = false;
            btnLRDel.Enabled = false;
        }

		#region 行选择改变事件(RowSelectChanged)
        /// <summary>
        /// On a list row change, the amount in words is refreshed, the accounts of the selected
        /// agreement are loaded, and the card and account grid go back to read-only.
        /// </summary>
        private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
            JeToUpper();
                GetBillLR(e.Row["ZJXYB_NM"].ToString());

			txtDW.ReadOnly = true;

            txtXYBH.ReadOnly = true;
            txtJE.ReadOnly = true;
            txtZY.ReadOnly = true;

            dataGridExTableStyle2.ReadOnly = true;
            grid2.ReadOnly = true;
            zhbh.ReadOnly = true;
            dybl.ReadOnly = true;           

            btnLRAdd.Enabled = false;
            btnLRDel.Enabled = false;
		}
		#endregion

        #region 金额校验
        /// <summary>
        /// Runs before txtJE loses focus. An unparsable amount shows a message and puts focus back;
        /// otherwise the words are refreshed and the text is reformatted with its commas removed
        /// first.
        /// </summary>
        private void txtJE_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (!checkJe())
            {
                MessageBox.Show("金额输入不合法,请重新输入！");
                txtJE.Focus();
                return;
            }
            JeToUpper();
            txtJE.Text = ZJPubFunction.FormatNumber(txtJE.Text.ToString().Replace(",", ""), "2");
        }

        /// <summary>
        /// Returns true when the text, with commas removed, parses as a double; empty text counts
        /// as 0 and passes.
        /// </summary>
        private bool checkJe()
        {
            string sJe = txtJE.Text;
            if (sJe == string.Empty)
            {
                sJe = "0";
            }
            sJe = sJe.Replace(",", "");
            try
            {
                Convert.ToDouble(sJe);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 修改按钮事件(btnXG_Click)
        /// <summary>
        /// Switches to update mode and unlocks the card and the linked account buttons for the
        /// current row.
        /// </summary>
        private void btnXG_Click(object sender, System.EventArgs e)
        {
            ifSaveFlag = "U";
            canFocus();
            btnLRAdd.Enabled = true;
            btnLRDel.Enabled = true;
        }
        #endregion
		
		#region 删除按钮事件(btn_Del_Click)
        /// <summary>
        /// Deletes the agreement on the server by its ZJXYB_NM. A non-empty error text stops with a
        /// message; on success the agreement number is released and the list reloaded.
        /// </summary>
        private void ZJNBDQBill_DataDelete(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
		{
            string sErr = "";
            ZJXYPubClient.GetSrv().ZJXYBDEL(e.Row["zjxyb_nm"].ToString(), ref sErr);
         
            if (sErr.Length > 0)
            {
                MessageBox.Show("删除失败！" + sErr);
                return;                
            }
            else
            {
                MessageBox.Show("删除成功！");
            }
            //修改流水号
            BillCode("Del");

            LoadData();
		}

        /// <summary>
        /// Returns the form to browse state and, if an add was in progress, releases the number
        /// reserved for it.
        /// </summary>
        private void btn_Del_Click(object sender, System.EventArgs e)
        {
            this.State = "B";
            if (ifSaveFlag == "A")
            {
                //修改流水号
                BillCode("Del");
            }
        }
		
		#endregion

		#region 数据校验事件(CheckData)
		/// <summary>
		/// Shows a message and moves focus to the box when its text is empty.
		/// </summary>
		private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb,string tbName)
		{
			if(tb.Text.Length == 0)
			{
				MessageBox.Show(tbName+"不能为空!");
				tb.Focus();
				return false;
			}
			return true;

		}
		//数据校验
		private bool NullCheck()
		{
            // The checks run in order (amount, applicant, date), and the first empty field stops
            // the rest.
            if (IsNullMessage(txtJE, "金额") && IsNullMessage(txtSQR, "申请人") &&
                IsNullMessage(txtSQRQ, "申请日期") )
            {

            }
            else
            {
                return false;
            }
			return true;
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; null becomes
		/// an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		#endregion


        #region 加载关联账户台账
        /// <summary>
        /// Appends a blank account row and opens the grid for editing. Only the account number
        /// column is made editable, since the name column is read-only in the designer and gets
        /// filled by the help lookup.
        /// </summary>
        private void btnLRAdd_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable table = new DataTable();
            table = LRDs.Tables["ZJXYZH"];
            System.Data.DataRow newRow = table.NewRow();
            table.Rows.Add(newRow);
            dataGridExTableStyle2.ReadOnly = false;
            grid2.ReadOnly = false;
            zhbh.ReadOnly = false;
            
        }

        /// <summary>
        /// Removes the account row at the binding position; a position of -1 means no row is
        /// selected, and nothing is removed.
        /// </summary>
        private void btnLRDel_Click(object sender, System.EventArgs e)
        {
            if (type.Position != -1)
            {
                LRDs.Tables[0].Rows.RemoveAt(type.Position);
            }

        }

        /// <summary>
        /// 判断LRDS是否发生变化
        /// </summary>
        /// <returns>变化返回True,否则返回False</returns>
        private bool ifGrid2Changed()
        {
            // Any row that is added or modified, rather than Unchanged, counts as a change.
            foreach (DataRow row in LRDs.Tables["ZJXYZH"].Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                    return true;
            }
            return false;

        }

        /// <summary>
        /// Writes the first help result into the current account row. It acts only when the grid is
        /// editable, the position is in range and the column is zjzh_zhbh.
        /// </summary>
        private void grid2_Help(object sender, Zalsatix.GS.Public.Biz.Control.HelpResultInfoArgs e)
        {
            if (grid2.ReadOnly)
            {
                return;
            }
            if (type.Position < 0 || type.Position > grid2.RowsCount)
            {
                return;
            }
            Zalsatix.GS.Public.Biz.Control.HelpResultInfo[] oResult = e.HelpResult;
            string psColName = e.ColumnName;

            if (psColName.ToLower() != "zjzh_zhbh")
            {
                return;
            }
            DataGridTextBoxColumnEx col = (DataGridTextBoxColumnEx)dataGridExTableStyle2.GridColumnStyles[e.ColumnName];
            
            if (oResult != null)
            {
                switch (psColName.ToLower())
                {
                    case "zjzh_zhbh":

                        // A result without an Oid leaves the row as it is.
                        if (oResult[0].Oid == "" || oResult[0].Oid == null)
                        {
                            return;
                        }
                        // The internal id, code and name go to ZJXYZH_ZHNM, zjzh_zhbh and ZJZH_MC
                        // respectively.
                        LRDs.Tables["ZJXYZH"].Rows[type.Position]["ZJXYZH_ZHNM"] = oResult[0].Oid;
                        LRDs.Tables["ZJXYZH"].Rows[type.Position]["zjzh_zhbh"] = oResult[0].Code;
                        LRDs.Tables["ZJXYZH"].Rows[type.Position]["ZJZH_MC"] = oResult[0].Name;
                        break;
                    case "ZJXYZH_DYBL":
                        break;
                    default:
                        break;
                }
                // Shows the chosen code in the cell that is being edited.
                col.EditText = oResult[0].Code;
            }
        }

        private void grid2_HelpBefore(object sender, Zalsatix.GS.Public.Biz.Control.HelpResultInfoArgs e)
        {
            // Limits the account help to accounts with zjzh_nwbz '0' belonging to the current
            // institution, with the institution code quoted through SqlText.
            zhbh.HelpWhere = " zjzh_nwbz='0' and zjzh_jgbh='" + SqlText(psCurZJJGBH) + "'";
        }

        /// <summary>
        /// In the normal mode, when the list came back empty or its first row has no internal id,
        /// this fills the blank row in ds with a new number, the applicant, the date and the unit,
        /// and puts the form into add state.
        /// </summary>
        private void ZJXEXYSQBill_Load(object sender, System.EventArgs e)
        {
            if (lcflag == "1")
            {
                return;
            }
            if (pds.Tables[0].Rows.Count == 0 || pds.Tables[0].Rows[0]["zjxyb_nm"].ToString() == string.Empty)
            {
                canFocus();
                //获取单据编号
                mFirstPrefix = psCurZJJGBH;
                mSecondPrefix = psCompany;
                ZJJSPubClient.GetSrv().GetprefixObject(mClassSetCode, ref mFirstPrefix, ref mSecondPrefix);
                mDJBH = PubFunctionClient.Current.GenerateCode(mClassSetCode, mFirstPrefix, mSecondPrefix);
                txtXYBH.Text = mDJBH;
                //当新增一条单据时，先将此单据号记下，以便当不存储此单据时取消此单据占用的单据号，以使再次取单据号时依然使用当前的单据号
                vsNewADDBH = mDJBH;

                txtDW.Text = mDWMC;               

                ds.Tables[0].Rows[0]["zjxyb_tzlx"] = "1";
                ds.Tables[0].Rows[0]["zjxyb_xybh"] = mDJBH;
                ds.Tables[0].Rows[0]["zjxyb_sqr"] = vsCZR;
                ds.Tables[0].Rows[0]["zjxyb_sqrq"] = vsXTRQ;
                ds.Tables[0].Rows[0]["lsbzdw_dwmc"] = mDWMC;
                this.State = "A";

                ifSaveFlag = "A";
            }
        }
		#endregion

        #region 保存按钮事件(btn_Save_Click)
        /// <summary>
        /// Saves the current card row together with its linked accounts.
        /// </summary>
        private void btn_Save_Click(object sender, System.EventArgs e)
        {

            // Position -1 means the card has no current row.
            if (dataMgr.Position == -1)
            {
                return;
            }
            if (!NullCheck())
            {
                return;
            }
            // Runs only after checkJe passes, so the conversion here does not throw; a zero amount
            // is refused.
            if (checkJe() && Convert.ToDouble(txtJE.Text.Replace(",", "")) == 0)
            {
                MessageBox.Show("请输入金额！");
                return;
            }

            // At least one linked account is required.
            if (LRDs.Tables["ZJXYZH"].Rows.Count == 0)
            {
                MessageBox.Show("请输入关联账户！");
                return;
            }
            // Stamps institution, unit and type from the Where filter, fills the currency only
            // when it is empty, clears TZLX, and sets SFZC to "0" and the status to '01'.
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JGBH"] = psCurZJJGBH;
            if (ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZBH"].ToString().Length == 0)
            {
                ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZBH"] = cczhBZBH;
            }
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_DWBH"] = mDWBH;
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_LXBH"] = vsXYLX;
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_TZLX"] = "";
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_SFZC"] = "0";
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"] = "01";

            string psFlag = "";
            // The second test is applied last, so psFlag ends as "2" whenever the mode is "U" or
            // the row already has an internal id; it is "1" only for a row with no id in a mode
            // other than "U".
            if (ifSaveFlag == "A" || ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_NM"].ToString() == string.Empty)
            {
                psFlag = "1";
            }
            if (ifSaveFlag == "U" || ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_NM"].ToString() != string.Empty)
            {
                psFlag = "2";
            }
            // The date is sent without its dots, so yyyy.MM.dd becomes yyyyMMdd.
            ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_SQRQ"] = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_SQRQ"].ToString().Replace(".", "");
            // Copies only the current row into a one-row data set that has the same schema as ds.
            DataSet newData = ds.Copy();
            newData.Clear();
            DataRow rowTemp = newData.Tables[0].NewRow();
            for (int i = 0; i < newData.Tables[0].Columns.Count; i++)
            {
                rowTemp[i] = ds.Tables[0].Rows[dataMgr.Position][i];
            }
            newData.Tables[0].Rows.Add(rowTemp);
           
            //格式化存入数据

            string strERR = string.Empty;


            // Copies the displayed amount back into ZJXYB_JE before the data is sent.
            FormateDataSource.CopyJE(newData, "FormatedJE", "ZJXYB_JE");

            //调用服务端方法保存
            strERR = ZJXYPubClient.GetSrv().ZJXYSQSave(newData, LRDs, psFlag);
            // A non-empty result is an error message; the list is then reloaded from the server.
            if (strERR.Length > 0)
            {
                MessageBox.Show("保存失败！" + strERR);
                LoadData();
                return;
            }
            else
            {
                MessageBox.Show("保存成功！");
                ifSaveFlag = "S";

                //修改流水号
                BillCode("Save");

                cannotFocus();
                // Puts the dots back by slicing the first eight characters of txtSQRQ, which still
                // holds the dotless yyyyMMdd form that was sent.
                ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_SQRQ"] = txtSQRQ.Text.Substring(0, 4) + "." + txtSQRQ.Text.Substring(4, 2) + "." + txtSQRQ.Text.Substring(6, 2);
                //刷新数据
                LoadData();
                LoadData();

            }
        }
        
        #endregion 

        #region 提交审批
        /// <summary>
        /// Sends the current saved agreement into approval. Unsaved changes block it, because
        /// ifSaveFlag must be "S".
        /// </summary>
        private void buttonEx1_Click(object sender, System.EventArgs e)
        {
            //先确定有数据
            if (dataMgr.Position == -1)
            {
                return;
            }


            //校验是否保存
            if (ifSaveFlag != "S")
            {
                MessageBox.Show("数据已经改变，请首先保存！");
                return;
            }


            //必须的变量
            string sErr = string.Empty;
            string sReturn = string.Empty;
            string xyzt = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZT"].ToString().Trim();
            string XYBH = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYBH"].ToString().Trim();
            string BZ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString().Trim();
            string v_JE = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JE"].ToString().Trim();
            // The stored amount is shown with group separators and two decimals; for example,
            // 1234567.8 becomes "1,234,567.80".
            if (v_JE.Trim().Length > 0)
            {
                double v_JE2 = Convert.ToDouble(v_JE);
                v_JE = v_JE2.ToString("###,###,###,###,##0.00");
            }
            string stooltip = "协议编号：" + XYBH + "  备注："
                + BZ + "  金额：" + v_JE;
            string djid = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
            string assemblyName = @"Zalsatix.ZJGL.ZJ.XY.WS.dll";
            string className = "Zalsatix.ZJGL_ZJ.XY.Common.ZJDepositMgr";

            // Starts the workflow for this agreement id with a summary tooltip; sReturn receives
            // the workflow number.
            bool result = ZJWorkFlowClient.StartWorkFlow(psCompany, "ZJXYGLD",
                      djid, stooltip, assemblyName, className, "", ref sReturn);

            if (result)
            {
                // The status is updated only when a workflow number comes back.
                if (sReturn != null && sReturn != string.Empty)
                {
                    //存储本条记录的工作流编号
                    string sSql;
                    // Sets status '02' and stores the workflow number, but only if the row still
                    // has the status that was read here and that status is '01' or '05'.
                    sSql = "update ZJXYB SET ZJXYB_XYZT='02',ZJXYB_BZ01='" + SqlText(sReturn) + "' WHERE ZJXYB_NM='" + SqlText(djid) + "'" + "  and ZJXYB_XYZT in('01','05') " + " and ZJXYB_XYZT='" + SqlText(xyzt) + "'";
                    try
                    {
                        PubFunctionClient.Current.ExecuteUpdateSql(sSql);
                    }
                    catch (Exception exp)
                    {
                        // An update error is shown, and the success message and reload still
                        // follow.
                        ExceptionWnd.ShowException(exp);
                    }
                    MessageBox.Show("提交审批流成功！");
                    LoadData();
                }
            }
        }
        #endregion

        #region 关闭单据编码
        /// <summary>
        /// Commits ("Save") or releases ("Del") an agreement number using the same class set and
        /// prefixes that reserved it; an empty number does nothing.
        /// </summary>
        private void BillCode(string psFlag)
        {
            try
            {
                string psBillCode = txtXYBH.Text.Trim();
                if (ifSaveFlag == "A")
                {
                    // While adding, the number reserved on add is used rather than the text box,
                    // which may have been rebound to another row.
                    psBillCode = vsNewADDBH;
                }
                if (psBillCode.Length > 0)
                {
                    if (psFlag == "Del")
                    {
                        PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, psBillCode, "delete");
                    }
                    else if (psFlag == "Save")
                    {
                        PubFunctionClient.Current.BillCodeSaveBillFlowNoRecords(mClassSetCode, mFirstPrefix, mSecondPrefix, psBillCode, "save");
                    }

                }
            }
            catch (System.Exception exp)
            {
                // Any failure is passed on to the calling handler.
                throw exp;
            }
        }
        #endregion

        /// <summary>
        /// When the form closes during an add, this checks whether the reserved number was already
        /// stored for this institution; if it was not, the number is released so that it can be
        /// issued again.
        /// </summary>
        private void ZJXEXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ifSaveFlag == "A")
            {
                string sSql = "select 1 from zjxyb where zjxyb_jgbh='" + SqlText(psCurZJJGBH) + "' and zjxyb_xybh='" + SqlText(vsNewADDBH) + "'";
                System.Data.DataSet dsBH = PubFunctionClient.Current.ExecSQL(sSql);
                if (dsBH != null && dsBH.Tables.Count > 0 && dsBH.Tables[0].Rows.Count > 0)
                {
                    return;
                }
                else
                {
                    BillCode("Del");
                }
           
            }
           
        }

    }
}
