/*
 * Audit screen for account-limit agreements: the upper grid lists agreements fetched through
 * ZJXYPubClient, the card below binds the selected row, and a side grid shows that agreement's
 * linked accounts. GetData chooses between a comma-separated filter in Where and a raw condition
 * when LcFlag is "1". DictLoad reads the login user and the ZJSJQX data rights into the
 * two-character gsQX flag, which gates the action buttons after each status-driven button update.
 * Audit only proceeds when the row still matches the pub* snapshot taken on row selection or after
 * a save, so unsaved edits block it. Modify unlocks the date and remark fields; save, audit,
 * cancel-audit and reject each call the server and then update the local row or reload the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalsaTix.BillPrintAgent;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
using System.Collections.Generic;

namespace Zalsatix.Deposit.Control
{
	public class ZJXEXYSQAuditBill : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
    {
        private System.ComponentModel.Container components;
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
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHRQ;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHR;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBoxEx txtQDRQ;
        private Label label10;
        private Label label11;
        private TextBoxEx txtCRRQ;
        private TextBoxEx txtDQRQ;
        /// <summary>
        /// Set from segment 0 of Where in GetData and used to restrict the account help filter to
        /// that institution.
        /// </summary>
        private string psCurZJJGBH = "";//财政机构编号
        private string psRespID = "";//操作员
        private string psCompany = "";
        /// <summary>
        /// Empty until the account help filter first runs; it is then filled from the current row's
        /// zjxyb_bzbh and kept for later calls.
        /// </summary>
        private string cczhBZBH = "";//存出账户的币种编号
        private string mIsSeriesBillCode;
        /// <summary>
        /// Agreement list filled by reference by ZJXYBPLCX in GetData and handed to the base grid
        /// when the call returns "1".
        /// </summary>
        private DataSet pds;
        /// <summary>
        /// Linked-account rows for the current agreement, reloaded by GetBillLR on every card bind
        /// and row change; LRDsInit holds a copy taken right after loading.
        /// </summary>
        private DataSet LRDs;
        private DataSet LRDsInit;
        /// <summary>
        /// "S" after a successful save, "U" once Modify is pressed.
        /// </summary>
        private string ifSaveFlag = "S";
        private DataGridTextBoxColumnEx cdzt;
        /// <summary>
        /// Two characters from DictLoad: first is "1" when the XGBC right exists (reject, save,
        /// modify), second is "1" when SHQXSH exists (audit, cancel audit); stays empty when the
        /// rights query returns no rows.
        /// </summary>
        private string gsQX = "";
        /// <summary>
        /// Binding manager over the linked-account table, taken after each reload of LRDs.
        /// </summary>
        private BindingManagerBase type;
        /// <summary>
        /// "1" switches GetData to pass Where whole as a condition and makes Load put the card into
        /// read-only mode with all action buttons off.
        /// </summary>
        private string lcflag; 

        public string mClassSetCode = "ZJXYGLD";
        private string mDWBH = "";
        private string mDWMC = "";
        private string vsCZR = "";
        private string vsXTRQ = "";
        /// <summary>
        /// Snapshot of the current row's end date, sign date, start date and remark, taken on row
        /// selection and after a save; ifSaven compares the live row against these four values.
        /// </summary>
        private string pubDQRQ = string.Empty;
        private string pubQDRQ = string.Empty;
        private string pubCRRQ = string.Empty;
        private string pubZY = string.Empty;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnCancelAudit;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnReject;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnModify;
        private DataGridEx grid2;
        private DataGridExTableStyle dataGridExTableStyle2;
        private DataGridTextBoxColumnEx zhbh;
        private DataGridTextBoxColumnEx zhmc;
        /// <summary>
        /// When LcFlag is not "1", a comma-separated list read by index: 0 institution code, 1 unit
        /// code, 2 agreement type, 3 unit name, 4 status, 5 and 6 the date range; fewer than seven
        /// parts makes GetData throw. Otherwise it is passed as-is to the server query.
        /// </summary>
        private string where;

        public ZJXEXYSQAuditBill()
		{
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string LcFlag
        {
            get { return lcflag; }
            set { lcflag = value; }
        }

        public string Where
        {
            get { return where; }
            set { where = value; }
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXEXYSQAuditBill));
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
            this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnCancelAudit = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnReject = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnPrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnModify = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
            this.btn_Save.Location = new System.Drawing.Point(267, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(627, 8);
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
            this.pnlButton.Controls.Add(this.btnPrePrint);
            this.pnlButton.Controls.Add(this.btnCancelAudit);
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Controls.Add(this.btnReject);
            this.pnlButton.Controls.Add(this.btnPrint);
            this.pnlButton.Controls.Add(this.btnModify);
            this.pnlButton.Controls.SetChildIndex(this.btnModify, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnReject, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnCancelAudit, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrePrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            this.pnlButton.Location = new System.Drawing.Point(24, 395);
            this.pnlButton.Size = new System.Drawing.Size(816, 45);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(296, 11);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(8, 36);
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
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.label777.Location = new System.Drawing.Point(21, 136);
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
            this.je.Width = 70;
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
            this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Custom;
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
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.label7.Location = new System.Drawing.Point(21, 161);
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
            this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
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
            // btnPrePrint
            // 
            this.btnPrePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrePrint.DisplayBox = true;
            this.btnPrePrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageDisabled")));
            this.btnPrePrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageEnabled")));
            this.btnPrePrint.Location = new System.Drawing.Point(551, 8);
            this.btnPrePrint.Name = "btnPrePrint";
            this.btnPrePrint.Size = new System.Drawing.Size(70, 20);
            this.btnPrePrint.SizeToLabel = true;
            this.btnPrePrint.TabIndex = 63;
            this.btnPrePrint.Tag = "save";
            this.btnPrePrint.Text = "打印预览(&V)";
            this.btnPrePrint.Click += new System.EventHandler(this.btnPrePrint_Click);
            // 
            // btnCancelAudit
            // 
            this.btnCancelAudit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancelAudit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelAudit.DisplayBox = true;
            this.btnCancelAudit.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageDisabled")));
            this.btnCancelAudit.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageEnabled")));
            this.btnCancelAudit.Location = new System.Drawing.Point(405, 8);
            this.btnCancelAudit.Name = "btnCancelAudit";
            this.btnCancelAudit.Size = new System.Drawing.Size(70, 20);
            this.btnCancelAudit.SizeToLabel = true;
            this.btnCancelAudit.TabIndex = 62;
            this.btnCancelAudit.Tag = "save";
            this.btnCancelAudit.Text = "取消审核(&C)";
            this.btnCancelAudit.Click += new System.EventHandler(this.btnQXSH_Click);
            // 
            // btnSH
            // 
            this.btnSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSH.DisplayBox = true;
            this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
            this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
            this.btnSH.Location = new System.Drawing.Point(339, 8);
            this.btnSH.Name = "btnSH";
            this.btnSH.Size = new System.Drawing.Size(58, 20);
            this.btnSH.SizeToLabel = true;
            this.btnSH.TabIndex = 61;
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
            this.btnReject.Location = new System.Drawing.Point(131, 8);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(58, 20);
            this.btnReject.SizeToLabel = true;
            this.btnReject.TabIndex = 60;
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
            this.btnPrint.Location = new System.Drawing.Point(483, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(58, 20);
            this.btnPrint.SizeToLabel = true;
            this.btnPrint.TabIndex = 59;
            this.btnPrint.Tag = "save";
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.DisplayBox = true;
            this.btnModify.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.btnModify.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.btnModify.Location = new System.Drawing.Point(203, 8);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(58, 20);
            this.btnModify.SizeToLabel = true;
            this.btnModify.TabIndex = 58;
            this.btnModify.Tag = "save";
            this.btnModify.Text = "修改(&M)";
            this.btnModify.Click += new System.EventHandler(this.btnXG_Click);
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
            this.zhmc.Width = 110;
            // 
            // ZJXEXYSQAuditBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(882, 511);
            this.Name = "ZJXEXYSQAuditBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.AuditBill;
            this.State = "B";
            this.Text = "账户限额协议审核界面";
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

        #region 初始处理
        private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
        {
            try
            {
                // The web-service dictionary client is only created at run time, not inside the
                // designer.
                if (!DesignMode)
                {
                    dict_Client = new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");
            }
            // buttonState parses Where by index, so it is skipped when LcFlag is "1" and Where
            // holds a raw condition instead.
            if (lcflag != "1")
                buttonState();
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");//登录的公司
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();

            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
            // The rights fragment is a condition template; string.Format below fills its
            // placeholder with the ZJSJQX_QXBH column name before the query runs.
            string tmpRightStr = ZJPubClient.GetDataRight("ZJXYGL", "ZJ902", "ZJXYGLBTQX", "in");
            string strSql = "select * from ZJSJQX where " + tmpRightStr;
            strSql = string.Format(strSql, "ZJSJQX_QXBH");
            //强制业务联系号为关联类型
            strSql += " and ZJSJQX_LXBH='4'";
            DataSet tempds = PubFunctionClient.Current.ExecSQL(strSql);
            // With no rights rows every action button is disabled and gsQX stays empty, which
            // RowSelectChanged later treats the same way.
            if (tempds == null || (tempds.Tables[0].Rows.Count == 0))
            {
                btnReject.Enabled = false;
                btn_Save.Enabled = false;
                btnModify.Enabled = false;
                btnSH.Enabled = false;
                btnCancelAudit.Enabled = false;
            }
            if (tempds != null && tempds.Tables[0].Rows.Count > 0)
            {
                string tempXGQX = "0";
                string tempSHQX = "0";
                // Example: rows XGBC and SHQXSH give "11"; XGBC alone gives "10", which keeps
                // reject, save and modify but disables audit and cancel audit below.
                foreach (DataRow dr in tempds.Tables[0].Rows)
                {
                    string s = dr["ZJSJQX_QXBH"].ToString().Trim().ToUpper();
                    switch (s)
                    {
                        case "XGBC":
                            tempXGQX = "1";
                            break;
                        case "SHQXSH":
                            tempSHQX = "1";
                            break;
                    }
                }
                gsQX = tempXGQX + tempSHQX;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    btnReject.Enabled = false;
                    btn_Save.Enabled = false;
                    btnModify.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    btnSH.Enabled = false;
                    btnCancelAudit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        private void buttonState()
        {
            // Index 4 is the agreement status: "03" enables the editing and audit buttons, "04"
            // leaves only cancel audit, any other value leaves the buttons unchanged.
            string[] sL = where.Split(',');
            string xyzt = sL[4];
            if (xyzt == "03")
            {
                operateBtnState("yes");
            }
            else if (xyzt == "04")
                operateBtnState("not");
        }

        /// <summary>
        /// Fills the given combo box with a four-row Key/Value table mapping D, W, M and Y to day,
        /// week, month and year labels; the data source is set before the value and display members
        /// so they resolve against its columns.
        /// </summary>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            DataTable myDataTable = new DataTable();
            myDataTable.Columns.Add("Key", System.Type.GetType("System.String"));
            myDataTable.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow myDataRow;
            myDataRow = myDataTable.NewRow();
            myDataRow["Key"] = "D";
            myDataRow["Value"] = "日";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["Key"] = "W";
            myDataRow["Value"] = "周";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["Key"] = "M";
            myDataRow["Value"] = "月";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["Key"] = "Y";
            myDataRow["Value"] = "年";
            myDataTable.Rows.Add(myDataRow);
            vColObj.DataSource = myDataTable;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }
        #endregion 初始处理

        #region 处理数据
        private void ZJNBDQBill_GetData(object sender, GridDataEventArgs e)
        {
            string msg = "";
            string ret = "";

            if (lcflag != "1")
            {
                string[] sL = where.Split(',');
                string zjjgbh = sL[0];
                psCurZJJGBH = zjjgbh;
                string dwbh = sL[1];
                mDWBH = dwbh;
                string xylx = sL[2];
                mDWMC = sL[3];
                string xyzt = sL[4];
                string xyrq1 = sL[5];
                string xyrq2 = sL[6];

                // The first argument "1" marks a filtered query built from the split Where parts;
                // the else branch passes "" and the raw condition instead.
                ret = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", zjjgbh, dwbh, xylx,
                   xyzt, xyrq1, xyrq2, ref pds, ref msg);
            }
            else if (lcflag == "1")
            {
                ret = ZJXYPubClient.GetSrv().ZJXYBPLCX("", where,
                    "", "", "", "", "", "", ref pds, ref msg);
            }
            // "1" hands the result to the base grid and "-1" aborts with a message; any other
            // return value skips both but still formats pds below.
            if (ret == "1")
            {
                e.newDataSet = pds;
            }
            else if (ret == "-1")
            {
                MessageBox.Show("获取存款协议列表出错！" + msg);
                return;
            }
            // Adds the FormatedJE display column from ZJXYB_JE; both the je grid column and txtJE
            // read FormatedJE, and DataSave copies it back into ZJXYB_JE.
            FormateDataSource.FormateJE(
                ref pds, "ZJXYB_JE", "FormatedJE");
            FormateDataSource.FormateDate(ref pds,
                "ZJXYB_SQRQ");

            // Empty sign date, start date and audit date become today's date and an empty auditor
            // becomes the logged-in user, so the card opens with defaults already filled.
            foreach (DataRow dru in pds.Tables[0].Rows)
            {
                if ((dru["ZJXYB_QDRQ"].ToString().Length == 0) ||
                    (dru["ZJXYB_QDRQ"].ToString() == null))
                    dru["ZJXYB_QDRQ"] = PubFunctionClient.Current.
                        GetCurrentDate();
                if ((dru["ZJXYB_QSRQ"].ToString().Length == 0) ||
                    (dru["ZJXYB_QSRQ"].ToString() == null))
                    dru["ZJXYB_QSRQ"] = PubFunctionClient.Current.
                        GetCurrentDate();
                if ((dru["zjxyb_shr"].ToString().Length == 0) ||
                    (dru["zjxyb_shr"].ToString() == null))
                    dru["zjxyb_shr"] = vsCZR;

                if ((dru["zjxyb_shrq"].ToString().Length == 0) ||
                    (dru["zjxyb_shrq"].ToString() == null))
                    dru["zjxyb_shrq"] = PubFunctionClient.Current.
                        GetCurrentDate();

            }
            // Marks the filled-in defaults as original values so the rows do not start out with
            // pending changes.
            pds.AcceptChanges();
        }

        private void GetBillLR(string xynm)
        {
            // An empty agreement id is replaced with "-1" before the linked-account query.
            if (xynm.Length == 0)
                xynm = "-1";

            ZJXYPubClient.GetSrv().ZJZHBCX(xynm, ref LRDs);

            // The table is renamed to match dataGridExTableStyle2's MappingName; a DataGrid
            // applies a table style only when the names match, so without this the account number
            // and name columns would not be used.
            LRDs.Tables[0].TableName = "ZJXYZH";
            dataGridExTableStyle2.MappingName = "ZJXYZH";
            grid2.DataSource = LRDs.Tables["ZJXYZH"];
            LRDsInit = LRDs.Copy();
            if (LRDs != null)
                type = BindingContext[LRDs.Tables[0]];

        }

        private void ZJNBDQBill_CardBind(object sender,
            GridCardEventArgs e)
        {
            // An empty list leaves the card unbound and skips the amount and linked-account
            // refresh.
            if (e.Table.Rows.Count <= 0)
                return;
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

            // Runs after txtJE is bound so the uppercase text matches the bound amount.
            JeToUpper();//将金额转为大写
            GetBillLR(e.Table.Rows[0]["ZJXYB_NM"].ToString());
        }

        /// <summary>
        /// 将金额转为大写
        /// </summary>
        private void JeToUpper()
        {
            // Blank, "0" and "0.00" short-circuit to the zero text without parsing; any other text
            // must parse as a decimal or Convert throws.
            if ((txtJE.Text.ToString().Trim() == null)
                || (txtJE.Text.ToString().Trim() == "0")
                || (txtJE.Text.ToString().Trim() == "0.00")
                || (txtJE.Text.ToString().Trim() == ""))
            {
                txtJeUpper.Text = "零元整";
                return;
            }
            decimal JeTmp = Convert.ToDecimal(txtJE.Text.ToString());
            if (JeTmp == 0)
            {
                txtJeUpper.Text = "零元整";
                return;
            }
            // The amount is turned into whole cents for NumToUpper: 1234.5 formats as "1234.5",
            // times 100 gives "123450".
            string JeCvt = JeTmp.ToString("#.##");
            string JeNum = System.Convert.ToString(Convert.ToDouble(JeCvt) * 100);
            txtJeUpper.Text = ZJPubFunction.NumToUpper(JeNum);
        }
        /// <summary>
        /// Only sign date, start date, end date and remark ever become editable; the other card
        /// fields stay read-only.
        /// </summary>
        private void canFocus()
        {
            txtQDRQ.ReadOnly = false;
            txtCRRQ.ReadOnly = false;
            txtDQRQ.ReadOnly = false;
            txtZY.ReadOnly = false;
        }
        private void cannotFocus()
        {
            txtZY.ReadOnly = true;
            txtQDRQ.ReadOnly = true;
            txtCRRQ.ReadOnly = true;
            txtDQRQ.ReadOnly = true;
        }
        #endregion 数据处理

        #region 其他验证
        private void txtCRZH_BeforeNeedHelp(object sender,
            TextBoxCancelEventArgs e)
        {
            // Builds the account-help condition: accounts with ZJZH_NWBZ '0' that belong to the
            // current unit and institution.
            string Q_Where =
                " ZJZH_NWBZ='0'" + " AND ZJZH_DWBH='" + mDWBH + "' " +
                " AND ZJZH_JGBH='" + psCurZJJGBH + "'";
            string strSql = "select ZJYWZH_KZLX,ZJYWZH_BH" +
                " from zjywzh where zjywzh_ywbh='013'" +
                " and zjywzh_zhlx='1'";
            DataSet tmpDs =
                PubFunctionClient.Current.ExecSQL(strSql);
            string kzlx = "";
            string stb = "";
            // The control type comes from the first ZJYWZH row only: "1" filters by account type
            // ZJZH_LXBH, "2" by account nature ZJZH_XZBH, and any other value adds nothing.
            if (tmpDs.Tables[0].Rows.Count > 0)
            {
                kzlx = tmpDs.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            if (tmpDs.Tables[0].Rows.Count == 1)
            {
                stb = tmpDs.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (kzlx == "1")
                {
                    Q_Where = Q_Where + " and ZJZH_LXBH='" + stb + "'";
                }
                else if (kzlx == "2")
                {
                    Q_Where = Q_Where + " and ZJZH_XZBH='" + stb + "'";
                }
            }
            else
                if (tmpDs.Tables[0].Rows.Count > 1)
                {
                    // With several matching rows, each ZJYWZH_BH is appended to stb to build an IN
                    // list.
                    foreach (DataRow dr in tmpDs.Tables[0].Rows)
                    {
                        string s = dr["ZJYWZH_BH"].ToString().Trim();
                        stb = stb + ",'" + s + "'";
                    }
                    if (kzlx == "1")
                    {
                        Q_Where = Q_Where + " and ZJZH_LXBH in (" +
                            "'" + stb + "'" + ")";
                    }
                    else if (kzlx == "2")
                    {
                        Q_Where = Q_Where + " and ZJZH_XZBH in (" +
                            "'" + stb + "'" + ")";
                    }
                }

            string tmpRightStr = ZJPubClient.GetDataRight("ZJXYGL", "ZJ902", "", "and")
                ;
            Q_Where = Q_Where + tmpRightStr;
            // The currency is read from the current row only on the first call, then reused.
            if (cczhBZBH == string.Empty)
            {
                cczhBZBH = ds.Tables[0].Rows
                    [dataMgr.Position]["zjxyb_bzbh"].ToString();
            }
            Q_Where = Q_Where + " and zjzh_bzbh='" + cczhBZBH + "'";
        }

        #endregion 其他验证

        #region 处理事件
        private void ZJNBDQBill_RowSelectChanged(object sender,
            GridEventArgs e)
        {
            // Refreshes the snapshot that ifSaven compares against, so a freshly selected row
            // counts as saved.
            pubDQRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubQDRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubZY = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();

            GetBillLR(e.Row["ZJXYB_NM"].ToString());

            // "03" unlocks editing with audit enabled; "04" locks the card and leaves only cancel
            // audit.
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "03")
            {
                operateBtnState("yes");
                canFocus();
            }
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                operateBtnState("not");
                cannotFocus();
            }
            JeToUpper();//将金额转为大写

            // The rights check runs after the status-based update so a status cannot re-enable a
            // button the user has no right to; an empty gsQX disables everything.
            if (gsQX.Length == 0)
            {
                btnReject.Enabled = false;
                btn_Save.Enabled = false;
                btnModify.Enabled = false;
                btnSH.Enabled = false;
                btnCancelAudit.Enabled = false;
            }
            else if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    btnReject.Enabled = false;
                    btn_Save.Enabled = false;
                    btnModify.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    btnSH.Enabled = false;
                    btnCancelAudit.Enabled = false;
                }
            }
        }
        private void ZJNBDQBill_DataValidate(object sender,
            GridCancelEventArgs e)
        {
            // Saving is cancelled when the sign date or start date is empty.
            if (!NullCheck())
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_DataSave(object sender,
            GridSaveEventArgs e)
        {
            // The application date is stored without separators (yyyy.MM.dd becomes yyyyMMdd)
            // before saving, and the end date is taken from the card field.
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].
                    ToString().Replace(".", "");
            e.Row["ZJXYB_JZRQ"] = txtDQRQ.Text;

            // "2" is the operation flag passed to ZJDepositSave for this update.
            string czFlag = "2";
            // Copies the list schema and clears it, then fills one row column by column by index,
            // so e.Row must have the same column order as ds.Tables[0].
            DataSet txOperateDs = ds.Copy();
            txOperateDs.Clear();
            DataRow txOperateDr = txOperateDs.Tables[0].NewRow();
            for (int i = 0; i < txOperateDs.Tables[0].Columns.Count;
                i++)
            {
                txOperateDr[i] = e.Row[i];
            }
            txOperateDs.Tables[0].Rows.Add(txOperateDr);
            //Copy金额小数位两位字段到保存结构
            FormateDataSource.CopyJE(txOperateDs, "FormatedJE",
                "ZJXYB_JE");         

           string msg = string.Empty;
                msg = ZJXYPubClient.GetSrv().ZJDepositSave(txOperateDs,
                        czFlag);
                // A non-empty message means failure; the row keeps the separator-free date and the
                // snapshot is not refreshed.
                if (msg.Length > 0)
                {
                    MessageBox.Show("保存失败！" + msg);
                    return;
                }
            MessageBox.Show("保存成功！");
            ifSaveFlag = "S";
            cannotFocus();//不活动
            // Restores the display values: two-decimal amount and a dotted date rebuilt from
            // txtSQRQ, which must hold at least eight characters as yyyyMMdd or Substring throws.
            e.Row["FormatedJE"] = ZJPubFunction.
                FormatNumber(txtJE.Text, "2");
            e.Row["ZJXYB_SQRQ"] = txtSQRQ.Text.Substring(0, 4) + "." +
                    txtSQRQ.Text.Substring(4, 2) + "." +
                    txtSQRQ.Text.Substring(6, 2);
            // Re-snapshotting after a successful save makes ifSaven return true, which unblocks
            // Audit.
            pubDQRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubQDRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubZY = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();
        }
        #endregion 处理事件

        #region  校验
        private void btnXG_Click(object sender, System.EventArgs e)
        {
            // Position -1 means no row is selected.
            if (dataMgr.Position == -1)
                return;

            ifSaveFlag = "U";

            canFocus();//可用

            string qdrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string crrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            // Empty dates are filled only in the text boxes, not in the row.
            if ((qdrq.Length == 0) || (qdrq == null))
                txtQDRQ.Text = PubFunctionClient.Current.GetCurrentDate();
            if ((crrq.Length == 0) || (crrq == null))
                txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();

        }
        private bool IsNullMessage(TextBoxEx tb, string tbName)
        {
            // Shows the named field as empty and moves focus to it so the user can fill it in.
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
            // && short-circuits, so only the first empty field is reported and focused.
            if (IsNullMessage(txtQDRQ, "签订日期") &&
                IsNullMessage(txtCRRQ, "起始日期"))
            {
                return true;
            }
            return false;
        }

        private void ZJNBDQBill_Load(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            // LcFlag "1" opens the screen read-only with every action button off, including cancel
            // audit, which operateBtnState("not") would otherwise enable.
            if (lcflag == "1")
            {
                cannotFocus();
                operateBtnState("not");
                btnCancelAudit.Enabled = false;
                return;//全部不活动
            }
            canFocus();
        }
        /// <summary>
        /// 起始日期不能小于签订日期的校验在此
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCRRQ_LostFocusBefore(object sender,
            ActionContinueEventArgs e)
        {
            // The check is skipped until both dates are present; a negative CompareDate result
            // shows a warning and sends focus back to this field.
            if (txtQDRQ.Text.Length == 0)
            {
                return;
            }
            int cj = ZJPubFunction_DateTime.CompareDate(
                txtCRRQ.Text, txtQDRQ.Text);
            if (cj < 0)
            {
                MessageBox.Show("存入日期不能小于签订日期！请检查！");
                txtCRRQ.Focus();
            }
        }

        private void txtQDRQ_LostFocusBefore(object sender,
            ActionContinueEventArgs e)
        {
            // Same comparison as the start-date handler, run when the sign date loses focus and
            // reported from the sign date's side.
            if (txtCRRQ.Text.Length == 0)
            {
                return;
            }
            int cj = ZJPubFunction_DateTime.CompareDate(txtCRRQ.Text,
                txtQDRQ.Text);
            if (cj < 0)
            {
                MessageBox.Show("签订日期不能大于存入日期！请检查！");
                txtQDRQ.Focus();
            }
        }
        #endregion 校验

        private void btnSH_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            // Audit needs the row to match the saved snapshot and have an end date; unsaved edits
            // to any of the four snapshot fields block it.
            if ((!ifSaven()) ||
                    (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_jzrq"].ToString().Length == 0))
            {
                MessageBox.Show("请先保存再审核！");
                return;
            }
            // "04" means already audited, so a second audit is refused before calling the server.
            if (ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                MessageBox.Show("该协议已经审核过！");
                return;

            }

            string xynm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();

            // An empty return string means success; any text is shown as the failure reason and
            // the row is left unchanged.
            string msg = ZJXYPubClient.GetSrv().ZJDepositAuditSave(xynm);
            if (msg.Length > 0)
            {
                MessageBox.Show("审核失败！" + msg);
                return;
            }

            MessageBox.Show("审核成功！");
            // Mirrors the server change locally: display status, status code "04", auditor and
            // audit date, so no reload is needed.
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"] = "已审核";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"] = "04";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"] = vsCZR;
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"] = PubFunctionClient.Current.GetCurrentDate();

            operateBtnState("not");
            cannotFocus();
            State = "B";
        }

        private bool ifSaven()
        {
            // Returns false when any of the three dates is empty or any of the four fields differs
            // from the pub* snapshot; for example, editing the remark without saving makes zy
            // differ from pubZY.
            string jzrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            string qdrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string crrq = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            string zy = ds.Tables[0].Rows[dataMgr.Position]["ZJXYB_BZ"].ToString();

            if ((jzrq.Length == 0) || (qdrq.Length == 0) || (crrq.Length == 0) ||
                    (jzrq != pubDQRQ || qdrq != pubQDRQ || crrq != pubCRRQ || zy != pubZY))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 取消审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQXSH_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            // No status check here; the server call decides whether cancelling is allowed.
            string xynm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();

            string msg = ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(xynm);
            if (msg.Length > 0)
            {
                MessageBox.Show("取消审核失败！" + msg);
                return;
            }

            MessageBox.Show("取消审核成功！");
            // Resets the row locally to status "03" with the display text for pending audit and
            // clears the auditor and audit date.
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_cdzt"] = "待审核";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_xyzt"] = "03";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shr"] = "";
            ds.Tables[0].Rows[dataMgr.Position]["zjxyb_shrq"] = "";

            operateBtnState("yes");
            State = "B";
        }

        private void btnReject_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position == -1)
                return;

            string xynm = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString();

            // Sets the agreement's status to '01' with a direct SQL update; single quotes in the
            // id are doubled so the literal stays intact.
            string sql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + xynm.Replace("'", "''") + "'";
            try
            {
                Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecuteUpdateSql(sql);
            }

            catch (Exception err)
            {

                throw err;
            }
            // Reloads the whole list so the rejected agreement's new status is shown.
            LoadData();
        }

        /// <summary>
        /// 按钮操作状态的具体实现
        /// </summary>
        /// <param name="ifCZ"></param>
        private void operateBtnState(string ifCZ)
        {
            // "not" is the audited state (only cancel audit on); "yes" is the pending state
            // (everything except cancel audit on); any other value changes nothing. Rights in gsQX
            // are not checked here.
            if (ifCZ == "not")
            {
                btnReject.Enabled = false;
                btnModify.Enabled = false;
                btn_Save.Enabled = false;
                btnSH.Enabled = false;
                btnCancelAudit.Enabled = true;
            }
            else if (ifCZ == "yes")
            {
                btnReject.Enabled = true;
                btnModify.Enabled = true;
                btn_Save.Enabled = true;
                btnSH.Enabled = true;
                btnCancelAudit.Enabled = false;
            }
        }
        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position < 0)
            {
                return;
            }
            string myBillID = "";

            // PrintBillEx receives the ZJDepositBL template and a one-by-one array holding the
            // agreement id; the final false prints directly.
            BillPrintAgent printTool = new BillPrintAgent();
            string[][] data = new string[1][];
            data[0] = new string[1];
            myBillID = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            data[0][0] = myBillID;
            printTool.PrintBillEx("ZJDepositBL", "", data, false);
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrePrint_Click(object sender, System.EventArgs e)
        {
            if (dataMgr.Position < 0)
            {
                return;
            }
            string myBillID = "";

            BillPrintAgent printTool = new BillPrintAgent();
            string[][] data = new string[1][];
            data[0] = new string[1];
            myBillID = ds.Tables[0].Rows[dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            data[0][0] = myBillID;

            // Identical to btnPrint_Click except the final true, which requests a preview instead
            // of printing.
            printTool.PrintBillEx("ZJDepositBL", "", data, true);
        }
        #endregion
    }
}
