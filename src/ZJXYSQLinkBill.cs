/*
 * Shows one agreement application record read-only, on a form with a list at the top and a card at
 * the bottom, plus a side grid of linked accounts. DictLoad reads the agreement's type code
 * through getCKLB into vsXYLX. When lcflag is "1", GetData loads the record for primaryKeyValue
 * from the service, adds formatted amount and date columns, and hands the DataSet to the base
 * form. CardBind then binds the card fields, and vsXYLX decides which ones it binds. CardBind
 * depends on vsXYLX already being set; with it still empty, only the common fields and txtJE are
 * bound.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;

using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;

using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;

namespace Zalsatix.Deposit.Control
{
	public class ZJXYSQLinkBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
	{
		private System.ComponentModel.Container components = null;

		Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
		private System.Windows.Forms.Label label18;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtJE;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtZY;
		private System.Windows.Forms.Label label29;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQRQ;
		private System.Windows.Forms.Label label26;
		private Zalsatix.GS.Public.Biz.Control.DataGridEx grid2;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx ModifyButton;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
		private System.Windows.Forms.Label label777;
		private string psRespID;
		private string psCompany;
		private string mIsSeriesBillCode;
		private string vsCZR="";
		private string vsXTRQ="";
		public string mClassSetCode = "ZJXYGLD";
		private string vsXYLX="";
		private DataSet pds;
        private DataSet LRDs;

		private string lcflag="0";
		private BindingManagerBase type; 

		private string primaryKeyValue = string.Empty;

		private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;

		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle2;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx zhbh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx dybl;
        public ButtonEx buttonEx1;
		private string where="";
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtSHXBZH;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHJE;
		private Zalsatix.GS.Public.Biz.Control.TextHelp txtCCZH;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label3;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXBJE;
		private System.Windows.Forms.Label label4;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBZ;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comBoxTZFS;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBank;
		private System.Windows.Forms.Label label7;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtTZED;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtTZBL;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label5;
		
		public ZJXYSQLinkBill()
		{
			InitializeComponent();
		}
		/// <summary>
		/// flag "1" turns on loading in GetData and disables the submit button; nm is the agreement
		/// key that getCKLB and the service query use.
		/// </summary>
		public ZJXYSQLinkBill(string flag,string nm)
		{
			InitializeComponent();
			this.lcflag=flag;
			this.primaryKeyValue=nm;
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		public string Where 
		{
			get 
			{
				return where;
			}
			set 
			{
				where = value;
			}

		}

		public string LcFlag
		{
			get
			{
				return lcflag;
			}
			set
			{
				lcflag =value;
			}
		}

		public string PrimaryKeyValue
		{
			get
			{
				return primaryKeyValue;
			}
			set
			{
				primaryKeyValue =value;
			}
		}



		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXYSQLinkBill));
			this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label18 = new System.Windows.Forms.Label();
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
			this.ModifyButton = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
			this.buttonEx1 = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.txtSHXBZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
			this.txtSHJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
			this.label6 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtXBJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtBZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.comBoxTZFS = new System.Windows.Forms.ComboBox();
			this.txtBank = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label7 = new System.Windows.Forms.Label();
			this.txtTZED = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.txtTZBL = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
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
			this.panelEx1.Controls.Add(this.comBoxTZFS);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.txtTZED);
			this.panelEx1.Controls.Add(this.txtTZBL);
			this.panelEx1.Controls.Add(this.label8);
			this.panelEx1.Controls.Add(this.label10);
			this.panelEx1.Controls.Add(this.txtBZ);
			this.panelEx1.Controls.Add(this.txtBank);
			this.panelEx1.Controls.Add(this.label7);
			this.panelEx1.Controls.Add(this.label9);
			this.panelEx1.Controls.Add(this.txtSHJE);
			this.panelEx1.Controls.Add(this.txtXBJE);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.txtSHXBZH);
			this.panelEx1.Controls.Add(this.txtCCZH);
			this.panelEx1.Controls.Add(this.label6);
			this.panelEx1.Controls.Add(this.label14);
			this.panelEx1.Controls.Add(this.grid2);
			this.panelEx1.Controls.Add(this.txtSQRQ);
			this.panelEx1.Controls.Add(this.txtSQR);
			this.panelEx1.Controls.Add(this.label26);
			this.panelEx1.Controls.Add(this.label777);
			this.panelEx1.Controls.Add(this.txtZY);
			this.panelEx1.Controls.Add(this.label29);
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
			this.btn_Save.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Back
			// 
			this.btn_Back.Location = new System.Drawing.Point(330, 16);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(227, 16);
			this.btn_Del.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(155, 16);
			this.btn_Add.Size = new System.Drawing.Size(0, 0);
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
			this.pnlButton.Controls.Add(this.ModifyButton);
			this.pnlButton.Location = new System.Drawing.Point(24, 395);
			this.pnlButton.Size = new System.Drawing.Size(720, 45);
			this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
			this.pnlButton.Controls.SetChildIndex(this.ModifyButton, 0);
			this.pnlButton.Controls.SetChildIndex(this.buttonEx1, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
			this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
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
			this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtDW.Location = new System.Drawing.Point(314, 8);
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
			this.txtDW.Size = new System.Drawing.Size(171, 21);
			this.txtDW.StandardParameterCodeValue = "";
			this.txtDW.StandardParameterNameValue = "";
			this.txtDW.StandardParameterOidValue = "";
			this.txtDW.StandardParameterTextValue = "";
			this.txtDW.TabIndex = 2;
			this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtDW.UseValue = false;
			this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(252, 8);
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
			this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtXYBH.Location = new System.Drawing.Point(87, 7);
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
			this.txtXYBH.Size = new System.Drawing.Size(160, 21);
			this.txtXYBH.StandardParameterCodeValue = "";
			this.txtXYBH.StandardParameterNameValue = "";
			this.txtXYBH.StandardParameterOidValue = "";
			this.txtXYBH.StandardParameterTextValue = "";
			this.txtXYBH.TabIndex = 1;
			this.txtXYBH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtXYBH.UseValue = false;
			this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(18, 8);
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
			this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtJE.Location = new System.Drawing.Point(87, 87);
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
			this.txtJE.Size = new System.Drawing.Size(160, 21);
			this.txtJE.StandardParameterCodeValue = "";
			this.txtJE.StandardParameterNameValue = "";
			this.txtJE.StandardParameterOidValue = "";
			this.txtJE.StandardParameterTextValue = "";
			this.txtJE.TabIndex = 8;
			this.txtJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtJE.UseValue = false;
			this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(26, 87);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 23);
			this.label18.TabIndex = 192;
			this.label18.Text = "金    额：";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtZY.Location = new System.Drawing.Point(87, 137);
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
			this.txtZY.Size = new System.Drawing.Size(398, 21);
			this.txtZY.StandardParameterCodeValue = "";
			this.txtZY.StandardParameterNameValue = "";
			this.txtZY.StandardParameterOidValue = "";
			this.txtZY.StandardParameterTextValue = "";
			this.txtZY.TabIndex = 9;
			this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtZY.UseValue = false;
			this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(26, 137);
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
			this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calender;
			this.txtSQRQ.Location = new System.Drawing.Point(322, 161);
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
			this.txtSQRQ.Size = new System.Drawing.Size(163, 21);
			this.txtSQRQ.StandardParameterCodeValue = "";
			this.txtSQRQ.StandardParameterNameValue = "";
			this.txtSQRQ.StandardParameterOidValue = "";
			this.txtSQRQ.StandardParameterTextValue = "";
			this.txtSQRQ.TabIndex = 199;
			this.txtSQRQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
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
			this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtSQR.Location = new System.Drawing.Point(87, 161);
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
			this.txtSQR.Size = new System.Drawing.Size(160, 21);
			this.txtSQR.StandardParameterCodeValue = "";
			this.txtSQR.StandardParameterNameValue = "";
			this.txtSQR.StandardParameterOidValue = "";
			this.txtSQR.StandardParameterTextValue = "";
			this.txtSQR.TabIndex = 198;
			this.txtSQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtSQR.UseValue = false;
			this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(241, 161);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(72, 23);
			this.label26.TabIndex = 197;
			this.label26.Text = "申请日期：";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label777
			// 
			this.label777.BackColor = System.Drawing.Color.Transparent;
			this.label777.Location = new System.Drawing.Point(26, 161);
			this.label777.Name = "label777";
			this.label777.Size = new System.Drawing.Size(65, 23);
			this.label777.TabIndex = 196;
			this.label777.Text = "申 请 人：";
			this.label777.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.grid2.CaptionFont = new System.Drawing.Font("宋体", 9F);
			this.grid2.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.grid2.CaptionText = "               关联账户表";
			this.grid2.DataMember = "";
			this.grid2.EnterKeySupport = true;
			this.grid2.FlatMode = true;
			this.grid2.Font = new System.Drawing.Font("宋体", 9F);
			this.grid2.FullRowSelect = false;
			this.grid2.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.grid2.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.grid2.HeaderFont = new System.Drawing.Font("宋体", 9F);
			this.grid2.HeaderForeColor = System.Drawing.Color.White;
			this.grid2.HoverRow = false;
			this.grid2.LinkColor = System.Drawing.Color.White;
			this.grid2.Location = new System.Drawing.Point(491, 8);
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
			this.grid2.Size = new System.Drawing.Size(229, 147);
			this.grid2.StandardParameter = "";
			this.grid2.TabIndex = 200;
			this.grid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							   this.dataGridExTableStyle2});
			// 
			// dataGridExTableStyle2
			// 
			this.dataGridExTableStyle2.AllowSorting = false;
			this.dataGridExTableStyle2.AlternatingBackColor = System.Drawing.Color.White;
			this.dataGridExTableStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.dataGridExTableStyle2.DataGrid = this.grid2;
			this.dataGridExTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.zhbh,
																													this.dybl});
			this.dataGridExTableStyle2.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.dataGridExTableStyle2.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.dataGridExTableStyle2.HeaderFont = new System.Drawing.Font("宋体", 9F);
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
			// ModifyButton
			// 
			this.ModifyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.ModifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ModifyButton.DisplayBox = true;
			this.ModifyButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
			this.ModifyButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
			this.ModifyButton.Location = new System.Drawing.Point(299, 16);
			this.ModifyButton.Name = "btnXG";
			this.ModifyButton.Size = new System.Drawing.Size(0, 0);
			this.ModifyButton.SizeToLabel = true;
			this.ModifyButton.TabIndex = 40;
			this.ModifyButton.Tag = "save";
			this.ModifyButton.Text = "修改(&M)";
			// 
			// dataGridExTableStyle1
			// 
			this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.White;
			this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.dataGridExTableStyle1.DataGrid = this.grid1;
			this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.xybh,
																													this.je,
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
			// buttonEx1
			// 
			this.buttonEx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonEx1.DisplayBox = true;
			this.buttonEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageDisabled")));
			this.buttonEx1.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("buttonEx1.ImageEnabled")));
			this.buttonEx1.Location = new System.Drawing.Point(443, 16);
			this.buttonEx1.Name = "buttonEx1";
			this.buttonEx1.Size = new System.Drawing.Size(0, 0);
			this.buttonEx1.SizeToLabel = true;
			this.buttonEx1.TabIndex = 43;
			this.buttonEx1.Tag = "save";
			this.buttonEx1.Text = "提交审批(&T)";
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
			this.txtSHXBZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Support;
			this.txtSHXBZH.Location = new System.Drawing.Point(87, 60);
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
			this.txtSHXBZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHbh='@@'\r\n\r\n";
			this.txtSHXBZH.Size = new System.Drawing.Size(160, 21);
			this.txtSHXBZH.StandardParameterCodeValue = "";
			this.txtSHXBZH.StandardParameterNameValue = "";
			this.txtSHXBZH.StandardParameterOidValue = "";
			this.txtSHXBZH.StandardParameterTextValue = "";
			this.txtSHXBZH.TabIndex = 232;
			this.txtSHXBZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSHXBZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtSHXBZH.UseValue = false;
			this.txtSHXBZH.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtSHXBZH.WhereInfo = "";
			// 
			// txtSHJE
			// 
			this.txtSHJE.AcceptReturn = false;
			this.txtSHJE.AcceptTab = false;
			this.txtSHJE.BackColor = System.Drawing.Color.White;
			this.txtSHJE.CodeField = "";
			this.txtSHJE.CodeValue = "";
			this.txtSHJE.ConvertNeed = false;
			this.txtSHJE.EnterKeySupport = true;
			this.txtSHJE.HelpImage = null;
			this.txtSHJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtSHJE.Location = new System.Drawing.Point(314, 90);
			this.txtSHJE.MaskFormat = "";
			this.txtSHJE.MaxLength = 1024;
			this.txtSHJE.Multiline = false;
			this.txtSHJE.Name = "txtSHJE";
			this.txtSHJE.NameField = "";
			this.txtSHJE.NameValue = "";
			this.txtSHJE.NeedValid = true;
			this.txtSHJE.OidField = "";
			this.txtSHJE.OidValue = "";
			this.txtSHJE.PasswordChar = '\0';
			this.txtSHJE.PromptChar = "";
			this.txtSHJE.ReadOnly = true;
			this.txtSHJE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSHJE.Size = new System.Drawing.Size(171, 21);
			this.txtSHJE.StandardParameterCodeValue = "";
			this.txtSHJE.StandardParameterNameValue = "";
			this.txtSHJE.StandardParameterOidValue = "";
			this.txtSHJE.StandardParameterTextValue = "";
			this.txtSHJE.TabIndex = 230;
			this.txtSHJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSHJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtSHJE.UseValue = false;
			this.txtSHJE.ValidString = "['=<>%*()\"]|[-]{2}";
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
			this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Support;
			this.txtCCZH.Location = new System.Drawing.Point(87, 33);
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
			this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE  zjzh_state='3'  and  ZJZH_ZHbh='@" +
				"@'\r\n";
			this.txtCCZH.Size = new System.Drawing.Size(160, 21);
			this.txtCCZH.StandardParameterCodeValue = "";
			this.txtCCZH.StandardParameterNameValue = "";
			this.txtCCZH.StandardParameterOidValue = "";
			this.txtCCZH.StandardParameterTextValue = "";
			this.txtCCZH.TabIndex = 229;
			this.txtCCZH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtCCZH.UseValue = false;
			this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
			this.txtCCZH.WhereInfo = "";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(-5, 65);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 14);
			this.label6.TabIndex = 233;
			this.label6.Text = "上划下拨账户：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(19, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 14);
			this.label14.TabIndex = 231;
			this.label14.Text = "协议账户：";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(248, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 18);
			this.label3.TabIndex = 234;
			this.label3.Text = "上划限额：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.txtXBJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtXBJE.Location = new System.Drawing.Point(314, 62);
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
			this.txtXBJE.Size = new System.Drawing.Size(171, 21);
			this.txtXBJE.StandardParameterCodeValue = "";
			this.txtXBJE.StandardParameterNameValue = "";
			this.txtXBJE.StandardParameterOidValue = "";
			this.txtXBJE.StandardParameterTextValue = "";
			this.txtXBJE.TabIndex = 235;
			this.txtXBJE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtXBJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtXBJE.UseValue = false;
			this.txtXBJE.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(250, 66);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 18);
			this.label4.TabIndex = 236;
			this.label4.Text = "下拨限额：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(252, 39);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 14);
			this.label9.TabIndex = 238;
			this.label9.Text = "币    种：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtBZ.Location = new System.Drawing.Point(312, 35);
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
			this.txtBZ.Size = new System.Drawing.Size(50, 21);
			this.txtBZ.StandardParameterCodeValue = "";
			this.txtBZ.StandardParameterNameValue = "";
			this.txtBZ.StandardParameterOidValue = "";
			this.txtBZ.StandardParameterTextValue = "";
			this.txtBZ.TabIndex = 237;
			this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtBZ.UseValue = false;
			this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// comBoxTZFS
			// 
			this.comBoxTZFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comBoxTZFS.Location = new System.Drawing.Point(87, 113);
			this.comBoxTZFS.Name = "comBoxTZFS";
			this.comBoxTZFS.Size = new System.Drawing.Size(66, 20);
			this.comBoxTZFS.TabIndex = 240;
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
			this.txtBank.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtBank.Location = new System.Drawing.Point(423, 35);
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
			this.txtBank.Size = new System.Drawing.Size(62, 21);
			this.txtBank.StandardParameterCodeValue = "";
			this.txtBank.StandardParameterNameValue = "";
			this.txtBank.StandardParameterOidValue = "";
			this.txtBank.StandardParameterTextValue = "";
			this.txtBank.TabIndex = 242;
			this.txtBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBank.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtBank.UseValue = false;
			this.txtBank.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(358, 39);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 14);
			this.label7.TabIndex = 241;
			this.label7.Text = "所属银行：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			this.txtTZED.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtTZED.Location = new System.Drawing.Point(360, 112);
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
			this.txtTZED.Size = new System.Drawing.Size(125, 21);
			this.txtTZED.StandardParameterCodeValue = "";
			this.txtTZED.StandardParameterNameValue = "";
			this.txtTZED.StandardParameterOidValue = "";
			this.txtTZED.StandardParameterTextValue = "";
			this.txtTZED.TabIndex = 246;
			this.txtTZED.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTZED.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtTZED.UseValue = false;
			this.txtTZED.ValidString = "['=<>%*()\"]|[-]{2}";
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
			this.txtTZBL.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.none;
			this.txtTZBL.Location = new System.Drawing.Point(217, 113);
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
			this.txtTZBL.Size = new System.Drawing.Size(70, 21);
			this.txtTZBL.StandardParameterCodeValue = "";
			this.txtTZBL.StandardParameterNameValue = "";
			this.txtTZBL.StandardParameterOidValue = "";
			this.txtTZBL.StandardParameterTextValue = "";
			this.txtTZBL.TabIndex = 245;
			this.txtTZBL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtTZBL.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.VarChar;
			this.txtTZBL.UseValue = false;
			this.txtTZBL.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(290, 116);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 14);
			this.label8.TabIndex = 244;
			this.label8.Text = "透支额度：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(153, 115);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 14);
			this.label10.TabIndex = 243;
			this.label10.Text = "透支比例：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(24, 117);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 14);
			this.label5.TabIndex = 247;
			this.label5.Text = "透支方式：";
			// 
			// ZJXYSQLinkBill
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(786, 511);
			this.Name = "ZJXYSQLinkBill";
			this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.Viewing;
			this.State = "B";
			this.Text = "协议申请联查界面";
			this.GetData += new Zalsatix.GS.Public.Biz.Control.GridDataEventHandler(this.ZJNBDQBill_GetData);
			this.Load += new System.EventHandler(this.ZJXEXYSQBill_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ZJXEXYSQBill_Closing);
			this.CardBind += new Zalsatix.GS.Public.Biz.Control.GridCardEventHandler(this.ZJNBDQBill_CardBind);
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


		/// <summary>
		/// Fills the login context fields and the dictionary client, then sets vsXYLX, which
		/// CardBind uses later.
		/// </summary>
		private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
		{
			psCompany = PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psRespID = PubFunctionClient.Current.GetLoginValue("","Respid");
			vsCZR =PubFunctionClient.Current.GetLoginValue("","UserName");
			vsXTRQ= PubFunctionClient.Current.GetCurrentDate();
			mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);

			// 初始默认的字典客户端
			try
			{
				// Skipping client creation in design mode keeps the designer from calling the
				// service; if creation fails, only a message is shown and dict_Client stays null.
				if (!this.DesignMode)
				{
					dict_Client = new Dict_Client(this.ProcessID);
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}

			if(lcflag=="1")
			{
				//主界面查询，只能查看，不能操作
				buttonEx1.Enabled =false ;
			}
			// Returns an empty string when no agreement row matches, so none of the type-specific
			// branches in CardBind run.
			vsXYLX = this.getCKLB(primaryKeyValue);

			if(vsXYLX=="05")
			{
				// The combo gets its rows only for type "05", which is also the only type CardBind
				// binds SelectedValue for.
				comboBoxTZFS_DataBind(comBoxTZFS);
			}
			// The combo is always disabled, so it only displays the overdraft method.
			comBoxTZFS.Enabled = false;
		}

		/// <summary>
		/// Builds a two-row Key/Value table ("1" by ratio, "2" by amount) and preselects "1"; a
		/// later SelectedValue binding to ZJXYB_TZFS replaces that with the record's value.
		/// </summary>
		public void comboBoxTZFS_DataBind(ComboBox vColObj)
		{
			DataTable  lsHelpTable = new DataTable();
			lsHelpTable.Columns.Add("Key",System.Type.GetType("System.String"));
			lsHelpTable.Columns.Add("Value",System.Type.GetType("System.String"));

			DataRow newRow = lsHelpTable.NewRow();

			newRow["Key"] = "1";
			newRow["Value"] = "按比例透支";
				
			lsHelpTable.Rows.Add(newRow);

			newRow = lsHelpTable.NewRow();

			newRow["Key"] = "2";
			newRow["Value"] = "按额度透支";
				
			lsHelpTable.Rows.Add(newRow);

			vColObj.DataSource = lsHelpTable;
			vColObj.ValueMember = "Key";
			vColObj.DisplayMember = "Value";
			vColObj.SelectedValue = "1";
		}
		/// <summary>
		/// Does nothing unless lcflag is "1", so e.newDataSet stays unset and the list stays empty.
		/// </summary>
		private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
		{
			string psError = "";
			string sRet="";

			if (lcflag=="1")
			{
				sRet = ZJXYPubClient.GetSrv().ZJXYBPLCX("1",this.primaryKeyValue,"","","","","","",ref pds,ref psError);
				// "1" means success and "-1" means failure; any other return value is ignored
				// without a message.
				if (sRet == "1")
				{
					//主界面查询，当本界面的表格为查询结果
					e.newDataSet = this.pds;

					//格式化金额
					FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
					// Formated_SHJE and Formated_XHJE are read only by CardBind, and only for type
					// "07"; FormatedJE feeds the je grid column, txtJE and txtTZED.
					FormateDataSource.FormateJE(ref pds,"ZJXYB_SHJE","Formated_SHJE");
					FormateDataSource.FormateJE(ref pds,"ZJXYB_XHJE","Formated_XHJE");
					
					//转换日期格式
					FormateDataSource.FormateDate(ref pds,"ZJXYB_SQRQ");
					
                    
				}
				else if(sRet == "-1")
				{
					MessageBox.Show("获取存款协议列表出错！"+psError);
				}
			}
			
		}

		

		/// <summary>
		/// Loads the accounts linked to agreement key xynm into the side grid; a null result leaves
		/// the grid unchanged.
		/// </summary>
		private void GetBillLR(string xynm)
		{
			ZJXYPubClient.GetSrv().ZJZHBCX(xynm,ref LRDs);
			if (LRDs == null)
			{
				return;
			}
			// The rename has to match dataGridExTableStyle2.MappingName, otherwise the zhbh and
			// dybl column styles would not apply to the table.
			LRDs.Tables[0].TableName = "ZJXYZH";
			this.dataGridExTableStyle2.MappingName = "ZJXYZH";
			this.grid2.DataSource = this.LRDs.Tables["ZJXYZH"];
			type = this.BindingContext[LRDs.Tables[0]];
		}
		private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
		{
			// An empty table leaves every field unbound, including the type-specific ones below.
			if (e.Table.Rows.Count <= 0)
			{
				return;
			}

			this.txtXYBH.BindData("Text",e.Table,"ZJXYB_XYBH");

			this.txtDW.BindData("Text",e.Table,"LSBZDW_DWMC");
			this.txtCCZH.BindData("Text",e.Table,"XYZHMC");
			this.txtSHXBZH.BindData("Text",e.Table,"DFZHMC");

			this.txtBZ.BindData("Text",e.Table,"LSWBZD_BZMC");

			// Type "05" shows the amount in txtTZED as the overdraft limit instead of in txtJE.
			if (vsXYLX != "05")
			{
				this.txtJE.BindData("Text",e.Table,"FormatedJE");
			}
			if (vsXYLX == "07")
			{
				this.txtSHJE.BindData("Text",e.Table,"Formated_SHJE");
				this.txtXBJE.BindData("Text",e.Table,"Formated_XHJE");
			}
			if (vsXYLX == "05")
			{
				this.txtTZBL.BindData("Text",e.Table,"ZJXYB_TZBL");
				this.txtTZED.BindData("Text",e.Table,"FormatedJE");
				this.comBoxTZFS.DataBindings.Add("SelectedValue",e.Table,"ZJXYB_TZFS");
			}
			
			this.txtZY.BindData("Text",e.Table,"ZJXYB_BZ");
			this.txtSQR.BindData("Text",e.Table,"ZJXYB_SQR");
			this.txtSQRQ.BindData("Text",e.Table,"ZJXYB_SQRQ");
			//开户银行
			if (vsXYLX == "04")
			{
				// The account key comes from the base form's ds at dataMgr.Position, not from
				// e.Table; single quotes are doubled before the key is put into the SQL.
				string zhnm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzh"].ToString();
				string sql = "select zjzh_bzbh,FULLNAME,lswbzd_bzmc from zjzh  left join banks on zjzh_bankID = BankID left join lswbzd on  zjzh_bzbh =lswbzd_bzbh where zjzh_zhnm='"+zhnm.Replace("'","''")+"'";
				// When the query returns no row, txtBank keeps its previous text.
				if (PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows.Count>0)
				{
					txtBank.Text = PubFunctionClient.Current.ExecSQL(sql).Tables[0].Rows[0]["FULLNAME"].ToString();
				}
			}

			if(vsXYLX=="06")
			{
				// Always takes the key from the first row of e.Table, so with several rows the
				// side grid follows row 0.
				this.GetBillLR(e.Table.Rows[0]["ZJXYB_NM"].ToString());
			}
		}


		private string getCKLB(string psXYNM)
		{
			string sql="";
			// Doubles single quotes in the key; a null key passes through unchanged and becomes an
			// empty string inside the quotes.
			sql ="Select ZJXYB_LXBH From ZJXYB Where ZJXYB_NM='"+(psXYNM == null ? psXYNM : psXYNM.Replace("'","''"))+"'";
			DataSet lds = PubFunctionClient.Current.ExecSQL(sql);
			if (lds != null && lds.Tables[0].Rows.Count > 0)
			{
				return lds.Tables[0].Rows[0]["ZJXYB_LXBH"].ToString();
			}
			else
			{
				return  string.Empty;
			}
		
		}

		
		/// <summary>
		/// Makes the amount and remark boxes editable; cannotFocus sets them back to read-only.
		/// </summary>
		private void canFocus()
		{
			this.txtJE.ReadOnly=false;

			this.txtZY.ReadOnly=false;
		}

		private void cannotFocus()
		{
			this.txtJE.ReadOnly=true;

			this.txtZY.ReadOnly=true;
		}


		private void ZJXEXYSQBill_Load(object sender, System.EventArgs e)
		{
			if (lcflag=="1")
			{
			}

		}

		private void ZJXEXYSQBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}
	}
}
