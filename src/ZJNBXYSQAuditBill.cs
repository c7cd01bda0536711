/*
 * Shows a list of records from the zjxyb table at the top and a bound card below, where a reviewer
 * can edit a few fields, save, audit, cancel an audit, reject or print the selected record.
 * GetData fills the grid through the ZJXYBPLCX service call and CardBind ties the card controls to
 * the current row. RowSelectChanged stores a snapshot of that row in the pub* fields, and ifSaven
 * later compares against it so auditing is refused while edits are unsaved. Button availability
 * comes from two sources: the row status ("03" or "04") through operateBtnState, and the
 * two-character permission string gsQX built in DictLoad, which is applied afterwards and can only
 * disable. DataValidate and DataSave check and normalize a row before ZJDepositSave is called.
 * Every action works on the row at dataMgr.Position.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using ZalsaTix.BillPrintAgent;
namespace Zalsatix.Deposit.Control
{
	/// <summary>
	/// ds, dataMgr, grid1, State, LoadData and the btn_* buttons are not declared here, so they
	/// come from TopListBottomCard.
	/// </summary>
	public class ZJNBXYSQAuditBill : TopListBottomCard
	{		/// <summary>
			/// 必需的设计器变量。
			/// </summary>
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
		/// psCurZJJGBH is set from the first Where field in GetData, and only when lcflag is not
		/// "1". It is quoted into the LSGSCS and ZJZHRYEB lookups.
		/// </summary>
		private string psCurZJJGBH, psCurZJJGMC, psRespID, psCompany;
		private string mIsSeriesBillCode;
		/// <summary>
		/// Filled by reference from the ZJXYBPLCX call in GetData and handed to the grid as its
		/// data set.
		/// </summary>
		private System.Data.DataSet pds;
		/// <summary>
		/// Empty means the currency code has not been read yet. txtCRZH_BeforeNeedHelp fills it
		/// once from the current row and reuses it on later calls.
		/// </summary>
		private string cczhBZBH = "";
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;
		/// <summary>
		/// When this is "1", Where is passed to the service whole and Load makes the form
		/// read-only. Any other value means Where is split as a comma list.
		/// </summary>
		private string lcflag;
		/// <summary>
		/// Set to "S" after a successful save and to "U" when btnXG is clicked.
		/// </summary>
		private string ifSaveFlag = "S";
		/// <summary>
		/// Empty until DictLoad finds permission rows. After that it has two characters: the first
		/// is "1" if code XGBC was found, the second is "1" if SHQXSH was found. For example,
		/// finding only SHQXSH gives "01", which disables reject, save and modify.
		/// </summary>
		private string gsQX = "";
		
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnQXSH;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnReject;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrint;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnXG;
		/// <summary>
		/// Passed to BillCodeIsInSeries in DictLoad.
		/// </summary>
		public string mClassSetCode="ZJXYGLD";
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx ZJXYB_LL;
		private string mDWBH = "";
		private string mDWMC = "";
		private string vsCZR = "";
		private string vsXTRQ = "";
		/// <summary>
		/// The pub* fields hold the current row's values as of selection or the last save. ifSaven
		/// compares the row against them to detect unsaved edits.
		/// </summary>
		private string pubDQRQ = string.Empty;
		private string pubQDRQ = string.Empty;
		private string pubCRRQ  = string.Empty;
		private string pubNLV = string.Empty;
		private string pubZY = string.Empty;
		private string pubJXFS = string.Empty;
		private string pubFDLVDC = string.Empty;
		private string pubFDJXFS = string.Empty;
		private Zalsatix.ZJGL_ZJ.Pub.Control.ZJTextHelp txtFDLV;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label15;
		private Zalsatix.GS.Public.Biz.Control.RadioButtonList rbFDLVJSFS;
		private Zalsatix.GS.Public.Biz.Control.RadioButtonList rbJXFS;
        /// <summary>
        /// Outside lcflag "1", this must be a comma list of at least seven fields: [0] the
        /// institution code, [1] mDWBH, [2] a name passed to the service, [3] mDWMC, [4] a status
        /// code that buttonState tests for "03" or "04", and [5] and [6] the begin and end values.
        /// An example shape is "a,b,c,d,03,e,f".
        /// </summary>
        private string where;
		public ZJNBXYSQAuditBill()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// components is disposed only when disposing is true. The base class is disposed in both
		/// cases.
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
		/// <summary>
		/// Set this before the form loads, because DictLoad, GetData and Load all read lcflag.
		/// </summary>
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
                return where;
            }
            set
            {
                where = value;
            }
        }
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Every card control starts read-only. canFocus and rbJXFSCheckchange later open only some
		/// of them. The form-level events (DataSave, GetData, Load, RowSelectChanged, DataValidate,
		/// CardBind, DictLoad) are attached at the end of this method.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJNBXYSQAuditBill));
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
			this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnQXSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnReject = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnPrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnXG = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.txtFDLV = new Zalsatix.ZJGL_ZJ.Pub.Control.ZJTextHelp();
			this.rbJXFS = new Zalsatix.GS.Public.Biz.Control.RadioButtonList();
			this.rbFDLVJSFS = new Zalsatix.GS.Public.Biz.Control.RadioButtonList();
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
			this.panelEx1.Controls.Add(this.rbFDLVJSFS);
			this.panelEx1.Controls.Add(this.rbJXFS);
			this.panelEx1.Controls.Add(this.txtFDLV);
			this.panelEx1.Controls.Add(this.label15);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.label3);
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
			this.panelEx1.Location = new System.Drawing.Point(30, 192);
			this.panelEx1.Size = new System.Drawing.Size(624, 271);
			// 
			// pageCtrl
			// 
			this.pageCtrl.Location = new System.Drawing.Point(51, 8);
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
			this.btn_Cancle.Location = new System.Drawing.Point(439, 4);
			this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(187, 11);
			// 
			// btn_Back
			// 
			this.btn_Back.Location = new System.Drawing.Point(554, 11);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(171, 4);
			this.btn_Del.Size = new System.Drawing.Size(0, 0);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(11, 4);
			this.btn_Add.Size = new System.Drawing.Size(0, 0);
			// 
			// panelEx2
			// 
			this.panelEx2.Location = new System.Drawing.Point(30, 8);
			this.panelEx2.Size = new System.Drawing.Size(624, 184);
			// 
			// pnlOuter
			// 
			this.pnlOuter.Location = new System.Drawing.Point(-1, 12);
			this.pnlOuter.Size = new System.Drawing.Size(678, 510);
			// 
			// pnlButton
			// 
			this.pnlButton.Controls.Add(this.btnPrePrint);
			this.pnlButton.Controls.Add(this.btnQXSH);
			this.pnlButton.Controls.Add(this.btnSH);
			this.pnlButton.Controls.Add(this.btnReject);
			this.pnlButton.Controls.Add(this.btnPrint);
			this.pnlButton.Controls.Add(this.btnXG);
			this.pnlButton.Location = new System.Drawing.Point(30, 465);
			this.pnlButton.Size = new System.Drawing.Size(624, 41);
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
			this.sttsBar.Location = new System.Drawing.Point(0, 528);
			this.sttsBar.Size = new System.Drawing.Size(690, 24);
			this.barPnlTxt.Width = 690;
			// 
			// baseFSet
			// 
			this.baseFSet.Size = new System.Drawing.Size(690, 552);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtDW.Location = new System.Drawing.Point(396, 8);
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
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(331, 12);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtXYBH.Location = new System.Drawing.Point(101, 8);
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
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(34, 12);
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Simple;
            this.txtCCZH.Location = new System.Drawing.Point(101, 33);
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
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(34, 40);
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtJE.Location = new System.Drawing.Point(100, 170);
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
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(28, 174);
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
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtBZ.Location = new System.Drawing.Point(396, 33);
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
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(331, 40);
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
			this.label5.Location = new System.Drawing.Point(331, 174);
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
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtJeUpper.Location = new System.Drawing.Point(396, 169);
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
            this.txtJeUpper.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtZY.Location = new System.Drawing.Point(100, 196);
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
            this.txtZY.Size = new System.Drawing.Size(512, 21);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 9;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Location = new System.Drawing.Point(29, 201);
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
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedNot;
            this.txtSQRQ.Location = new System.Drawing.Point(396, 221);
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
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtSQR.Location = new System.Drawing.Point(100, 221);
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
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(331, 227);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(65, 12);
			this.label26.TabIndex = 197;
			this.label26.Text = "申请日期：";
			// 
			// label777
			// 
			this.label777.AutoSize = true;
			this.label777.BackColor = System.Drawing.Color.Transparent;
			this.label777.Location = new System.Drawing.Point(29, 227);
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
			this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("宋体", ((System.Single)(9)));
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
			this.sqrq.InputType = Zalsatix.GS.Public.Focus.GuiControl.TextboxInputType.FORMAT;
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
            this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedNot;
            this.txtSHRQ.Location = new System.Drawing.Point(396, 246);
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
            this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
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
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtSHR.Location = new System.Drawing.Point(100, 246);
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
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtSHR.UseValue = false;
            this.txtSHR.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(331, 251);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 201;
			this.label6.Text = "审核日期：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(29, 251);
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
			this.label8.Location = new System.Drawing.Point(34, 64);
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
            this.txtQDRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedNot;
            this.txtQDRQ.Location = new System.Drawing.Point(101, 58);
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
            this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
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
            this.txtCRRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedNot;
            this.txtCRRQ.Location = new System.Drawing.Point(396, 60);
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
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(331, 64);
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
            this.txtDQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedNot;
            this.txtDQRQ.Location = new System.Drawing.Point(101, 85);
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
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtDQRQ.UseValue = false;
            this.txtDQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(34, 89);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 208;
			this.label11.Text = "截止日期：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(331, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 211;
			this.label12.Text = "浮动利率：";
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
            this.txtNLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NeedFilter;
            this.txtNLV.Location = new System.Drawing.Point(101, 116);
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
            this.txtNLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtNLV.UseValue = false;
            this.txtNLV.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtNLV.Load += new System.EventHandler(this.txtNLV_Load);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(317, 121);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(10, 16);
			this.label13.TabIndex = 212;
			this.label13.Text = "%";
			// 
			// btnPrePrint
			// 
			this.btnPrePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrePrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrePrint.DisplayBox = true;
			this.btnPrePrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageDisabled")));
			this.btnPrePrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageEnabled")));
			this.btnPrePrint.Location = new System.Drawing.Point(469, 11);
			this.btnPrePrint.Name = "btnPrePrint";
			this.btnPrePrint.Size = new System.Drawing.Size(77, 20);
			this.btnPrePrint.SizeToLabel = true;
			this.btnPrePrint.TabIndex = 51;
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
			this.btnQXSH.Location = new System.Drawing.Point(319, 11);
			this.btnQXSH.Name = "btnQXSH";
			this.btnQXSH.Size = new System.Drawing.Size(76, 20);
			this.btnQXSH.SizeToLabel = true;
			this.btnQXSH.TabIndex = 50;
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
			this.btnSH.Location = new System.Drawing.Point(254, 11);
			this.btnSH.Name = "btnSH";
			this.btnSH.Size = new System.Drawing.Size(58, 20);
			this.btnSH.SizeToLabel = true;
			this.btnSH.TabIndex = 49;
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
			this.btnReject.Location = new System.Drawing.Point(43, 11);
			this.btnReject.Name = "btnReject";
			this.btnReject.Size = new System.Drawing.Size(58, 20);
			this.btnReject.SizeToLabel = true;
			this.btnReject.TabIndex = 48;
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
			this.btnPrint.Location = new System.Drawing.Point(403, 11);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(58, 20);
			this.btnPrint.SizeToLabel = true;
			this.btnPrint.TabIndex = 47;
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
			this.btnXG.Location = new System.Drawing.Point(115, 11);
			this.btnXG.Name = "btnXG";
			this.btnXG.Size = new System.Drawing.Size(58, 20);
			this.btnXG.SizeToLabel = true;
			this.btnXG.TabIndex = 46;
			this.btnXG.Tag = "save";
			this.btnXG.Text = "修改(&M)";
			this.btnXG.Click += new System.EventHandler(this.btnXG_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(331, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 213;
			this.label3.Text = "计息方式：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(0, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(101, 12);
			this.label4.TabIndex = 214;
			this.label4.Text = "固定利率（年）：";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(3, 148);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(113, 12);
			this.label15.TabIndex = 215;
			this.label15.Text = "浮动利率计息按照：";
			// 
			// txtFDLV
			// 
            this.txtFDLV.AccConditionControls = null;
            this.txtFDLV.AccConditionControlsTxt = "";
            this.txtFDLV.AcceptReturn = false;
            this.txtFDLV.AcceptTab = false;
            this.txtFDLV.AccWhereInfo = "";
            this.txtFDLV.BackColor = System.Drawing.Color.White;
            this.txtFDLV.CodeField = "ZJXYB_XM02";
            this.txtFDLV.CodeValue = "";
            this.txtFDLV.ColType = null;
            this.txtFDLV.ControlName = "";
            this.txtFDLV.ConvertNeed = true;
            this.txtFDLV.EnterKeySupport = true;
            this.txtFDLV.FiscalYear = "";
            this.txtFDLV.HelpDescription = "";
            this.txtFDLV.HelpImage = null;
            this.txtFDLV.HelpInfo = "ZJLVDC;ZJ1";
            this.txtFDLV.HelpResult = null;
            this.txtFDLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Simple;
            this.txtFDLV.Location = new System.Drawing.Point(396, 116);
            this.txtFDLV.MaskFormat = "";
            this.txtFDLV.MaxLength = 1024;
            this.txtFDLV.Multiline = false;
            this.txtFDLV.Name = "txtFDLV";
            this.txtFDLV.NameField = "ZJLVDC_MC";
            this.txtFDLV.NameValue = "";
            this.txtFDLV.NeedValid = true;
            this.txtFDLV.OidField = "ZJLVDC_LVDC";
            this.txtFDLV.OidValue = "";
            this.txtFDLV.OtherColCount = 1;
            this.txtFDLV.OtherColumnWidth = "100";
            this.txtFDLV.OtherDBFields = "ZJLVDC_NLV";
            this.txtFDLV.OtherDsFields = null;
            this.txtFDLV.OtherHeadText = "年利率";
            this.txtFDLV.PasswordChar = '\0';
            this.txtFDLV.PostConditionControls = null;
            this.txtFDLV.PostConditionControlsTxt = "";
            this.txtFDLV.PreConditionControls = null;
            this.txtFDLV.PreConditionControlsTxt = "";
            this.txtFDLV.PromptChar = "";
            this.txtFDLV.ReadOnly = true;
            this.txtFDLV.SelectInfo = "SELECT ZJLVDC_LVDC,ZJLVDC_LVDC,ZJLVDC_MC FROM ZJLVDC WHERE ZJLVDC_LVDC =\'@@\' AND (ZJLVDC_ZZRQ IS NULL OR ZJLVDC_ZZRQ = \' \')";
            this.txtFDLV.Size = new System.Drawing.Size(216, 21);
            this.txtFDLV.StandardParameterCodeValue = "";
            this.txtFDLV.StandardParameterNameValue = "";
            this.txtFDLV.StandardParameterOidValue = "";
            this.txtFDLV.StandardParameterTextValue = "";
            this.txtFDLV.TabIndex = 216;
            this.txtFDLV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFDLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.CHAR;
            this.txtFDLV.UseValue = false;
            this.txtFDLV.ValidString = "[\'=<>%\"]|[-]{2}";
            this.txtFDLV.WhereInfo = "";
			// 
			// rbJXFS
			// 
			this.rbJXFS.Location = new System.Drawing.Point(396, 85);
			this.rbJXFS.Name = "rbJXFS";
			this.rbJXFS.RadioValue = "0";
			this.rbJXFS.Size = new System.Drawing.Size(192, 24);
			this.rbJXFS.TabIndex = 217;
			this.rbJXFS.Text1 = "浮动利率";
			this.rbJXFS.Text2 = "固定利率";
			this.rbJXFS.CheckedChanged += new Zalsatix.GS.Public.Biz.Control.CheckedChangedEventHandler(this.rbJXFS_CheckedChanged);
			// 
			// rbFDLVJSFS
			// 
			this.rbFDLVJSFS.Location = new System.Drawing.Point(128, 142);
			this.rbFDLVJSFS.Name = "rbFDLVJSFS";
			this.rbFDLVJSFS.RadioValue = "0";
			this.rbFDLVJSFS.Size = new System.Drawing.Size(305, 24);
			this.rbFDLVJSFS.TabIndex = 218;
			this.rbFDLVJSFS.Text1 = "支取(到期)日利率计算";
			this.rbFDLVJSFS.Text2 = "分段计息";
			// 
			// ZJNBXYSQAuditBill
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(690, 552);
			this.Name = "ZJNBXYSQAuditBill";
			this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.DIALOG;
			this.State = "B";
			this.Text = "内部协定协议审核界面";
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

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
		/// a'b becomes a''b. Null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value==null ? string.Empty : value.Replace("'","''");
		}

		/// <summary>
		/// If creating the dictionary client fails, a message is shown and loading continues. In
		/// lcflag "1" mode, buttonState is skipped because Where is not a comma list there.
		/// </summary>
		private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
		{
			try
			{				
				if(!this.DesignMode)
				{
					dict_Client=new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);
				}
			}
			catch
			{
				MyMessageBox.Show("初始默认的字典客户端出错");
			}	
			if(this.lcflag!="1")
			{
				buttonState();	
			}
			psCompany=PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psRespID=PubFunctionClient.Current.GetLoginValue("","Respid");
			vsCZR=PubFunctionClient.Current.GetLoginValue("","UserName");
			vsXTRQ=PubFunctionClient.Current.GetCurrentDate();
			this.mIsSeriesBillCode=PubFunctionClient.Current.BillCodeIsInSeries(this.mClassSetCode);
			string sql;
			System.Data.DataSet ds1;
			string etqx;
			// The returned fragment is used as a format string: its {0} placeholder becomes
			// ZJSJQX_QXBH, and only rows with ZJSJQX_LXBH '4' are kept.
			etqx=Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJPubClient.GetDataRight("ZJXYGL","ZJ902","ZJXYGLBTQX","in");
			sql="select * from ZJSJQX where "	+etqx;
			sql=string.Format(sql,"ZJSJQX_QXBH")	;
			sql=sql+" and ZJSJQX_LXBH='4'";
			ds1=PubFunctionClient.Current.ExecSQL(sql);
			// With no permission rows, all five action buttons are disabled and gsQX stays empty.
			// RowSelectChanged also treats an empty gsQX as disable-all.
			if(ds1==null||ds1.Tables[0].Rows.Count==0)
			{
				this.btnReject.Enabled=false;
				this.btn_Save.Enabled=false;
				this.btnXG.Enabled=false;
				this.btnSH.Enabled=false;
				this.btnQXSH.Enabled=false;
			}
			if(ds1!=null && ds1.Tables[0].Rows.Count>0)
			{
				string sgscq="0";
				string qhgsq="0";
				string strQXBH;
				// Codes are compared after trimming and upper-casing. A duplicate code just sets
				// the same flag again, and unknown codes are ignored.
				foreach(System.Data.DataRow dr in ds1.Tables[0].Rows)
				{
					strQXBH=dr["ZJSJQX_QXBH"].ToString().Trim().ToUpper();
					switch(strQXBH)
						{
							case "XGBC":
								sgscq="1";
								break;
							case "SHQXSH":
								qhgsq="1";
								break;
						}
				}
			    this.gsQX=sgscq+qhgsq;		
			}
			// This runs after buttonState, so missing permissions override any buttons the status
			// enabled.
			if(this.gsQX.Length>=2)
			{
				if(this.gsQX.Substring(0,1)=="0")
				{
					this.btnReject.Enabled=false;
					this.btn_Save.Enabled=false;
					this.btnXG.Enabled=false;
				}
				if(this.gsQX.Substring(1,1)=="0")
				{
					this.btnSH.Enabled=false;
					this.btnQXSH.Enabled=false;	
				}
			}
		}
		/// <summary>
		/// Where must have at least five comma-separated fields, or str[4] throws. A value other
		/// than "03" or "04" leaves the buttons unchanged.
		/// </summary>
		private void buttonState()
		{
			string[] str;
			string Where=this.Where;
			str=Where.Split(',');
			string czlx=str[4];
			if(czlx=="03")
			{
				operateBtnState("yes");
			}
			else if(czlx=="04")
			{
				operateBtnState("not");
			}
		}
		/// <summary>
		/// Binds the given combo box to a four-row table with keys D, W, M and Y, each shown with
		/// its display text.
		/// </summary>
		public void comboBoxCQZQ_DataBind(ComboBox vColObj)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("Key",System.Type.GetType("System.String"));
			dt.Columns.Add("Value",System.Type.GetType("System.String"));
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
			vColObj.ValueMember = "Key";
			vColObj.DisplayMember = "Value";
			
		}
		
		/// <summary>
		/// 窗体的取数据事件函数
		/// </summary>
		private void ZJNBDQBill_GetData(object sender, GridDataEventArgs e)
		{
			string errMsg="";
			string flag="";
            
            // Fills the institution and unit fields from Where before calling the service. Note
            // that mDWMC takes values[3], while values[2] is the one passed as the name.
            if(lcflag != "1" )
			{
                string[] values;
                string Where= this.Where;
                values = Where.Split (',');
                string strczjgbh = values[0];
                psCurZJJGBH = strczjgbh;
                string strmdwbh = values[1];
                this.mDWBH = strmdwbh;
                string strmdwmc = values[2];
                this.mDWMC = values[3];
                string Where1 = values[4];
                string beginDate = values[5];
                string endDate = values[6];
                // The first argument is "1" in this mode and empty in the lcflag "1" branch below.
                // The result comes back through pds, and the returned flag reports success.
                flag = ZJXYPubClient.GetSrv().ZJXYBPLCX("1",
				"",
				strczjgbh,
				strmdwbh,
				strmdwmc,
                Where1,
				beginDate,
				endDate,
                ref pds,
				ref errMsg);
            }
            else if(lcflag =="1")
            {
                // In lcflag "1" mode, the whole Where string is the second argument and the filter
                // arguments are left empty.
                flag= ZJXYPubClient.GetSrv().ZJXYBPLCX(""
              ,
              Where  
             ,
              "",
              "",
              "",
              "",
              "",
              "",
             ref pds, ref errMsg);

            }
			
			// Only a flag of "1" hands pds to the grid. With "-1", the error is shown and the
			// method returns. Any other flag goes on to the formatting below without assigning a
			// data set.
			if(flag=="1")
			{
				e.newDataSet = pds;
			}
			else if(flag=="-1")
			{
				MessageBox.Show("获取存款协议列表出错！"+errMsg);
				return;
			}
			// FormatedJE is the column the grid and txtJE display. DataSave copies it back into
			// ZJXYB_JE before saving.
			FormateDataSource.FormateJE(ref pds,"ZJXYB_JE","FormatedJE");
			FormateDataSource.FormateDate(ref pds,"ZJXYB_SQRQ");
			
			// Blank sign, start and review dates are filled with the current date, and a blank
			// reviewer with the login user, so the card shows defaults.
			foreach(System.Data.DataRow dr in pds.Tables[0].Rows)
			{
				if(dr["ZJXYB_QDRQ"].ToString().Length==0 || dr["ZJXYB_QDRQ"].ToString()==null)
				{
					dr["ZJXYB_QDRQ"]=PubFunctionClient.Current.GetCurrentDate();
				}
				if(dr["ZJXYB_QSRQ"].ToString().Length==0 || dr["ZJXYB_QSRQ"].ToString()==null)
				{
					dr["ZJXYB_QSRQ"]=PubFunctionClient.Current.GetCurrentDate();
				}
				if(dr["zjxyb_shr"].ToString().Length==0 || dr["zjxyb_shr"].ToString()==null)
				{
					dr["zjxyb_shr"]=vsCZR;
				}
				if(dr["zjxyb_shrq"].ToString().Length==0 || dr["zjxyb_shrq"].ToString()==null)
				{
					dr["zjxyb_shrq"]=PubFunctionClient.Current.GetCurrentDate();
				}
			}
			// Marks these default fills as unchanged rows, so they do not count as user edits.
			pds.AcceptChanges();
		}

		/// <summary>
		/// An empty table returns before any binding, so the controls keep their previous bindings.
		/// </summary>
		private void ZJNBDQBill_CardBind(object sender, GridCardEventArgs e)
		{
			if(e.Table.Rows.Count<=0)
			{
				return;
			}
			this.txtXYBH.BindData("Text",e.Table,"ZJXYB_XYBH");
			this.txtDW.BindData("Text",e.Table,"LSBZDW_DWMC");
			this.txtCCZH.BindData("Text",e.Table,"XYZHMC");
			this.txtQDRQ.BindData("Text",e.Table,"ZJXYB_QDRQ");
			this.txtCRRQ.BindData("Text",e.Table,"ZJXYB_QSRQ");
			this.txtDQRQ.BindData("Text",e.Table,"ZJXYB_JZRQ");
			this.txtNLV.BindData("Text",e.Table,"zjxybNLV");
			this.txtBZ.BindData("Text",e.Table,"LSWBZD_BZMC");
			this.txtJE.BindData("Text",e.Table,"FormatedJE");
			this.txtZY.BindData("Text",e.Table,"ZJXYB_BZ");
			this.txtSQR.BindData("Text",e.Table,"ZJXYB_SQR");
			this.txtSQRQ.BindData("Text",e.Table,"ZJXYB_SQRQ");
			this.txtSHR.BindData("Text",e.Table,"ZJXYB_SHR");
			this.txtSHRQ.BindData("Text",e.Table,"ZJXYB_SHRQ");
			
			this.txtFDLV.BindData("Text",e.Table,"ZJXYB_XM02");
			this.rbJXFS.BindData("RadioValue",e.Table,"ZJXYB_XM01");
			this.rbFDLVJSFS.BindData("RadioValue",e.Table,"ZJXYB_XM03");
						
			// Runs after binding so the amount-in-words box matches the newly bound amount.
			JeToUpper();
		}
		
		/// <summary>
		/// Blank, "0" and "0.00" give the fixed zero text without parsing. Otherwise the text is
		/// parsed, rounded to two decimals with "#.##" and multiplied by 100. For example, 12.5
		/// becomes "12.5", then 1250, and "1250" is passed to NumToUpper.
		/// </summary>
		private void JeToUpper()
		{
			if(this.txtJE.Text.ToString().Trim()==null||this.txtJE.Text.ToString().Trim()=="0"||this.txtJE.Text.ToString().Trim()=="0.00"||this.txtJE.Text.ToString().Trim()=="")
			{
				this.txtJeUpper.Text="零元整";
				return;
			}
			decimal je=Convert.ToDecimal(this.txtJE.Text.ToString());
			if(je==0)
			{
				this.txtJeUpper.Text="零元整";
				return;
			}
			string jeUpper=je.ToString("#.##");
			string num=Convert.ToString(Convert.ToDouble(jeUpper)*100);
			this.txtJeUpper.Text=ZJPubFunction.NumToUpper(num);
		}

		/// <summary>
		/// Opens the dates and the remark. Whether txtNLV or the floating-rate controls become
		/// editable is left to rbJXFSCheckchange.
		/// </summary>
		private void canFocus()
		{
			this.txtQDRQ.ReadOnly=false;
			this.txtCRRQ.ReadOnly=false;
			this.txtDQRQ.ReadOnly=false;
			this.txtZY.ReadOnly=false;			
		    this.rbJXFS.Enabled =true;
            this.rbJXFSCheckchange();
		}

		/// <summary>
		/// Locks everything that canFocus and rbJXFSCheckchange can open.
		/// </summary>
		private void cannotFocus()
		{
			this.txtZY.ReadOnly=true;
			this.txtQDRQ.ReadOnly=true;
			this.txtCRRQ.ReadOnly=true;
			this.txtDQRQ.ReadOnly=true;
			this.txtNLV.ReadOnly=true;
			this.rbFDLVJSFS.Enabled =false;
            this.rbJXFS.Enabled =false;
            this.txtFDLV.ReadOnly=true;
		}
		/// <summary>
		/// 账户查询之前
		/// </summary>
		private void txtCRZH_BeforeNeedHelp(object sender, TextBoxCancelEventArgs e)
		{
			string conds;
			// Builds the account filter: the unit and institution first, then account-type codes
			// read from zjywzh.
			conds=" ZJZH_NWBZ='0' AND ZJZH_DWBH='" + this.mDWBH + "'" +
				" AND ZJZH_JGBH='" + this.psCurZJJGBH + "'";

			//查询账户
			#region
			string sql;
			sql="select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
			System.Data.DataSet ds=PubFunctionClient.Current.ExecSQL(sql);
			string kzlx="";
			string value="";
			if(ds.Tables[0].Rows.Count>0)
			{   
				kzlx=ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
			}
			// One row adds an equality test, and several rows add an IN list. Whether ZJZH_LXBH or
			// ZJZH_XZBH is tested depends on KZLX from the first row. Any other KZLX adds nothing.
			if(ds.Tables[0].Rows.Count==1)
			{
				value=ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
				if(kzlx=="1")
				{
					conds=conds+" and ZJZH_LXBH='"+value+"'";
				}
				else if(kzlx=="2")
				{
					conds=conds+" and ZJZH_XZBH='"+value+"'";
				}
			}
			else if(ds.Tables[0].Rows.Count>1)
			{
				foreach(System.Data.DataRow dr1 in ds.Tables[0].Rows)
				{
					string s2=dr1["ZJYWZH_BH"].ToString().Trim();
					value=value+",'"+s2+"'";

				}
				if(kzlx=="1")
				{
					conds=conds+" and ZJZH_LXBH in ("+value+")";
				}
				else if(kzlx=="2")
				{
					conds=conds+" and ZJZH_XZBH in ("+value+")";
				}
			}
			
			#endregion


			#region 授权
			string sqlWhere="", errMsg="";
			// Gets an authorization fragment. A non-empty errMsg cancels the help request.
			ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL","ZJ902",ref sqlWhere,ref errMsg);
			if(errMsg.Length>0)
			{
				MessageBox.Show(errMsg);
				e.Cancel=true;
				return;
			}
			// The fragment's {0} placeholder becomes ZJZH_ZHZ.
			sqlWhere=string.Format(sqlWhere,"ZJZH_ZHZ");
			conds=conds + " AND " + sqlWhere;

			#endregion

			if(this.cczhBZBH==string.Empty)
			{
				this.cczhBZBH=this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_bzbh"].ToString();
			}
			conds=conds+" and zjzh_bzbh='"+cczhBZBH+"'";
		}
		
		private void ZJNBDQBill_RowSelectChanged(object sender, GridEventArgs e)
		{
			// The snapshot taken here is the baseline ifSaven uses to decide whether the row was
			// saved before auditing.
			this.pubDQRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
			this.pubQDRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			this.pubCRRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			this.pubNLV=ds.Tables[0].Rows[dataMgr.Position]["zjxybNLV"].ToString();
			this.pubZY=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
			
			this.pubJXFS=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM01"].ToString();
			this.pubFDLVDC=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM02"].ToString();
			this.pubFDJXFS=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM03"].ToString();
			
			// Status "03" opens the row for action and editing, and "04" locks it. Any other
			// status leaves buttons and fields as they were.
			if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="03")
			{
				operateBtnState("yes");
				canFocus();
			}
			else if(ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString()=="04")
			{
				operateBtnState("not");
				cannotFocus();
			}
			JeToUpper();
			
			// Permissions are reapplied after the status step, because operateBtnState("yes")
			// would otherwise re-enable buttons the user may not use.
			if(this.gsQX.Length==0)
			{
				this.btnReject.Enabled=false;
				this.btn_Save.Enabled=false;
				this.btnXG.Enabled=false;
				this.btnSH.Enabled=false;
				this.btnQXSH.Enabled=false;
			}
			if(this.gsQX.Length>=2)
			{
				if(this.gsQX.Substring(0,1)=="0")
				{
					this.btnReject.Enabled=false;
					this.btn_Save.Enabled=false;
					this.btnXG.Enabled=false;
				}
				if(this.gsQX.Substring(1,1)=="0")
				{
					this.btnSH.Enabled=false;
					this.btnQXSH.Enabled=false;	
				}
			}
			
		}
		/// <summary>
		///  保存之前的事件
		/// </summary>
		private void ZJNBDQBill_DataValidate(object sender, GridCancelEventArgs e)
		{
			// Checks run in this order: the three dates, the rate for the chosen method, the
			// optional daily-date prompt, then the numeric rate. The first failure shows a
			// message, focuses its control where one exists, and cancels the save.
			if(e.Row["ZJXYB_QDRQ"]==null||e.Row["ZJXYB_QDRQ"].ToString()==string.Empty)
			{
				MessageBox.Show("签订日期不能为空！");
				this.txtQDRQ.Focus();
				e.Cancel=true;
				return;
			}
			if(e.Row["ZJXYB_QSRQ"]==null||e.Row["ZJXYB_QSRQ"].ToString()==string.Empty)
			{
				MessageBox.Show("起始日期不能为空！");
				this.txtCRRQ.Focus();
				e.Cancel=true;
				return;
			}
			if(e.Row["ZJXYB_JZRQ"]==null||e.Row["ZJXYB_JZRQ"].ToString()==string.Empty)
			{
				MessageBox.Show("截止日期不能为空！");
				this.txtDQRQ.Focus();
				e.Cancel=true;
				return;
			}
            // ZJXYB_XM01 "0" requires a rate other than the exact text "0". "1" requires
            // ZJXYB_XM02. Any other value skips both checks.
            if (e.Row["ZJXYB_XM01"].ToString() == "0") 
            {
                if(e.Row["zjxybNLV"] == null || e.Row["zjxybNLV"].ToString() == string.Empty||e.Row["zjxybNLV"].ToString()=="0")
                {
                    MessageBox.Show("固定利率不能为空或零！");
				    this.txtNLV.Focus();
				    e.Cancel=true;
				    return;
                }              
            }
            else if (e.Row["ZJXYB_XM01"].ToString() == "1")
            {
                if (e.Row["ZJXYB_XM02"] == null || e.Row["ZJXYB_XM02"].ToString() == string.Empty)
                {
                    MessageBox.Show("浮动利率不能为空！");
                    this.txtFDLV.Focus();
                    e.Cancel = true;
                    return;
                }
            }
 
			string sqlStr;
			System.Windows.Forms.DialogResult result;
			// The prompt applies only when LSGSCS has a row for module ZJ, this institution and
			// key ZJ_CLRQYQWRQBTTSF with value '1'.
			if(PubFunctionClient.Current.ExecSQL("select 1 from LSGSCS@YY@ WHERE LSGSCS_MKID='ZJ' AND LSGSCS_HSDW='"+EscapeSql(this.psCurZJJGBH)+
				"' AND LSGSCS_KEY='ZJ_CLRQYQWRQBTTSF' AND LSGSCS_VALUE='1'").Tables[0].Rows.Count>0)
			{
				sqlStr=getRQRQ().Trim();
				// Both values are compared as text after dots are removed from the application
				// date. Only Yes lets the save continue.
				if(sqlStr.Length>0 && this.txtSQRQ.Text.Replace(".","").CompareTo(sqlStr)>0)
				{
					  result=MessageBox.Show("申请日期大于日清日期"+sqlStr+",是否继续保存？","继续保存确认",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
					  if(result!=DialogResult.Yes)
					  {
						  e.Cancel=true;
						  return;
					  }
				}
			}
            
			// The percentage is parsed again here even for floating-rate rows. An empty or
			// non-numeric zjxybNLV is refused. A typed 3.5 is stored in ZJXYB_LL as 0.035.
			float lv;
			if(!float.TryParse(e.Row["zjxybNLV"].ToString().Trim(),out lv))
			{
				MessageBox.Show("固定利率必须为数字！");
				this.txtNLV.Focus();
				e.Cancel=true;
				return;
			}
			lv=lv/100;
			e.Row["ZJXYB_LL"]=lv.ToString();
			
		}
		/// <summary>
		/// Returns the earliest ZJZHRYEB_RQ for the institution, or an empty string if the query
		/// returns nothing. Both callers skip the date prompt when the trimmed result is empty.
		/// </summary>
		private string getRQRQ()
		{
			// When the table has no rows, isnull returns a single space, which the callers trim
			// away before their length check.
			string sql="select isnull(min(ZJZHRYEB_RQ),' ') MINRQ from ZJZHRYEB where ZJZHRYEB_JGBH='"+EscapeSql(this.psCurZJJGBH)+"'";
			System.Data.DataSet ds=PubFunctionClient.Current.ExecSQL(sql);
			if(ds!=null && ds.Tables[0].Rows.Count>0)
			{
				return ds.Tables[0].Rows[0]["MINRQ"].ToString();
			}
			return string.Empty;
		}
		#region bs
		//保存
		private void ZJNBDQBill_DataSave(object sender, GridSaveEventArgs e)
		{
            // The application date is stored without dots. After a successful save it is rebuilt
            // with dots from characters 1–4, 5–6 and 7–8, so it must have at least eight
            // characters.
            e.Row["ZJXYB_JZRQ"]=this.txtDQRQ.Text;         
            e.Row["ZJXYB_SHRQ"]="";	
			e.Row["ZJXYB_SQRQ"]=e.Row["ZJXYB_SQRQ"].ToString().Replace(".","");

            // For floating-rate rows (XM01 "1"), XM03 is forced to "1" or "0" and ZJXYB_LL to "0".
            // Every other row becomes fixed, with XM01 "0" and XM02 cleared.
            if (e.Row["ZJXYB_XM01"].ToString () == "1") 
            {
                if (e.Row["ZJXYB_XM03"].ToString() == "1" ) 
                {
                    e.Row["ZJXYB_XM03"] = "1";
                }
                else 
                {
                    e.Row["ZJXYB_XM03"] = "0";
                }   
            }
            if (e.Row["ZJXYB_XM01"].ToString () == "1") 
            {
                e.Row["ZJXYB_XM01"] = "1";
                e.Row["ZJXYB_LL"]="0";
            }
            else 
            {
                e.Row["ZJXYB_XM01"] = "0";
                e.Row["ZJXYB_XM02"] = string.Empty;
            }

			//保存设置
			#region 保存设置
			string zt="2";
			// Copying and then clearing keeps ds's structure with no rows. The new row is filled
			// by column index, which requires e.Row to have the same column order as ds.Tables[0].
			System.Data.DataSet saveds=ds.Copy();
			saveds.Clear();
			System.Data.DataRow dr=saveds.Tables[0].NewRow();
			
			for (int j = 0; j < saveds.Tables[0].Columns.Count; j++)
			{
				dr[j]=e.Row[j];
			}
			saveds.Tables[0].Rows.Add(dr);
			FormateDataSource.CopyJE(saveds,"FormatedJE","ZJXYB_JE");
			
			string errMsg=string.Empty;
            // An empty return means success. zt is always "2" here.
            errMsg = ZJXYPubClient.GetSrv().ZJDepositSave(saveds, zt);

			if(errMsg.Length>0)
			{
				MessageBox.Show("保存失败！"+errMsg);
				return;
			}
			else
			{

				MessageBox.Show("保存成功！");
				this.ifSaveFlag="S";

				// Locks the card and recomputes ZJXYB_LL from zjxybNLV, replacing the value set
				// above. It then refreshes the snapshot so ifSaven treats the saved values as
				// current.
				cannotFocus();
				e.Row["ZJXYB_LL"]=Convert.ToString(float.Parse(e.Row["zjxybNLV"].ToString().Trim())/100);
				e.Row["FormatedJE"]=ZJPubFunction.FormatNumber(this.txtJE.Text,"2");
				e.Row["ZJXYB_SQRQ"]=this.txtSQRQ.Text.Substring(0,4)+"."+this.txtSQRQ.Text.Substring(4,2)+"."+this.txtSQRQ.Text.Substring(6,2);

				this.pubDQRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
				this.pubQDRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
				this.pubCRRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
				this.pubNLV=ds.Tables[0].Rows[dataMgr.Position]["zjxybNLV"].ToString();
				this.pubZY=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
				this.pubJXFS=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM01"].ToString();
				this.pubFDLVDC=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM02"].ToString();
				this.pubFDJXFS=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM03"].ToString();
			}
			#endregion
		}
		/// <summary>
		/// 修改
		/// </summary>
		private void btnXG_Click(object sender, System.EventArgs e)
		{
			if(this.dataMgr.Position==-1)
			{
				return;
			}
			// Edits go into the textboxes, and blank sign or start dates are prefilled with the
			// current date.
			this.ifSaveFlag="U";
			canFocus();
			
			string qdrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			string qsrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			if(qdrq.Length==0 || qdrq==null)
			{
				this.txtQDRQ.Text=PubFunctionClient.Current.GetCurrentDate();
			}
			if(qsrq.Length==0 || qsrq==null)
			{
				this.txtCRRQ.Text=PubFunctionClient.Current.GetCurrentDate();
			}
		}
		
		/// <summary>
		/// An empty text shows the name with a message, focuses the box and returns false.
		/// </summary>
		private bool IsNullMessage(TextBoxEx tb,string tbName)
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
			// The checks stop at the first empty box, so only one message appears.
			if( IsNullMessage(this.txtQDRQ,"签订日期")		&&
				IsNullMessage(this.txtCRRQ,"起始日期")		&&
				IsNullMessage(this.txtNLV,"协议利率")			
				)
			{
				return true;
			}
			return false;
		}
		#endregion

		private void ZJNBDQBill_Load(object sender, System.EventArgs e)
		{
			// In lcflag "1" mode the form is read-only. btnQXSH is disabled explicitly because
			// operateBtnState("not") enables it.
			if(this.dataMgr.Position==-1)
			{
				return;
			}
			if(this.lcflag=="1")
			{
				cannotFocus();
				operateBtnState("not");
				this.btnQXSH.Enabled=false;
			}
		}

		private void txtCRRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
		{
			if(this.txtQDRQ.Text.Length==0)
			{
				return;
			}
			// A negative result, meaning the start date is before the sign date, shows a message
			// and refocuses the box. e is left untouched.
			int i=ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text,this.txtQDRQ.Text);
			if(i<0)
			{
				MessageBox.Show("存入日期不能小于签订日期！请检查！");
				this.txtCRRQ.Focus();
			}
		}

		private void txtQDRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
		{		
			if(this.txtCRRQ.Text.Length==0)
			{
				return;
			}
			// Uses the same comparison as txtCRRQ_LostFocusBefore, but refocuses the sign date
			// instead.
			int i=ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text,this.txtQDRQ.Text);
			if(i<0)
			{
				MessageBox.Show("签订日期不能大于存入日期！请检查！");
				this.txtQDRQ.Focus();
			}
		}
		private void btnSH_Click(object sender, System.EventArgs e)
		{
			if(this.dataMgr.Position==-1)
			{
				return;
			}
			// Auditing is refused when the current row differs from the snapshot or has no end
			// date. A saved row passes because DataSave refreshes the snapshot.
			if(!this.ifSaven() || ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_jzrq"].ToString().Length==0)
			{
				MessageBox.Show("请先保存再审核！");
				return;
			}
			if(ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString()=="04")
			{
				MessageBox.Show("该协议已经审核过！");
				return;
			}

			
			//日期不检查的相关判断
			#region 日期不检查的相关判断
			string sqlStr;
			System.Windows.Forms.DialogResult result;
			// This is the same daily-date prompt as in DataValidate. Anything but Yes stops the
			// audit.
			if(PubFunctionClient.Current.ExecSQL("select 1 from LSGSCS@YY@ WHERE LSGSCS_MKID='ZJ' AND LSGSCS_HSDW='"+EscapeSql(this.psCurZJJGBH)+
				"' AND LSGSCS_KEY='ZJ_CLRQYQWRQBTTSF' AND LSGSCS_VALUE='1'").Tables[0].Rows.Count>0)
			{
				sqlStr=getRQRQ().Trim();
				if(sqlStr.Length>0 && this.txtSQRQ.Text.Replace(".","").CompareTo(sqlStr)>0)
				{
					result=MessageBox.Show("申请日期大于日清日期"+sqlStr+",是否继续审核？","继续审核确认",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
					if(result!=DialogResult.Yes)
					{
						return;
					}
				}
			}
			#endregion

			string xynm=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_NM"].ToString();
			string xyzh=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZH"].ToString();
			string je=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JE"].ToString();
			string czrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			string yjwcqlsJZRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();

			// Sends the internal key, the account, the amount and the two dates. An empty message
			// means success.
			string errMsg=ZJXYPubClient.GetSrv().ZJXDAuditSave(xynm,xyzh,je,czrq,yjwcqlsJZRQ);

				if(errMsg.Length>0)
				{
					MessageBox.Show("审核失败！"+errMsg);
					return;
				}
				else
				{
					MessageBox.Show("审核成功！");
					// Updates only the local row to match the audited state. The grid is not
					// reloaded.
					ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"]="已审核";
					ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"]="04";
					ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"]=this.vsCZR;
					ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"]=PubFunctionClient.Current.GetCurrentDate();
					
					operateBtnState("not");
					cannotFocus();
				}

			// Reached only on success, because the failure branch returns first.
			this.State="B";
			
		}
		/// <summary>
		/// Returns false when any date is empty or any compared value differs from the snapshot.
		/// The two method values are read from the radio controls, not the row. For example,
		/// switching rbJXFS from "0" to "1" without saving gives "1" against pubJXFS "0", so this
		/// returns false.
		/// </summary>
		private bool ifSaven()
		{
			string jzrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
			string qdrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
			string qsrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			string lv=ds.Tables[0].Rows[dataMgr.Position]["zjxybNLV"].ToString();
			string zy=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
            string fdlvdc=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XM02"].ToString();
            string fdlvjsfs=this.rbFDLVJSFS.RadioValue;
            string jxfs = this.rbJXFS.RadioValue;
            if (jzrq.Length == 0 || qdrq.Length == 0 || qsrq.Length == 0
                || jzrq != pubDQRQ || qdrq != pubQDRQ || qsrq != pubCRRQ || lv != pubNLV
                || zy != pubZY  
                || jxfs != pubJXFS || fdlvdc != pubFDLVDC || fdlvjsfs != pubFDJXFS
               )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// There is no status check here; the service decides whether cancelling is allowed. On
		/// success the row goes back to "03" with the reviewer and review date cleared.
		/// </summary>
		private void btnQXSH_Click(object sender, System.EventArgs e)
		{
			if(this.dataMgr.Position==-1)
			{
				return;
			}

			string xynm=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_NM"].ToString();
			string xyzh=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_XYZH"].ToString();
			string je=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JE"].ToString();
			string czrq=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
			string yjwcqlsJZRQ=ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
			string errMsg=ZJXYPubClient.GetSrv().ZJXDAuditCancleSave(xynm,xyzh,je,czrq,yjwcqlsJZRQ);

			if(errMsg.Length>0)
			{
				MessageBox.Show("取消审核失败！"+errMsg);
				return;
			}
			else
			{
				MessageBox.Show("取消审核成功！");
				ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"]="待审核";
				ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"]="03";
				ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"]="";
				ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"]="";
			
				operateBtnState("yes");
			}
			this.State="B";
		}

		private void btnReject_Click(object sender, System.EventArgs e)
		{
			if(this.dataMgr.Position==-1)
			{
				return;
			}
			string no=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();
			// Sets the status to '01' directly in zjxyb for this internal key, then reloads
			// through LoadData so the list reflects the change.
			string sql="update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='"+EscapeSql(no)+"'";
			try
			{
				PubFunctionClient.Current.ExecuteUpdateSql(sql);
			}
			catch(System.Exception exp)
			{
				throw exp;
			}
			this.LoadData();
		}

		/// <summary>
		/// "not" enables only btnQXSH, and "yes" enables every button except it. Any other argument
		/// changes nothing.
		/// </summary>
		private void operateBtnState(string ifCZ)
		{
			if(ifCZ=="not")
			{
				this.btnReject.Enabled=false;
				this.btnXG.Enabled=false;
				this.btn_Save.Enabled=false;
				this.btnSH.Enabled=false;
				this.btnQXSH.Enabled=true;
			}
			else if(ifCZ=="yes")
			{
				this.btnReject.Enabled=true;
				this.btnXG.Enabled=true;
				this.btn_Save.Enabled=true;
				this.btnSH.Enabled=true;
				this.btnQXSH.Enabled=false;
			}
		}

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
	        if(this.dataMgr.Position<0)
	        {
		        return;
	        }

            string prtcode ="";

            // Prints template ZJDepositBL with one parameter, the trimmed zjxyb_nm. The only
            // difference from btnPrePrint_Click is the final argument, false here and true there.
            ZalsaTix.BillPrintAgent.BillPrintAgent billpt = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][]parameters =new string [1][];
            parameters[0]=new string [1];
            prtcode=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim ();
            parameters[0][0]=prtcode;
            billpt.PrintBillEx("ZJDepositBL","",parameters,false);
        }

        private void btnPrePrint_Click(object sender, System.EventArgs e)
        {
            if(this.dataMgr.Position<0)
	        {
		        return;
	        }
            
            string prtcode ="";

            ZalsaTix.BillPrintAgent.BillPrintAgent billpt = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][]parameters =new string [1][];
            parameters[0]=new string [1];
            prtcode=ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim ();
            parameters[0][0]=prtcode;
            billpt.PrintBillEx("ZJDepositBL","",parameters,true);
        }

        private void rbJXFS_CheckedChanged(object sender, System.EventArgs e)
        {
            rbJXFSCheckchange();
        }

        /// <summary>
        /// "1" locks txtNLV at "0" and opens the floating-rate picker and its method choice. "0"
        /// clears the floating-rate code and opens txtNLV. Any other value changes nothing.
        /// </summary>
        private void rbJXFSCheckchange()
        {
            if (this.rbJXFS.RadioValue == "1")     //浮动利率方式
            {
                this.txtNLV.ReadOnly = true;
                this.txtNLV.Text = "0";
                this.txtFDLV.ReadOnly = false;     //浮动利率可编辑
                this.rbFDLVJSFS.Enabled = true;     //浮动利率计算方式，是，否 可编辑
            }
            if (this.rbJXFS.RadioValue == "0")     //固定利率方式
            {
                this.txtNLV.Focus();
                this.txtFDLV.Text = string.Empty;
                this.txtNLV.ReadOnly = false;
                this.txtFDLV.ReadOnly = true;      //浮动利率不可编辑
                this.rbFDLVJSFS.Enabled = false;    //浮动利率计算方式，是，否 不可编辑
            }
        }

        private void txtNLV_Load(object sender, System.EventArgs e)
        {
            
        }
        
	}
}
