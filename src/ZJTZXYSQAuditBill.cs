/*
 * Runs a list-and-card WinForms screen for reviewing internal overdraft agreements. The base
 * TopListBottomCard raises DictLoad, GetData, CardBind, RowSelectChanged, DataValidate and
 * DataSave, and the handlers here do three jobs: they fill the grid through ZJXYPubClient, bind
 * the selected row to mostly read-only card fields, and save, audit, un-audit or return one
 * agreement at a time. Where and LcFlag decide the query: in flow mode (LcFlag "1") Where goes
 * whole to the service, otherwise it is split on commas into organization, unit, status and
 * date-range parts. Button availability comes first from the row's status code ("03" or "04") and
 * is then narrowed by the two-character gsQX permission string built in DictLoad. The pub* fields
 * snapshot the editable values of the current row, so auditing is refused while the row differs
 * from that snapshot.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;
using Zalsatix.ZJGL_ZJ.JS.Control;
using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;

namespace Zalsatix.Deposit.Control
{
    /// <summary>
    /// 内部透支协议审核界面。
    /// LCFlag  是否为流程的标志,为1的时候是流程进来的
    /// </summary>
    public class ZJTZXYSQAuditBill : TopListBottomCard
    {
        /// <summary>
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
        /// Set from Where[0] in GetData outside flow mode and used as the organization filter when
        /// building account help conditions.
        /// </summary>
        string psCurZJJGBH;                                             //当前机构
        string psRespID;                                                //用户ID
        string psCompany;                                               //分支机构
        /// <summary>
        /// Filled in DictLoad from BillCodeIsInSeries for mClassSetCode.
        /// </summary>
        string mIsSeriesBillCode;                                       //流水号连续性
        /// <summary>
        /// Filled by the ZJXYBPLCX service call in GetData and handed to the base class through
        /// e.newDataSet; the row handlers below read the base class's ds at dataMgr.Position
        /// instead.
        /// </summary>
        DataSet pds = null;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;
        /// <summary>
        /// Passed to BillCodeIsInSeries in DictLoad to look up numbering behaviour for this bill
        /// class.
        /// </summary>
        public string mClassSetCode = "ZJXYGLD";                     //单据类别代码
        /// <summary>
        /// "1" selects flow mode: Where is sent unchanged to the service, the status-driven
        /// buttonState call is skipped and Load locks the card.
        /// </summary>
        string lcflag;
        /// <summary>
        /// Stays empty until txtCRZH_BeforeNeedHelp copies zjxyb_bzbh from the current row; after
        /// that the cached value is reused, because no shown code resets it.
        /// </summary>
        string cczhBZBH = "";
        /// <summary>
        /// Becomes "U" when the modify button opens the fields and returns to "S" after a
        /// successful save.
        /// </summary>
        string ifSaveFlag = "S";
        /// <summary>
        /// Two-character permission flags built in DictLoad: the first character covers
        /// modify/save/return and the second covers audit/cancel-audit. "1" grants the right and
        /// "0" denies it. It stays empty when the permission query returns no rows.
        /// </summary>
        string gsQX = "";
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnQXSH;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnReject;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnXG;
        private System.Windows.Forms.ComboBox comBoxTZFS;
        private System.Windows.Forms.Label label3;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtTZBL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx ZJXYB_LL;

        /// <summary>
        /// Taken from Where[1] in GetData and used as the unit filter for account help.
        /// </summary>
        string mDWBH = "";                                  //单位编号
        string mDWMC = "";                                  //单位名称

        /// <summary>
        /// Login user name. It is written as the auditor on audit and used as the default zjxyb_shr
        /// for rows that have none.
        /// </summary>
        string vsCZR = "";                                          //操作人
        string vsXTRQ = "";                                         //系统日期  
        /// <summary>
        /// The pub* fields hold the current row's end date, signing date, start date, rate and
        /// remark as they were at the last row selection or save; ifSaven compares the row against
        /// them.
        /// </summary>
        string pubDQRQ = string.Empty;                                  //截止日期
        string pubQDRQ = string.Empty;
        string pubCRRQ = string.Empty;
        string pubNLV = string.Empty;
        string pubZY = string.Empty;
        string @where;
        /// <summary>
        /// 公用字符串
        /// </summary>
        public string Where
        {
            // Outside flow mode this must contain at least seven comma-separated parts (org, unit,
            // unit name, a fourth part stored as the unit name, status, begin date, end date).
            // buttonState and GetData index into it without checking its length.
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
        /// Only builds the controls here. Data and permissions are loaded later by the base class
        /// events that InitializeComponent wires up.
        /// </summary>
        public ZJTZXYSQAuditBill()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// class release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 流程标志
        /// </summary>
        public string LcFlag
        {
            // Read by DictLoad, GetData and Load. It must be set before those events fire to
            // select flow mode.
            get
            {
                return lcflag;
            }
            set
            {
                lcflag = value;
            }
        }
        #region Designer generated code

        /// <summary>
        /// Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJTZXYSQAuditBill));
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
            this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnQXSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnReject = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnPrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnXG = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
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
            this.panelEx1.Location = new System.Drawing.Point(24, 184);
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
            this.grid1.Size = new System.Drawing.Size(624, 176);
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
            this.btn_Save.Location = new System.Drawing.Point(199, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(549, 8);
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
            this.panelEx2.Size = new System.Drawing.Size(624, 176);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(-1, 11);
            this.pnlOuter.Size = new System.Drawing.Size(666, 496);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnPrePrint);
            this.pnlButton.Controls.Add(this.btnQXSH);
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Controls.Add(this.btnReject);
            this.pnlButton.Controls.Add(this.btnPrint);
            this.pnlButton.Controls.Add(this.btnXG);
            this.pnlButton.Location = new System.Drawing.Point(24, 430);
            this.pnlButton.Size = new System.Drawing.Size(624, 45);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(312, 11);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 11);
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpAndUserInput;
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
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(8, 36);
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(312, 35);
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtZY.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(8, 138);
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
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calendar;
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
            this.txtSQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.label777.Location = new System.Drawing.Point(9, 167);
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
            this.ZJXYB_LL.HeaderText = "透支利率";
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
            this.ZJXYB_LL.Text = "透支利率";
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
            this.sqrq.InputType = Zalsatix.GS.Public.Focus.GuiControl.TextboxInputType.Calendar;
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
            this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calendar;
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
            this.txtSHRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtQDRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calendar;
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
            this.txtQDRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.txtCRRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calendar;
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
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(8, 112);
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
            this.txtDQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Calendar;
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
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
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
            this.label12.Location = new System.Drawing.Point(8, 88);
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
            this.txtNLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtNLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtNLV.UseValue = false;
            this.txtNLV.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(288, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 16);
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
            this.btnPrePrint.Location = new System.Drawing.Point(474, 8);
            this.btnPrePrint.Name = "btnPrePrint";
            this.btnPrePrint.Size = new System.Drawing.Size(70, 20);
            this.btnPrePrint.SizeToLabel = true;
            this.btnPrePrint.TabIndex = 57;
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
            this.btnQXSH.Location = new System.Drawing.Point(332, 8);
            this.btnQXSH.Name = "btnQXSH";
            this.btnQXSH.Size = new System.Drawing.Size(70, 20);
            this.btnQXSH.SizeToLabel = true;
            this.btnQXSH.TabIndex = 56;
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
            this.btnSH.Location = new System.Drawing.Point(269, 8);
            this.btnSH.Name = "btnSH";
            this.btnSH.Size = new System.Drawing.Size(58, 20);
            this.btnSH.SizeToLabel = true;
            this.btnSH.TabIndex = 55;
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
            this.btnReject.Location = new System.Drawing.Point(59, 8);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(58, 20);
            this.btnReject.SizeToLabel = true;
            this.btnReject.TabIndex = 54;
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
            this.btnPrint.Location = new System.Drawing.Point(409, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(58, 20);
            this.btnPrint.SizeToLabel = true;
            this.btnPrint.TabIndex = 53;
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
            this.btnXG.Location = new System.Drawing.Point(129, 8);
            this.btnXG.Name = "btnXG";
            this.btnXG.Size = new System.Drawing.Size(58, 20);
            this.btnXG.SizeToLabel = true;
            this.btnXG.TabIndex = 52;
            this.btnXG.Tag = "save";
            this.btnXG.Text = "修改(&M)";
            this.btnXG.Click += new System.EventHandler(this.btnXG_Click);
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
            this.label3.Location = new System.Drawing.Point(456, 35);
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
            this.txtTZBL.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.HelpGrid;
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
            this.txtTZBL.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.Char;
            this.txtTZBL.UseValue = false;
            this.txtTZBL.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 230;
            this.label4.Text = "透支比例：";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(288, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 16);
            this.label5.TabIndex = 232;
            this.label5.Text = "%";
            // 
            // ZJTZXYSQAuditBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(690, 543);
            this.Name = "ZJTZXYSQAuditBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.List;
            this.State = "B";
            this.Text = "内部透支协议审核界面";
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

        #region 自定义事件
        /// <summary>
        /// Runs once when the base loads dictionaries. It creates the dictionary client, sets
        /// status-based button states, fills the overdraft-mode combo, caches login values and
        /// builds gsQX from the data-permission table.
        /// </summary>
        private void ZJNBDQBill_DictLoad(object sender, EventArgs e)
        {
            //加载字典数据
            try
            {
                // Dict_Client needs the runtime ProcessID, so it is not created while the form is
                // open in the designer.
                if (!base.DesignMode)
                {
                    dict_Client = new Dict_Client(this.ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");
            }
            // buttonState reads the status part of Where, which only exists outside flow mode; in
            // flow mode Load sets the buttons instead.
            if (lcflag != "1")
            {
                buttonState();
            }
            // The combo must have its key/value table before CardBind binds SelectedValue to
            // ZJXYB_TZFS, or the stored "1"/"2" keys would have nothing to match.
            comboBoxTZFS_DataBind(comBoxTZFS);

            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();      //系统日期
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(mClassSetCode);
            // GetDataRight returns a condition text. The string.Format below replaces any {0}
            // placeholder in it with the ZJSJQX_QXBH column name before the permission rows are
            // queried.
            string selectStr = ZJPubClient.GetDataRight("ZJXYGL", "ZJ902", "ZJXYGLBTQX", "in");
            string selectSql;
            selectSql = "select * from ZJSJQX where " + selectStr;
            selectSql = string.Format(selectSql, "ZJSJQX_QXBH");
            // Restricts the permission rows to type '4'. Only the XGBC and SHQXSH codes among them
            // affect this screen.
            selectSql += " and ZJSJQX_LXBH='4'";
            DataSet ds;
            ds = PubFunctionClient.Current.ExecSQL(selectSql);
            // When there are no permission rows, all five action buttons are disabled. gsQX stays
            // empty, so RowSelectChanged disables them again on every row change.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                btnReject.Enabled = false;
                btn_Save.Enabled = false;
                btnXG.Enabled = false;
                btnSH.Enabled = false;
                btnQXSH.Enabled = false;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each flag starts at "0" and turns "1" when its permission code appears in any
                // row, regardless of case or surrounding spaces. Duplicate rows make no
                // difference.
                string xgbcFlag = "0";
                string shqxshFlag = "0";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string qxbh = dr["ZJSJQX_QXBH"].ToString().Trim().ToUpper();
                    switch (qxbh)
                    {
                        case "XGBC":       //修改保存
                            xgbcFlag = "1";
                            break;
                        case "SHQXSH":     //审核取消审核
                            shqxshFlag = "1";
                            break;
                    }
                }
                // Example: rows XGBC and SHQXSH give "11"; a single SHQXSH row gives "01", which
                // disables return, save and modify below but leaves audit and cancel-audit alone.
                gsQX = xgbcFlag + shqxshFlag;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {     //修改保存
                    btnReject.Enabled = false;
                    btn_Save.Enabled = false;
                    btnXG.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    btnSH.Enabled = false;
                    btnQXSH.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Enables the buttons for the status part of Where (index 4): "03" opens editing and
        /// audit, "04" opens only cancel-audit. Any other status leaves the buttons as they are.
        /// </summary>
        private void buttonState()
        {
            string[] whereItem = @where.Split(',');
            string State = whereItem[4];
            if (State == "03")
            {
                operateBtnState("yes");
            }
            else if (State == "04")
            {
                operateBtnState("not");
            }
        }

        /// <summary>
        /// Binds a four-row key/value table (D, W, M, Y) to the given ComboBox, with the Key column
        /// as the stored value and the Chinese unit name as the display text.
        /// </summary>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow dtRow = dt.NewRow();
            dtRow["Key"] = "D";
            dtRow["Value"] = "日";
            dt.Rows.Add(dtRow);
            dtRow = dt.NewRow();
            dtRow["Key"] = "W";
            dtRow["Value"] = "周";
            dt.Rows.Add(dtRow);
            dtRow = dt.NewRow();
            dtRow["Key"] = "M";
            dtRow["Value"] = "月";
            dt.Rows.Add(dtRow);
            dtRow = dt.NewRow();
            dtRow["Key"] = "Y";
            dtRow["Value"] = "年";
            dt.Rows.Add(dtRow);
            vColObj.DataSource = dt;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
        {
            // The service reports "1" for success and "-1" for failure, and puts an error text in
            // strMsg.
            string strMsg = "";
            string vsRet = "";
            // Outside flow mode the comma-split filter parts are passed one by one. In flow mode
            // the whole Where string goes in the second argument and the other filters stay empty.
            if (lcflag != "1")
            {
                string[] whereStr = @where.Split(',');
                string strZJJGBH = whereStr[0];
                psCurZJJGBH = whereStr[0];
                string strDWBH = whereStr[1];
                mDWBH = whereStr[1];
                string strDWMC = whereStr[2];
                mDWMC = whereStr[3];
                string strXYZT = whereStr[4];
                string dateBegin = whereStr[5];
                string dateEnd = whereStr[6];
                vsRet = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", strZJJGBH, strDWBH, strDWMC, strXYZT, dateBegin, dateEnd, ref pds, ref strMsg);
            }
            else if (lcflag == "1")
            {
                vsRet = ZJXYPubClient.GetSrv().ZJXYBPLCX("", @where, "", "", "", "", "", "", ref pds, ref strMsg);
            }
            // Only a "1" result hands pds to the base grid. Any other value besides "-1" skips the
            // assignment but still runs the formatting below on pds.
            if (vsRet == "1")
            {

                e.newDataSet = pds;
            }
            else if (vsRet == "-1")
            {
                MessageBox.Show("获取存款协议列表出错！" + strMsg);
                return;
            }
            // Fills the FormatedJE column from ZJXYB_JE. The grid's je column and txtJE bind to
            // FormatedJE, and DataSave copies it back to ZJXYB_JE before sending.
            FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");
            // Turns ZJXYB_SQRQ into the dotted display form. DataSave removes the dots again
            // before saving and restores them afterwards.
            FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");
            // Fills empty signing, start, auditor and audit-date values with today's date or the
            // current user, so the card and the audit step have defaults.
            foreach (DataRow dr in pds.Tables[0].Rows)
            {
                if ((dr["ZJXYB_QDRQ"].ToString().Length == 0) || (dr["ZJXYB_QDRQ"].ToString() == null))
                {
                    dr["ZJXYB_QDRQ"] = PubFunctionClient.Current.GetCurrentDate();
                }
                if ((dr["ZJXYB_QSRQ"].ToString().Length == 0) || (dr["ZJXYB_QSRQ"].ToString() == null))
                {
                    dr["ZJXYB_QSRQ"] = PubFunctionClient.Current.GetCurrentDate();
                }
                if ((dr["zjxyb_shr"].ToString().Length == 0) || (dr["zjxyb_shr"].ToString() == null))
                {
                    dr["zjxyb_shr"] = vsCZR;
                }
                if ((dr["zjxyb_shrq"].ToString().Length == 0) || (dr["zjxyb_shrq"].ToString() == null))
                {
                    dr["zjxyb_shrq"] = PubFunctionClient.Current.GetCurrentDate();
                }
            }
            // Marks the defaulted values as unchanged, so the base class does not treat freshly
            // loaded rows as edited.
            pds.AcceptChanges();
        }

        /// <summary>
        /// Card绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
        {
            // With no rows there is nothing to bind, and the card keeps its earlier bindings.
            if (e.Table.Rows.Count <= 0)
            {
                return;
            }
            txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
            txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            txtCCZH.BindData("Text", e.Table, "XYZHMC");
            txtQDRQ.BindData("Text", e.Table, "ZJXYB_QDRQ");
            txtCRRQ.BindData("Text", e.Table, "ZJXYB_QSRQ");
            txtDQRQ.BindData("Text", e.Table, "ZJXYB_JZRQ");
            txtNLV.BindData("Text", e.Table, "zjxybNLV");
            txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");
            txtTZBL.BindData("Text", e.Table, "ZJXYB_TZBL");
            txtJE.BindData("Text", e.Table, "FormatedJE");
            txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
            txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");
            // The combo is enabled only while its bindings are replaced and then disabled again,
            // so it shows ZJXYB_TZFS but cannot be changed here.
            comBoxTZFS.Enabled = true;
            // Clearing first is needed because WinForms throws when a second binding is added to
            // the same SelectedValue property.
            comBoxTZFS.DataBindings.Clear();
            comBoxTZFS.DataBindings.Add("SelectedValue", e.Table, "ZJXYB_TZFS");
            comBoxTZFS.Enabled = false;
            JeToUpper();
            GenerateDQRQ();
        }

        private void JeToUpper()
        {
        }

        /// <summary>
        /// Opens exactly the five fields whose columns ifSaven compares with the pub* snapshot:
        /// signing, start and end dates, rate, and remark. cannotFocus closes the same five.
        /// </summary>
        private void canFocus()
        {
            txtQDRQ.ReadOnly = false;
            txtCRRQ.ReadOnly = false;
            txtDQRQ.ReadOnly = false;
            txtNLV.ReadOnly = false;
            txtZY.ReadOnly = false;
        }

        private void cannotFocus()
        {
            txtZY.ReadOnly = true;
            txtQDRQ.ReadOnly = true;
            txtCRRQ.ReadOnly = true;
            txtDQRQ.ReadOnly = true;
            txtNLV.ReadOnly = true;
        }

        private void GenerateDQRQ()
        {
        }

        /// <summary>
        /// 创存账户值设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            // Builds an account-help filter. It starts with accounts flagged ZJZH_NWBZ='0' that
            // belong to the current unit and organization, then narrows further by business
            // account settings, account group and currency.
            string vsHelpWhere = " ZJZH_NWBZ='0' AND ZJZH_DWBH='" + mDWBH + "' AND ZJZH_JGBH='" + psCurZJJGBH + "'";
            string ZJYWZH_KZLX = "";
            string ZJYWZH_BH = "";
            DataSet ds;
            // Reads account settings for business '013' with account type '1'. ZJYWZH_KZLX is
            // taken from the first row only and applies to every row's code.
            string vsSql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            ds = PubFunctionClient.Current.ExecSQL(vsSql);
            ZJYWZH_KZLX = "";
            ZJYWZH_BH = "";
            if (ds.Tables[0].Rows.Count > 0)
            {
                ZJYWZH_KZLX = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            // One settings row gives an equality test on the bank-link or payroll account code.
            // Several rows are gathered into an IN list on the same column, chosen by KZLX.
            if (ds.Tables[0].Rows.Count == 1)
            {
                ZJYWZH_BH = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (ZJYWZH_KZLX == "1")
                {//联行
                    vsHelpWhere = vsHelpWhere + " and ZJZH_LXBH='" + ZJYWZH_BH + "'";
                }
                else if (ZJYWZH_KZLX == "2")
                {//薪资
                    vsHelpWhere = vsHelpWhere + " and ZJZH_XZBH='" + ZJYWZH_BH + "'";
                }

            }
            else if (ds.Tables[0].Rows.Count > 1)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string ZJYWZH_BH1 = dr["ZJYWZH_BH"].ToString().Trim();
                    ZJYWZH_BH = ZJYWZH_BH + ",'" + ZJYWZH_BH1 + "'";
                }
                if (ZJYWZH_KZLX == "1")
                {//联行
                    vsHelpWhere = vsHelpWhere + " and ZJZH_LXBH in (" + ZJYWZH_BH + ")";
                }
                else if (ZJYWZH_KZLX == "2")
                {//薪资
                    vsHelpWhere = vsHelpWhere + " and ZJZH_XZBH in (" + ZJYWZH_BH + ")";
                }
            }
            string ls_result = "";
            string ls_msg = "";
            // The service returns an account-group condition in ls_result. A non-empty ls_msg
            // cancels the help request after showing the message.
            ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ902", ref ls_result, ref ls_msg);
            if (ls_msg.Length > 0)
            {
                MessageBox.Show(ls_msg);
                e.Cancel = true;
                return;
            }
            ls_result = string.Format(ls_result, "ZJZH_ZHZ");
            vsHelpWhere = vsHelpWhere + " AND " + ls_result;
            // The currency code is read from the current row only the first time and then reused
            // from cczhBZBH.
            if (cczhBZBH == string.Empty)
            {
                cczhBZBH = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_bzbh"].ToString();
            }
            vsHelpWhere = vsHelpWhere + " and zjzh_bzbh='" + cczhBZBH + "'";
        }

        /// <summary>
        /// Fires when the grid selection moves. It snapshots the editable values, sets buttons by
        /// status and then applies the gsQX permission limits.
        /// </summary>
        private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            pubDQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubQDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubNLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();
            pubZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();
            // "03" enables editing and audit, and "04" enables only cancel-audit. Other status
            // codes keep whatever button state was there before.
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "03")
            {
                operateBtnState("yes");
            }
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                operateBtnState("not");
            }
            JeToUpper();
            // A row without an end date has not been saved with full terms yet, so signing date,
            // start date and rate are opened for input.
            if (e.Row["zjxyb_jzrq"].ToString().Length == 0)
            {
                txtQDRQ.ReadOnly = false;
                txtCRRQ.ReadOnly = false;
                txtNLV.ReadOnly = false;
            }
            GenerateDQRQ();
            // These permission checks run after operateBtnState, so a missing right turns off
            // buttons that the status step just enabled.
            if (gsQX.Length == 0)
            {
                btnReject.Enabled = false;
                btn_Save.Enabled = false;
                btnXG.Enabled = false;
                btnSH.Enabled = false;
                btnQXSH.Enabled = false;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {     //修改保存
                    btnReject.Enabled = false;
                    btn_Save.Enabled = false;
                    btnXG.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    btnSH.Enabled = false;
                    btnQXSH.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 数据检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
        {
            // Runs before DataSave. Setting e.Cancel stops the save and moves focus to the first
            // field that failed.
            if (e.Row["ZJXYB_QDRQ"] == null || e.Row["ZJXYB_QDRQ"].ToString() == string.Empty)
            {
                MessageBox.Show("签订日期不能为空！");
                txtQDRQ.Focus();
                e.Cancel = true;
                return;
            }
            if (e.Row["ZJXYB_QSRQ"] == null || e.Row["ZJXYB_QSRQ"].ToString() == string.Empty)
            {
                MessageBox.Show("起始日期不能为空！");
                txtCRRQ.Focus();
                e.Cancel = true;
                return;
            }
            if (e.Row["ZJXYB_JZRQ"] == null || e.Row["ZJXYB_JZRQ"].ToString() == string.Empty)
            {
                MessageBox.Show("截止日期不能为空！");
                txtDQRQ.Focus();
                e.Cancel = true;
                return;
            }
            // Only the exact text "0" counts as zero here; a value such as "0.0" passes this check
            // and the numeric parse below.
            if (e.Row["zjxybNLV"] == null || e.Row["zjxybNLV"].ToString() == string.Empty || e.Row["zjxybNLV"].ToString() == "0")
            {
                MessageBox.Show("协议利率不能为空或零！");
                txtNLV.Focus();
                e.Cancel = true;
                return;
            }
            float fNLV;
            if (!float.TryParse(e.Row["zjxybNLV"].ToString().Trim(), out fNLV))
            {
                MessageBox.Show("协议利率必须为数字！");
                txtNLV.Focus();
                e.Cancel = true;
                return;
            }
            // The rate is entered as a percentage and stored as a fraction, for example "3.6"
            // becomes about 0.036 in ZJXYB_LL.
            fNLV = fNLV / 100;
            e.Row["ZJXYB_LL"] = System.Convert.ToString(fNLV);
        }

        /// <summary>
        /// 数据保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
        {
            // Converts the application date from yyyy.MM.dd display form to undotted yyyyMMdd
            // before sending it.
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");
            // The end date is taken from the card text rather than the bound row value.
            e.Row["ZJXYB_JZRQ"] = txtDQRQ.Text;
            string vsSaveType = "2";
            DataSet dsnew;
            // Copy then Clear keeps the table schema but drops all rows, so exactly one row, the
            // one being saved, goes to the service. It is copied by column index, which relies on
            // e.Row having the same column order as ds.
            dsnew = ds.Copy();
            dsnew.Clear();
            DataRow rw = dsnew.Tables[0].NewRow();
            for (int i = 0; i < dsnew.Tables[0].Columns.Count; i++)
            {
                rw[i] = e.Row[i];
            }
            dsnew.Tables[0].Rows.Add(rw);
            // Copies the formatted amount back into ZJXYB_JE so the service receives the amount
            // column it stores.
            FormateDataSource.CopyJE(dsnew, "FormatedJE", "ZJXYB_JE");
            string strMsg = string.Empty;
            // An empty result means success; any text is shown as the failure reason, and the row
            // keeps its undotted date.
            strMsg = ZJXYPubClient.GetSrv().ZJDepositSave(dsnew, vsSaveType);
            if (strMsg.Length > 0)
            {
                MessageBox.Show("保存失败！" + strMsg);
                return;
            }
            MessageBox.Show("保存成功！");
            ifSaveFlag = "S";
            cannotFocus();
            // Restores the display forms after a successful save: the rate fraction, the formatted
            // amount and the dotted application date.
            e.Row["ZJXYB_LL"] = System.Convert.ToString(float.Parse(e.Row["zjxybNLV"].ToString().Trim()) / 100);
            e.Row["FormatedJE"] = ZJPubFunction.FormatNumber(txtJE.Text, "2");
            // Assumes txtSQRQ.Text holds at least eight characters in yyyyMMdd order; a shorter
            // text makes Substring throw.
            e.Row["ZJXYB_SQRQ"] = txtSQRQ.Text.Substring(0, 4) + "." + txtSQRQ.Text.Substring(4, 2) + "." + txtSQRQ.Text.Substring(6, 2);
            // Re-snapshots the saved values, so ifSaven accepts the row and auditing is allowed
            // without another row change.
            pubDQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            pubQDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            pubCRRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            pubNLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();
            pubZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();
        }

        /// <summary>
        /// Position -1 means no row is selected, so nothing can be modified.
        /// </summary>
        private void btnXG_Click(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position == -1)
            {
                return;
            }
            ifSaveFlag = "U";
            canFocus();

            string qdrq = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string cdrq = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            // Only the card text is defaulted to today's date; the row value changes through the
            // text box binding.
            if ((qdrq.Length == 0) || (qdrq == null))
            {
                txtQDRQ.Text = PubFunctionClient.Current.GetCurrentDate();
            }
            if ((cdrq.Length == 0) || (cdrq == null))
            {
                txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();

            }
        }

        /// <summary>
        /// 判断文本框是否为空
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="tbName"></param>
        /// <returns></returns>
        private bool IsNullMessage(TextBoxEx tb, string tbName)
        {
            // Reports and focuses an empty box. Through && in NullCheck, only the first empty
            // field of signing date, start date and rate is reported.
            if (tb.Text.Length == 0)
            {
                MessageBox.Show(tbName + "不能为空!");
                tb.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 非空检验
        /// </summary>
        /// <returns></returns>
        private bool NullCheck()
        {
            if (IsNullMessage(txtQDRQ, "签订日期") && IsNullMessage(txtCRRQ, "起始日期") && IsNullMessage(txtNLV, "协议利率"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In flow mode the card is locked and all five action buttons end up disabled:
        /// operateBtnState("not") enables cancel-audit, and the next line turns it off again.
        /// </summary>
        private void ZJNBDQBill_Load(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position == -1)
            {
                return;
            }
            if (lcflag == "1")
            {
                cannotFocus();
                operateBtnState("not");
                btnQXSH.Enabled = false;
            }
            else
            {
                canFocus();
            }
        }

        /// <summary>
        /// Before focus leaves the start-date box, compares it with the signing date. A negative
        /// result means the start date is earlier, which shows the warning and moves focus back.
        /// </summary>
        private void txtCRRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (txtQDRQ.Text.Length == 0)
            {
                return;
            }
            int tmpResult = ZJPubFunction_DateTime.CompareDate(txtCRRQ.Text, txtQDRQ.Text);
            //比较存入日期与签订日期		    
            if (tmpResult < 0)
            {
                MessageBox.Show("存入日期不能小于签订日期！请检查！");
                txtCRRQ.Focus();
                return;
            }
            GenerateDQRQ();
        }

        private void txtQDRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (txtCRRQ.Text.Length == 0)
            {
                return;
            }
            // Uses the same argument order as the start-date check, so both boxes reject the same
            // case of a start date earlier than the signing date.
            int tmpResult = ZJPubFunction_DateTime.CompareDate(txtCRRQ.Text, txtQDRQ.Text);
            //比较存入日期与签订日期		    
            if (tmpResult < 0)
            {
                MessageBox.Show("签订日期不能大于存入日期！请检查！");
                txtQDRQ.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Audits the current row through the service. The local row is updated only after an empty
        /// (success) reply.
        /// </summary>
        private void btnSH_Click(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position == -1)
            {
                return;
            }
            // ifSaven returning false means the row still differs from the last snapshot or lacks
            // a required date; the end date is also checked directly.
            if (!ifSaven() || ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_jzrq"].ToString().Length == 0)
            {
                MessageBox.Show("请先保存再审核！");
                return;
            }
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                MessageBox.Show("该协议已经审核过！");
                return;
            }
            string vs_xybm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
            string retstr = ZJXYPubClient.GetSrv().ZJDepositAuditSave(vs_xybm);
            if (retstr.Length > 0)
            {
                MessageBox.Show("审核失败！" + retstr);
                return;
            }
            MessageBox.Show("审核成功！");
            // Mirrors the server change in the local row: status "04" with auditor and date, so
            // the grid and the buttons match without reloading.
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_cdzt"] = "已审核";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"] = "04";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shr"] = vsCZR;
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shrq"] = PubFunctionClient.Current.GetCurrentDate();
            operateBtnState("not");
            cannotFocus();
            base.State = "B";
        }

        /// <summary>
        /// Returns true only when all three dates are filled and the end date, signing date, start
        /// date, rate and remark in the row equal the pub* snapshot. Example: a row with rate "3.6"
        /// in the snapshot but "4" in the row returns false.
        /// </summary>
        private bool ifSaven()
        {
            string strSave_JZRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            string strSave_QDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();
            string strSave_CDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            string strSave_NLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();
            string strSave_ZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();
            if (strSave_JZRQ.Length == 0 || strSave_QDRQ.Length == 0 || strSave_CDRQ.Length == 0
                || strSave_JZRQ != pubDQRQ || strSave_QDRQ != pubQDRQ || strSave_CDRQ != pubCRRQ
                || strSave_NLV != pubNLV || strSave_ZY != pubZY)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Cancels the audit on the server by the agreement key, then resets the local row to "03"
        /// with the auditor and audit date cleared.
        /// </summary>
        private void btnQXSH_Click(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position == -1)
            {
                return;
            }
            string vs_xybm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
            string retstr = ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(vs_xybm);
            if (retstr.Length > 0)
            {
                MessageBox.Show("取消审核失败！" + retstr);
                return;
            }
            MessageBox.Show("取消审核成功！");
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_cdzt"] = "待审核";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"] = "03";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shr"] = "";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shrq"] = "";
            operateBtnState("yes");
            base.State = "B";
        }

        /// <summary>
        /// 退回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReject_Click(object sender, System.EventArgs e)
        {
            // Returns the agreement by setting its status to '01' directly in zjxyb, doubling any
            // single quote in the key, and then reloads the list through the base LoadData.
            if (this.dataMgr.Position == -1)
            {
                return;
            }
            string vs_xybm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
            string strSql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + vs_xybm.Replace("'", "''") + "'";
            try
            {
                PubFunctionClient.Current.ExecuteUpdateSql(strSql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            LoadData();
        }

        /// <summary>
        /// "not" is used for audited rows and "yes" for pending ones. Cancel-audit is always set
        /// opposite to return, modify, save and audit. Any other argument changes nothing.
        /// </summary>
        private void operateBtnState(string ifCZ)
        {
            if (ifCZ == "not")
            {
                btnReject.Enabled = false;
                btnXG.Enabled = false; ;
                btn_Save.Enabled = false;
                btnSH.Enabled = false;
                btnQXSH.Enabled = true;

            }
            else if (ifCZ == "yes")
            {
                btnReject.Enabled = true;
                btnXG.Enabled = true; ;
                btn_Save.Enabled = true;
                btnSH.Enabled = true;
                btnQXSH.Enabled = false;

            }
        }
        /// <summary>
        /// Binds the two overdraft modes, "1" by ratio and "2" by fixed amount, and selects "1"
        /// until CardBind binds the row's ZJXYB_TZFS.
        /// </summary>
        public void comboBoxTZFS_DataBind(ComboBox vColObj)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Key", System.Type.GetType("System.String"));
            dt.Columns.Add("Value", System.Type.GetType("System.String"));
            DataRow dtRow = dt.NewRow();
            dtRow["Key"] = "1";
            dtRow["Value"] = "按比例透支";
            dt.Rows.Add(dtRow);
            dtRow = dt.NewRow();
            dtRow["Key"] = "2";
            dtRow["Value"] = "按额度透支";
            dt.Rows.Add(dtRow);
            vColObj.DataSource = dt;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
            vColObj.SelectedValue = "1";
        }
        /// <summary>
        /// Passes the current row's key as the single entry of a one-by-one jagged array to the
        /// print agent under the ZJDepositBL bill code.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position < 0)
            {
                return;
            }
            string strNM = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent _PrintAgent = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][] saRetNm = new string[1][];
            saRetNm[0] = new string[1];
            strNM = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            saRetNm[0][0] = strNM;
            _PrintAgent.PrintBillEx("ZJDepositBL", "", saRetNm, false);
        }

        private void btnPrePrint_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position < 0)
            {
                return;
            }
            string strNM = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent _PrintAgent = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][] saRetNm = new string[1][];
            saRetNm[0] = new string[1];
            strNM = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();
            saRetNm[0][0] = strNM;
            // Same call as btnPrint_Click except that the last argument is true.
            _PrintAgent.PrintBillEx("ZJDepositBL", "", saRetNm, true);
        }
    }
}
