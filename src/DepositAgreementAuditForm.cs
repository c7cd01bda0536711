/*
 * Audit screen for bank agreed-deposit agreements: a list of agreements fills the upper grid and
 * the selected one is shown in a read-only card below. The list comes from a remote query driven
 * by the comma-separated Where parameters, or by Where as a whole when LcFlag is "1". The user can
 * edit dates, summary and interest mode, save through the service, then audit, cancel the audit,
 * reject or print. Row selection and each successful save capture a snapshot of the row in the
 * pub* fields, and the audit step refuses to run unless the row still matches that snapshot. The
 * gsQX permission mask loaded in DictLoad is applied again after every row change, because the
 * status-driven button logic would otherwise re-enable buttons the user may not use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Client;

namespace Zalsatix.Deposit.Control
{
    /// <summary>
    /// Builds on the inherited grid-plus-card frame and uses its ds table, dataMgr position,
    /// btn_Save and LoadData; every row operation reads ds.Tables[0].Rows[dataMgr.Position].
    /// </summary>
    public class DepositAgreementAuditForm : Zalsatix.ZJGL_ZJ.Pub.Control.TopListBottomCard
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDW;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtXYBH;
        /// <summary>
        /// Comma-separated page parameters. GetData reads indexes 0 to 6 when not in flow mode, so
        /// it needs at least seven parts; buttonState reads index 4.
        /// </summary>
        private String where;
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
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSQR;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label777;
        private DataGridExTableStyle dataGridExTableStyle1;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx bz;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx sqrq;
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client dict_Client;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHRQ;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtSHR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtCRRQ;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDQRQ;
        /// <summary>
        /// "1" switches GetData to pass Where whole to the service and makes Load lock the card;
        /// any other value uses the split parameters.
        /// </summary>
        private String lcflag;
        private string psCurZJJGBH;
        private string psRespID;
        private string psCompany;
        private string mIsSeriesBillCode;
        /// <summary>
        /// DataSet filled by the remote list query through a ref argument and handed to the grid as
        /// its data.
        /// </summary>
        private System.Data.DataSet pds;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cdzt;//表格状态
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx CancelAuditButton;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnSH;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnReject;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrint;
        public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx ModifyButton;
        private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx ZJXYB_LL;
        private Zalsatix.GS.Public.Biz.Control.RadioButtonList rbFDLVJSFS;
        private Zalsatix.GS.Public.Biz.Control.RadioButtonList rbJXFS;
        private Zalsatix.ZJGL_ZJ.Pub.Control.ZJTextHelp txtFDLV;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtNLV;
        private string cczhBZBH = "";
        /// <summary>
        /// Set to "U" by Modify and back to "S" after a successful save.
        /// </summary>
        private string ifSaveFlag = "S";
        /// <summary>
        /// Two-character permission mask built in DictLoad: first char "1" when the user holds XGBC
        /// (reject, save and modify), second char "1" when the user holds SHQXSH (audit and cancel
        /// audit). Stays empty when no permission row exists.
        /// </summary>
        private string gsQX = "";
        public string mClassSetCode = "ZJXYGLD";
        private string mDWBH = "";
        private string mDWMC = "";
        private string vsCZR = "";
        private string vsXTRQ = "";
        /// <summary>
        /// The pub* fields hold the selected row's values as last selected or saved; ifSaven
        /// compares the live row and radio controls against them to detect unsaved edits.
        /// </summary>
        private string pubDQRQ = String.Empty;//到期时间（日期）
        private string pubQDRQ = String.Empty;//签订时间
        private string pubCRRQ = String.Empty;//存入日期
        private string pubNLV = String.Empty;//年利率
        private string pubZY = String.Empty;//摘要
        private string pubJXFS = String.Empty;//计息方式
        private string pubFDLVDC = String.Empty;//浮动利率搭次
        private string pubFDJXFS = String.Empty;//浮动计息方式
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBank;
        private System.Windows.Forms.Label label3;

        public DepositAgreementAuditForm()
        {
            //该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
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
            get
            {
                return this.lcflag;
            }
            set
            {
                this.lcflag = value;
            }
        }

        public string Where
        {
            get
            {
                return this.where;
            }
            set
            {
                this.where = value;
            }
        }
        /// <summary>
        /// Designer layout: every card text box starts read-only, grid columns map to ZJXYB_*
        /// columns with the amount shown through FormatedJE, and the form, button, date-box and
        /// radio events are wired to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepositAgreementAuditForm));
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
            this.txtBank = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.CancelAuditButton = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnSH = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnReject = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnPrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.ModifyButton = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.rbFDLVJSFS = new Zalsatix.GS.Public.Biz.Control.RadioButtonList();
            this.rbJXFS = new Zalsatix.GS.Public.Biz.Control.RadioButtonList();
            this.txtFDLV = new Zalsatix.ZJGL_ZJ.Pub.Control.ZJTextHelp();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNLV = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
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
            this.panelEx1.Controls.Add(this.label12);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.label16);
            this.panelEx1.Controls.Add(this.txtNLV);
            this.panelEx1.Controls.Add(this.txtBank);
            this.panelEx1.Controls.Add(this.label3);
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
            this.panelEx1.Location = new System.Drawing.Point(34, 192);
            this.panelEx1.Size = new System.Drawing.Size(624, 270);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Location = new System.Drawing.Point(55, 8);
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
            this.btn_Save.Location = new System.Drawing.Point(177, 8);
            // 
            // btn_Back
            // 
            this.btn_Back.Location = new System.Drawing.Point(544, 8);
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
            this.panelEx2.Location = new System.Drawing.Point(34, 8);
            this.panelEx2.Size = new System.Drawing.Size(624, 184);
            // 
            // pnlOuter
            // 
            this.pnlOuter.Location = new System.Drawing.Point(7, 12);
            this.pnlOuter.Size = new System.Drawing.Size(687, 509);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnReject);
            this.pnlButton.Controls.Add(this.ModifyButton);
            this.pnlButton.Controls.Add(this.CancelAuditButton);
            this.pnlButton.Controls.Add(this.btnPrePrint);
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Controls.Add(this.btnPrint);
            this.pnlButton.Location = new System.Drawing.Point(34, 462);
            this.pnlButton.Size = new System.Drawing.Size(624, 45);
            this.pnlButton.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrePrint, 0);
            this.pnlButton.Controls.SetChildIndex(this.CancelAuditButton, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.ModifyButton, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnReject, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            // 
            // sttsBar
            // 
            this.sttsBar.Location = new System.Drawing.Point(0, 527);
            this.sttsBar.Size = new System.Drawing.Size(707, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 707;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(707, 551);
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
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtDW.Location = new System.Drawing.Point(406, 8);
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
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(334, 12);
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
            this.txtXYBH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtXYBH.Location = new System.Drawing.Point(105, 8);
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
            this.txtXYBH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(38, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 131;
            this.label1.Text = "协议编号：";
            // 
            // txtCCZH
            // 
            this.txtCCZH.AccConditionControls = null;
            this.txtCCZH.AccConditionControlsTxt = "";
            this.txtCCZH.AccWhereInfo = "";
            this.txtCCZH.AcceptReturn = false;
            this.txtCCZH.AcceptTab = false;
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
            this.txtCCZH.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.TableOrViewHelp;
            this.txtCCZH.Location = new System.Drawing.Point(105, 33);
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
            this.txtCCZH.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(38, 40);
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
            this.txtJE.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtJE.Location = new System.Drawing.Point(105, 167);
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
            this.txtJE.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(33, 171);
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
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtBZ.Location = new System.Drawing.Point(406, 32);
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
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtBZ.UseValue = false;
            this.txtBZ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(334, 37);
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
            this.label5.Location = new System.Drawing.Point(333, 172);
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
            this.txtJeUpper.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtJeUpper.Location = new System.Drawing.Point(405, 167);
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
            this.txtZY.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtZY.Location = new System.Drawing.Point(105, 194);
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
            this.txtZY.Size = new System.Drawing.Size(516, 21);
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
            this.label29.Location = new System.Drawing.Point(33, 199);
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
            this.txtSQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NotHelp;
            this.txtSQRQ.Location = new System.Drawing.Point(405, 219);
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
            this.txtSQR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtSQR.Location = new System.Drawing.Point(105, 219);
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
            this.txtSQR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(333, 225);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 197;
            this.label26.Text = "申请日期：";
            // 
            // label777
            // 
            this.label777.AutoSize = true;
            this.label777.BackColor = System.Drawing.Color.Transparent;
            this.label777.Location = new System.Drawing.Point(34, 225);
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
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.xybh,
            this.cdzt,
            this.cczh,
            this.bz,
            this.je,
            this.ZJXYB_LL,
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
            this.txtSHRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NotHelp;
            this.txtSHRQ.Location = new System.Drawing.Point(405, 244);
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
            this.txtSHR.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtSHR.Location = new System.Drawing.Point(105, 244);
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
            this.txtSHR.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtSHR.UseValue = false;
            this.txtSHR.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(333, 249);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 201;
            this.label6.Text = "审核日期：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(33, 249);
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
            this.label8.Location = new System.Drawing.Point(38, 64);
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
            this.txtQDRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NotHelp;
            this.txtQDRQ.Location = new System.Drawing.Point(105, 58);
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
            this.txtCRRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NotHelp;
            this.txtCRRQ.Location = new System.Drawing.Point(406, 56);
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
            this.txtCRRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(334, 64);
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
            this.txtDQRQ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.NotHelp;
            this.txtDQRQ.Location = new System.Drawing.Point(105, 84);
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
            this.txtDQRQ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtDQRQ.UseValue = false;
            this.txtDQRQ.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(38, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 208;
            this.label11.Text = "截止日期：";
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
            this.txtBank.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtBank.Location = new System.Drawing.Point(550, 32);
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
            this.txtBank.Size = new System.Drawing.Size(72, 21);
            this.txtBank.StandardParameterCodeValue = "";
            this.txtBank.StandardParameterNameValue = "";
            this.txtBank.StandardParameterOidValue = "";
            this.txtBank.StandardParameterTextValue = "";
            this.txtBank.TabIndex = 226;
            this.txtBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBank.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtBank.UseValue = false;
            this.txtBank.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(478, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 225;
            this.label3.Text = "所属银行：";
            // 
            // btnPrePrint
            // 
            this.btnPrePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrePrint.DisplayBox = true;
            this.btnPrePrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageDisabled")));
            this.btnPrePrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageEnabled")));
            this.btnPrePrint.Location = new System.Drawing.Point(458, 8);
            this.btnPrePrint.Name = "btnPrePrint";
            this.btnPrePrint.Size = new System.Drawing.Size(80, 20);
            this.btnPrePrint.SizeToLabel = true;
            this.btnPrePrint.TabIndex = 57;
            this.btnPrePrint.Tag = "save";
            this.btnPrePrint.Text = "打印预览(&V)";
            this.btnPrePrint.Click += new System.EventHandler(this.btnPrePrint_Click);
            // 
            // CancelAuditButton
            // 
            this.CancelAuditButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelAuditButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelAuditButton.DisplayBox = true;
            this.CancelAuditButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageDisabled")));
            this.CancelAuditButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnQXSH.ImageEnabled")));
            this.CancelAuditButton.Location = new System.Drawing.Point(306, 8);
            this.CancelAuditButton.Name = "btnQXSH";
            this.CancelAuditButton.Size = new System.Drawing.Size(82, 20);
            this.CancelAuditButton.SizeToLabel = true;
            this.CancelAuditButton.TabIndex = 56;
            this.CancelAuditButton.Tag = "save";
            this.CancelAuditButton.Text = "取消审核(&C)";
            this.CancelAuditButton.Click += new System.EventHandler(this.btnQXSH_Click);
            // 
            // btnSH
            // 
            this.btnSH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSH.DisplayBox = true;
            this.btnSH.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageDisabled")));
            this.btnSH.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnSH.ImageEnabled")));
            this.btnSH.Location = new System.Drawing.Point(242, 8);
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
            this.btnReject.Location = new System.Drawing.Point(46, 8);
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
            this.btnPrint.Location = new System.Drawing.Point(394, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(58, 20);
            this.btnPrint.SizeToLabel = true;
            this.btnPrint.TabIndex = 53;
            this.btnPrint.Tag = "save";
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ModifyButton
            // 
            this.ModifyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ModifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ModifyButton.DisplayBox = true;
            this.ModifyButton.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageDisabled")));
            this.ModifyButton.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnXG.ImageEnabled")));
            this.ModifyButton.Location = new System.Drawing.Point(110, 8);
            this.ModifyButton.Name = "btnXG";
            this.ModifyButton.Size = new System.Drawing.Size(58, 20);
            this.ModifyButton.SizeToLabel = true;
            this.ModifyButton.TabIndex = 52;
            this.ModifyButton.Tag = "save";
            this.ModifyButton.Text = "修改(&M)";
            this.ModifyButton.Click += new System.EventHandler(this.btnXG_Click);
            // 
            // rbFDLVJSFS
            // 
            this.rbFDLVJSFS.Location = new System.Drawing.Point(137, 137);
            this.rbFDLVJSFS.Name = "rbFDLVJSFS";
            this.rbFDLVJSFS.RadioValue = "0";
            this.rbFDLVJSFS.Size = new System.Drawing.Size(333, 24);
            this.rbFDLVJSFS.TabIndex = 235;
            this.rbFDLVJSFS.Text1 = "支取(到期)日利率计算";
            this.rbFDLVJSFS.Text2 = "分段计息";
            // 
            // rbJXFS
            // 
            this.rbJXFS.Location = new System.Drawing.Point(406, 81);
            this.rbJXFS.Name = "rbJXFS";
            this.rbJXFS.RadioValue = "0";
            this.rbJXFS.Size = new System.Drawing.Size(192, 24);
            this.rbJXFS.TabIndex = 234;
            this.rbJXFS.Text1 = "浮动利率";
            this.rbJXFS.Text2 = "固定利率";
            this.rbJXFS.CheckedChanged += new Zalsatix.GS.Public.Biz.Control.CheckedChangedEventHandler(this.rbJXFS_CheckedChanged);
            // 
            // txtFDLV
            // 
            this.txtFDLV.AccConditionControls = null;
            this.txtFDLV.AccConditionControlsTxt = "";
            this.txtFDLV.AccWhereInfo = "";
            this.txtFDLV.AcceptReturn = false;
            this.txtFDLV.AcceptTab = false;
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
            this.txtFDLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.TableOrViewHelp;
            this.txtFDLV.Location = new System.Drawing.Point(405, 111);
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
            this.txtFDLV.TabIndex = 233;
            this.txtFDLV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFDLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtFDLV.UseValue = false;
            this.txtFDLV.ValidString = "['=<>%\"]|[-]{2}";
            this.txtFDLV.WhereInfo = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(3, 143);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 12);
            this.label15.TabIndex = 232;
            this.label15.Text = "浮动利率计息按照：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(2, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 231;
            this.label4.Text = "固定利率（年）：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(334, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 230;
            this.label12.Text = "计息方式：";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(320, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 16);
            this.label13.TabIndex = 229;
            this.label13.Text = "%";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(340, 115);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 228;
            this.label16.Text = "浮动利率：";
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
            this.txtNLV.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.ExpandHelpOfParameter;
            this.txtNLV.Location = new System.Drawing.Point(105, 111);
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
            this.txtNLV.Size = new System.Drawing.Size(215, 21);
            this.txtNLV.StandardParameterCodeValue = "";
            this.txtNLV.StandardParameterNameValue = "";
            this.txtNLV.StandardParameterOidValue = "";
            this.txtNLV.StandardParameterTextValue = "";
            this.txtNLV.TabIndex = 227;
            this.txtNLV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNLV.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.String;
            this.txtNLV.UseValue = false;
            this.txtNLV.ValidString = "['=<>%*()\"]|[-]{2}";
            // 
            // DepositAgreementAuditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(707, 551);
            this.Name = "ZJYHXYSQAuditBill";
            this.OperationMode = Zalsatix.GS.Public.Biz.Control.EnumOprtMode.FrameManDefBtn;
            this.State = "B";
            this.Text = "银行协定协议审核界面";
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

        /// <summary>
        /// Runs when the form loads its dictionaries: creates the dictionary client, reads login
        /// values, and builds the gsQX permission mask that gates the edit and audit buttons.
        /// </summary>
        private void ZJNBDQBill_DictLoad(object sender, System.EventArgs e)
        {
            //初始化字典客户端
            try
            {
                // The dictionary client is skipped in the designer, where no process context
                // exists.
                if (!this.DesignMode)
                {
                    this.dict_Client = new Zalsatix.ZJGL_ZJ.Pub.WSClient.Dict_Client(this.ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");

            }

            // Outside flow mode the initial buttons follow the source code in Where; in flow mode
            // Load sets them instead.
            if (lcflag != "1")
            {
                buttonState();
            }
            psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            vsXTRQ = PubFunctionClient.Current.GetCurrentDate();
            // Whether bill codes for class set ZJXYGLD run in series; stored for the form.
            mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(this.mClassSetCode);

            // GetDataRight returns a condition with a {0} placeholder, filled here with
            // ZJSJQX_QXBH so only permission rows the user is granted are read.
            string v_DataRight = Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJPubClient.GetDataRight("ZJXYGL", "ZJ902", "ZJXYGLBTQX", "in");

            string sql = "select * from ZJSJQX where " + v_DataRight + "";
            sql = string.Format(sql, "ZJSJQX_QXBH");

            // Restricts the permission rows to type '4'.
            sql += " and ZJSJQX_LXBH='4'";
            DataSet vds = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(sql);
            // No permission rows at all: every edit and audit button is disabled and gsQX stays
            // empty.
            if ((vds == null) || (vds.Tables[0].Rows.Count == 0))
            {
                btnReject.Enabled = false;
                this.btn_Save.Enabled = false;
                ModifyButton.Enabled = false;
                btnSH.Enabled = false;
                CancelAuditButton.Enabled = false;
            }
            if (vds.Tables[0].Rows.Count > 0)
            {
                // Each flag flips to "1" when a matching permission code appears in any row; codes
                // are trimmed and upper-cased first, and duplicates or other codes change nothing.
                string ssGorNot = "0";
                string ssGorNot1 = "0";
                foreach (DataRow v_tmpDataRow in vds.Tables[0].Rows)
                {
                    string vsQXBH = v_tmpDataRow["ZJSJQX_QXBH"].ToString().Trim().ToUpper();

                    switch (vsQXBH)
                    {
                        case "XGBC":
                            ssGorNot = "1";
                            break;
                        case "SHQXSH":
                            ssGorNot1 = "1";
                            break;
                    }
                }
                // Example: rows XGBC and SHQXSH give "11"; only XGBC gives "10", which later
                // disables audit and cancel-audit but keeps reject, save and modify.
                gsQX = ssGorNot + ssGorNot1;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    btnReject.Enabled = false;
                    this.btn_Save.Enabled = false;
                    ModifyButton.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {

                    btnSH.Enabled = false;
                    CancelAuditButton.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Sets the opening buttons from the fifth Where part: "03" allows editing and audit, "04"
        /// allows only cancel-audit, and any other value leaves the buttons as they are.
        /// </summary>
        private void buttonState()
        {
            string v_where = this.where; //页面展现的参数
            string[] vs_where = v_where.Split(',');
            string vsFromWay = vs_where[4];
            if (vsFromWay == "03")
            {
                operateBtnState("yes");
            }
            else if (vsFromWay == "04")
            {
                operateBtnState("not");
            }
        }
        /// <summary>
        /// Fills the given combo box with four period units whose stored keys are D, W, M and Y and
        /// whose shown texts are day, week, month and year; the table is rebuilt on each call.
        /// </summary>
        public void comboBoxCQZQ_DataBind(System.Windows.Forms.ComboBox vColObj)
        {
            DataTable dtCQZQ = new DataTable();
            dtCQZQ.Columns.Add("Key", Type.GetType("System.String"));
            dtCQZQ.Columns.Add("Value", Type.GetType("System.String"));

            DataRow workRow = dtCQZQ.NewRow();
            workRow["Key"] = "D";
            workRow["Value"] = "日";
            dtCQZQ.Rows.Add(workRow);

            workRow = dtCQZQ.NewRow();
            workRow["Key"] = "W";
            workRow["Value"] = "周";
            dtCQZQ.Rows.Add(workRow);

            workRow = dtCQZQ.NewRow();
            workRow["Key"] = "M";
            workRow["Value"] = "月";
            dtCQZQ.Rows.Add(workRow);

            workRow = dtCQZQ.NewRow();
            workRow["Key"] = "Y";
            workRow["Value"] = "年";
            dtCQZQ.Rows.Add(workRow);

            vColObj.DataSource = dtCQZQ;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }

        /// <summary>
        /// Supplies the grid's data: queries agreements through the deposit-agreement service,
        /// formats amount and apply date, and fills blank sign, start, auditor and audit-date
        /// values with defaults.
        /// </summary>
        private void ZJNBDQBill_GetData(object sender, Zalsatix.GS.Public.Biz.Control.GridDataEventArgs e)
        {
            //使用协议编号参数
            string vsMessage = "";
            string vsRet = "";
            if (lcflag != "1")//非流程
            {
                string v_where = this.where; //页面展现的参数
                string[] vs_where = v_where.Split(',');
                // Parts 0 to 6 in order: accounting organisation, unit code, unit name, a further
                // unit-name value, agreement code, account and agreement status.
                string v_psCurZJJGBH = vs_where[0];
                psCurZJJGBH = vs_where[0];//账务机构编码
                string v_mDWBH = vs_where[1];
                mDWBH = vs_where[1];
                string v_mDWMC = vs_where[2];
                mDWMC = vs_where[3];
                string v_sXYBH = vs_where[4];
                string v_sCCZH = vs_where[5];
                string v_XYZT = vs_where[6];
                vsRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", v_psCurZJJGBH, v_mDWBH, v_mDWMC, v_sXYBH, v_sCCZH, v_XYZT, ref pds, ref vsMessage);
            }
            else if (lcflag == "1")
            {
                // In flow mode the whole Where string goes in the second argument and the split
                // filters are left empty.
                vsRet = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYBPLCX("", this.where, "", "", "", "", "", "", ref pds, ref vsMessage);
            }
            // "1" means success and hands pds to the grid; "-1" shows the service message and
            // stops before any formatting.
            if (vsRet == "1")//成功
            {
                e.newDataSet = pds;
            }
            else if (vsRet == "-1")//失败
            {
                MessageBox.Show("获取存款协议列表出错！" + vsMessage);
                return;
            }

            //格式化金额和时间
            FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");
            // FormatedJE is the display column used by the amount column, the card and the save,
            // which copies it back into ZJXYB_JE.
            FormateDataSource.FormateDate(ref pds, "ZJXYB_SQRQ");

            // Blank sign and start dates default to the current system date, and a blank auditor
            // and audit date default to the current user and date, so the card opens with values
            // ready to audit.
            foreach (DataRow vDataRow in pds.Tables[0].Rows)
            {
                if (vDataRow["ZJXYB_QDRQ"].ToString().Length == 0 || vDataRow["ZJXYB_QDRQ"].ToString() == null)
                    vDataRow["ZJXYB_QDRQ"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();//签订日期
                if (vDataRow["ZJXYB_QSRQ"].ToString().Length == 0 || vDataRow["ZJXYB_QSRQ"].ToString() == null)
                    vDataRow["ZJXYB_QSRQ"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();//起始日期
                if (vDataRow["zjxyb_shr"].ToString().Length == 0 || vDataRow["zjxyb_shr"].ToString() == null)
                    vDataRow["zjxyb_shr"] = vsCZR;//审核人
                if (vDataRow["zjxyb_shrq"].ToString().Length == 0 || vDataRow["zjxyb_shrq"].ToString() == null)
                    vDataRow["zjxyb_shrq"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();//审核日期

            }
            // Accepting changes makes these defaults and formatting count as loaded values rather
            // than pending edits.
            pds.AcceptChanges();
        }

        /// <summary>
        /// 卡片绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_CardBind(object sender, Zalsatix.GS.Public.Biz.Control.GridCardEventArgs e)
        {
            // With no rows nothing is bound, and the card keeps its previous contents.
            if (e.Table.Rows.Count <= 0)
                return;

            //绑定卡片
            txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
            txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
            txtCCZH.BindData("Text", e.Table, "XYZHMC");
            txtQDRQ.BindData("Text", e.Table, "ZJXYB_QDRQ");//签订日期
            txtCRRQ.BindData("Text", e.Table, "ZJXYB_QSRQ");//起始日期
            txtDQRQ.BindData("Text", e.Table, "ZJXYB_JZRQ");//到期日期
            txtNLV.BindData("Text", e.Table, "zjxybNLV");//利率
            txtBZ.BindData("Text", e.Table, "LSWBZD_BZMC");//币种
            txtJE.BindData("Text", e.Table, "FormatedJE");//金额
            txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
            txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
            txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
            txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
            txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");
            txtFDLV.BindData("Text", e.Table, "ZJXYB_XM02");//浮动利率名称
            // The radios bind RadioValue to the row: ZJXYB_XM01 "0" is fixed rate and "1"
            // floating, matching rbJXFSCheckchange and the save logic.
            rbJXFS.BindData("RadioValue", e.Table, "ZJXYB_XM01");//计息方式
            rbFDLVJSFS.BindData("RadioValue", e.Table, "ZJXYB_XM03");//浮动利率计算方式
            txtBank.BindData("Text", e.Table, "FULLNAME");//所属银行

            // Recomputed after binding because txtJE now shows the bound FormatedJE value.
            JeToUpper();//金额大写
        }

        /// <summary>
        /// 将金额转换为大写
        /// </summary>
        private void JeToUpper()
        {
            // An empty, "0" or "0.00" amount short-circuits to the zero-yuan text before any
            // numeric conversion.
            if (txtJE.Text.ToString().Trim() == null || txtJE.Text.ToString().Trim() == "0" || txtJE.Text.ToString().Trim() == "0.00" || txtJE.Text.ToString().Trim() == "")
            {
                txtJeUpper.Text = "零元整";
                return;
            }
            // Any other text must convert to decimal; a value that cannot be parsed throws here.
            decimal temp = System.Convert.ToDecimal(this.txtJE.Text.ToString());
            if (temp == 0)
            {
                txtJeUpper.Text = "零元整";
                return;//如果传来的内容为其他时,进行正常的转换.
            }

            // "#.##" keeps at most two decimals, and the value is then scaled to fen. Example:
            // 1234.5 gives "1234.5", then 123450, which is passed to NumToUpper as "123450";
            // 12.346 first rounds to "12.35" and becomes 1235.
            string ret = temp.ToString("#.##");
            string numberstr = System.Convert.ToString(System.Convert.ToDouble(ret) * 100);
            this.txtJeUpper.Text = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.NumToUpper(numberstr);
        }

        /// <summary>
        /// Opens the card for editing: dates, summary and the interest-mode radio, then lets
        /// rbJXFSCheckchange decide which rate input is editable.
        /// </summary>
        private void canFocus()
        {
            txtQDRQ.ReadOnly = false;
            txtCRRQ.ReadOnly = false;
            txtDQRQ.ReadOnly = false;
            txtZY.ReadOnly = false;
            rbJXFS.Enabled = true;
            this.rbJXFSCheckchange();
        }

        /// <summary>
        /// Locks every editable card field and both radio groups; used after saving and auditing,
        /// for audited rows and in flow mode.
        /// </summary>
        private void cannotFocus()
        {

            txtZY.ReadOnly = true;
            txtQDRQ.ReadOnly = true;
            txtCRRQ.ReadOnly = true;
            txtDQRQ.ReadOnly = true;
            this.txtNLV.ReadOnly = true;
            rbFDLVJSFS.Enabled = false;
            rbJXFS.Enabled = false;
            this.txtFDLV.ReadOnly = true;

        }

        private void txtCRZH_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            string beforwhere = " ZJZH_NWBZ='0'"
                + " AND ZJZH_DWBH='" + mDWBH + "'"
                + " AND ZJZH_JGBH='" + psCurZJJGBH + "'";

            string vsCDBZ = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            DataSet vsds;
            vsds = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecSQL(vsCDBZ);
            string vsKZLX = "";
            string vsYWZHRZ = "";
            if (vsds.Tables[0].Rows.Count > 0)
            {
                vsKZLX = vsds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();//控制类型
            }
            if (vsds.Tables[0].Rows.Count == 1)
            {
                vsYWZHRZ = vsds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();//业务账户认证
                //控制类型1：类型  2：性质
                if (vsKZLX == "1")
                {
                    beforwhere += " and ZJZH_LXBH='" + vsYWZHRZ + "'";
                }
                else if (vsKZLX == "2")
                {
                    beforwhere += " and ZJZH_XZBH='" + vsYWZHRZ + "'";
                }
            }
            else if (vsds.Tables[0].Rows.Count > 1)
            {
                foreach (DataRow vsDataRow in vsds.Tables[0].Rows)
                {
                    string vsRZBH = vsDataRow["ZJYWZH_BH"].ToString().Trim();
                    vsYWZHRZ += ",'" + vsRZBH + "'";
                }
                if (vsKZLX == "1")
                {
                    beforwhere += " and ZJZH_LXBH in (" + "'" + vsYWZHRZ + "'" + ")";
                }
                else if (vsKZLX == "2")
                {
                    beforwhere += " and ZJZH_XZBH in (" + "'" + vsYWZHRZ + "'" + ")";
                }
            }
            //开始加载账户数据授权条件
            string v_DataRight = "";
            string vsMsg = "";
            Zalsatix.ZJGL_ZJ.JS.Control.WSClient.ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ902", ref v_DataRight, ref vsMsg);
            if (vsMsg.Length > 0)
            {
                MessageBox.Show(vsMsg);
                e.Cancel = true;
                return;
            }
            v_DataRight = string.Format(v_DataRight, "ZJZH_ZHZ");
            //结束加载账户数据授权条件

            beforwhere += " AND " + v_DataRight;

            if (cczhBZBH == string.Empty)
            {
                cczhBZBH = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_bzbh"].ToString();
            }
            beforwhere += " and zjzh_bzbh='" + cczhBZBH + "'";
        }

        /// <summary>
        /// On each row change, snapshots the row for ifSaven, sets buttons and editability from the
        /// status, refreshes the amount in words, then applies the permission mask.
        /// </summary>
        private void ZJNBDQBill_RowSelectChanged(object sender, Zalsatix.GS.Public.Biz.Control.GridEventArgs e)
        {
            pubDQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();//到期时间（日期）
            pubQDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();//签订时间
            pubCRRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();//存入日期
            pubNLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();//年利率
            pubZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();//摘要
            pubJXFS = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM01"].ToString();//计息方式
            pubFDLVDC = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM02"].ToString();//浮动利率搭次
            pubFDJXFS = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM03"].ToString();//浮动计息方式

            // Status "03" (pending audit) opens editing and audit; "04" (audited) locks the card
            // and allows only cancel-audit; other statuses leave both unchanged.
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "03")
            {
                operateBtnState("yes");
                canFocus();
            }
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                operateBtnState("not");
                cannotFocus();
            }
            JeToUpper();//金额大写

            // The mask is applied after operateBtnState because "yes" re-enables every edit and
            // audit button; reversing the order would give users buttons they lack permission for.
            if (gsQX.Length == 0)
            {
                btnReject.Enabled = false;
                this.btn_Save.Enabled = false;
                ModifyButton.Enabled = false;
                btnSH.Enabled = false;
                CancelAuditButton.Enabled = false;
            }
            if (gsQX.Length >= 2)
            {
                if (gsQX.Substring(0, 1) == "0")
                {
                    btnReject.Enabled = false;
                    this.btn_Save.Enabled = false;
                    ModifyButton.Enabled = false;
                }
                if (gsQX.Substring(1, 1) == "0")
                {
                    btnSH.Enabled = false;
                    CancelAuditButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_DataValidate(object sender, Zalsatix.GS.Public.Biz.Control.GridCancelEventArgs e)
        {
            // Cancels the save at the first failure, shows a message and focuses the matching box,
            // so only one problem is reported per attempt.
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
            // Fixed rate ("0") requires a non-empty, non-"0" annual rate; floating ("1") requires
            // a floating-rate code instead.
            if (e.Row["ZJXYB_XM01"].ToString() == "0")
            {
                if (e.Row["zjxybNLV"] == null || e.Row["zjxybNLV"].ToString() == string.Empty || e.Row["zjxybNLV"].ToString() == "0")
                {
                    MessageBox.Show("固定利率不能为空或零！");
                    txtNLV.Focus();
                    e.Cancel = true;
                    return;
                }
            }
            if (e.Row["ZJXYB_XM01"].ToString() == "1")
            {
                if (e.Row["ZJXYB_XM02"] == null || e.Row["ZJXYB_XM02"].ToString() == string.Empty)
                {
                    MessageBox.Show("浮动利率不能为空！");
                    txtFDLV.Focus();
                    e.Cancel = true;
                    return;
                }
            }

            float myLL;
            // The rate must parse as a number in both modes; in floating mode rbJXFSCheckchange
            // has set it to "0", which parses.
            if (!float.TryParse(e.Row["zjxybNLV"].ToString().Trim(), out myLL))
            {
                MessageBox.Show("固定利率必须为数字！");
                txtNLV.Focus();
                e.Cancel = true;
                return;
            }
            // The percentage is stored as a fraction in ZJXYB_LL, for example 3.5 becomes 0.035.
            myLL = myLL / 100;
            e.Row["ZJXYB_LL"] = myLL.ToString();//协议利率


        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZJNBDQBill_DataSave(object sender, Zalsatix.GS.Public.Biz.Control.GridSaveEventArgs e)
        {
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");
            // The end date is taken from the text box rather than the bound row value.
            e.Row["ZJXYB_JZRQ"] = txtDQRQ.Text;

            // In floating mode the calculation method is normalised to "1" or "0", so any other
            // value is saved as "0".
            if (e.Row["ZJXYB_XM01"].ToString() == "1")
            {
                if (e.Row["ZJXYB_XM03"].ToString() == "1")
                {
                    e.Row["ZJXYB_XM03"] = "1";//单次浮动
                }
                else
                {
                    e.Row["ZJXYB_XM03"] = "0";//累次浮动
                }
            }
            // Floating mode stores rate 0, and fixed mode clears the floating-rate code, so only
            // one rate source is saved.
            if (e.Row["ZJXYB_XM01"].ToString() == "1")
            {
                e.Row["ZJXYB_XM01"] = "1";//浮动计息
                e.Row["ZJXYB_LL"] = "0";
            }
            else
            {
                e.Row["ZJXYB_XM01"] = "0";//固定计息
                e.Row["ZJXYB_XM02"] = string.Empty;
            }

            //调用保存方法
            string beSaveFlag = "2";

            //获取当前gird中一行信息
            DataSet newDs = ds.Copy();
            // Copies the table schema and fills one new row from e.Row by column position, so only
            // the row being saved is sent.
            newDs.Clear();
            System.Data.DataRow tmpRow = newDs.Tables[0].NewRow();
            for (int i = 0; i < newDs.Tables[0].Columns.Count; i++)
            {
                tmpRow[i] = e.Row[i];
            }
            newDs.Tables[0].Rows.Add(tmpRow);


            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.CopyJE(newDs, "FormatedJE", "ZJXYB_JE");
            string vsMessage = string.Empty;
            // Saves with flag "2"; an empty return message means success, and any text is shown as
            // the failure reason with the form left unchanged.
            vsMessage = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJDepositSave(newDs, beSaveFlag);
            if (vsMessage.Length > 0)
            {
                MessageBox.Show("保存失败！" + vsMessage);
                return;
            }
            MessageBox.Show("保存成功！");
            ifSaveFlag = "S";

            cannotFocus();
            // Restores the display values the save changed: the rate as a fraction, the formatted
            // amount and the dotted apply date. The date step needs txtSQRQ to hold at least eight
            // characters.
            e.Row["ZJXYB_LL"] = System.Convert.ToString(float.Parse(e.Row["zjxybNLV"].ToString().Trim()) / 100);
            e.Row["FormatedJE"] = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction.FormatNumber(this.txtJE.Text, "2");//为金额赋值
            e.Row["ZJXYB_SQRQ"] = txtSQRQ.Text.Substring(0, 4) + "." + txtSQRQ.Text.Substring(4, 2) + "." + txtSQRQ.Text.Substring(6, 2);//申请日期 格式化显示

            // Refreshing the snapshot after saving is what lets ifSaven pass, so audit becomes
            // possible only after a successful save.
            pubDQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();//到期时间（日期）
            pubQDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();//签订时间
            pubCRRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();//存入日期
            pubNLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();//年利率
            pubZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();//摘要
            pubJXFS = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM01"].ToString();//计息方式
            pubFDLVDC = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM02"].ToString();//浮动利率搭次
            pubFDJXFS = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM03"].ToString();//浮动计息方式

        }

        //修改
        private void btnXG_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (this.dataMgr.Position == -1)
                return;
            ifSaveFlag = "U";
            canFocus();

            string qdrq = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();//签订时间
            string qsrq = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();//起始时间
            // Blank sign or start dates are pre-filled in the card with the current system date;
            // the row itself changes only through the binding.
            if (qdrq.Length == 0 || qdrq == null)
            {
                this.txtQDRQ.Text = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            }
            if (qsrq.Length == 0 || qsrq == null)
            {
                this.txtCRRQ.Text = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            }
        }

        /// <summary>
        /// 非空判断
        /// </summary>
        /// <returns></returns>
        private bool IsNullMessage(Zalsatix.GS.Public.Biz.Control.TextBoxEx tb, string tbName)
        {
            // Shows the named field's message and focuses it when the text is empty; returns true
            // otherwise.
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
            // The && chain stops at the first empty field, so later fields are not checked or
            // reported.
            if (IsNullMessage(this.txtQDRQ, "签订日期") && IsNullMessage(this.txtCRRQ, "起始日期")
                && IsNullMessage(this.txtNLV, "协议利率"))
            {
                return true;
            }
            return false;
        }
        private void ZJNBDQBill_Load(object sender, EventArgs e)
        {
            // Does nothing when the grid has no selected row.
            if (this.dataMgr.Position == -1)
                return;
            // Flow mode is view-only: "not" enables cancel-audit, so it is disabled again
            // afterwards and every operation stays off.
            if (lcflag == "1")
            {
                cannotFocus();
                operateBtnState("not");
                this.CancelAuditButton.Enabled = false;
            }
        }
        /// <summary>
        /// 存入日期大于签订日期判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCRRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            // Skipped while the sign date is empty. A negative comparison, start date before sign
            // date, shows a warning and refocuses, but focus loss is not cancelled.
            if (this.txtQDRQ.Text.Length == 0)
            {
                return;
            }

            int cj = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
            if (cj < 0)
            {
                MessageBox.Show("存入日期不能小于签订日期！请检查！");
                txtCRRQ.Focus();
            }
        }

        private void txtQDRQ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (this.txtCRRQ.Text.Length == 0)
            {
                return;
            }


            // The same comparison as the start-date check, run when the sign date loses focus; it
            // is skipped while the start date is empty.
            int cj = Zalsatix.ZJGL_ZJ.Pub.Control.ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
            if (cj < 0)
            {
                MessageBox.Show("签订日期不能大于存入日期！请检查！");
                txtQDRQ.Focus();
            }
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void btnSH_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position == -1)
                return;

            // Audit needs the row to match the last save or selection snapshot and to have an end
            // date.
            if (!ifSaven() || ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_jzrq"].ToString().Length == 0)
            {
                MessageBox.Show("请先保存再审核！");
                return;
            }

            // Status "04" means already audited, and the service is not called again.
            if (ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                MessageBox.Show("该协议已经审核过！");
                return;
            }
            string vs_NM = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_NM"].ToString();
            string vs_ZH = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYZH"].ToString();
            string vs_JE = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JE"].ToString();
            string vs_ZFRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            string vs_DQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            // Sends internal code, account, amount, start date and end date; an empty reply means
            // success.
            string vsMessage = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXDAuditSave(vs_NM, vs_ZH, vs_JE, vs_ZFRQ, vs_DQRQ);
            if (vsMessage.Length > 0)
            {
                MessageBox.Show("审核失败！" + vsMessage);
                return;
            }
            MessageBox.Show("审核成功！");
            // Mirrors the server change locally (status "04", auditor and date) so the grid and
            // buttons update without reloading.
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_cdzt"] = "已审核";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"] = "04";
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shr"] = vsCZR;
            ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shrq"] = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetCurrentDate();
            operateBtnState("not");
            cannotFocus();
            base.State = "B";
        }

        /// <summary>
        /// 判断当前记录是否已保存（与上次保存的参数一致）
        /// </summary>
        /// <returns>true-已保存  false-未保存或已修改</returns>
        private bool ifSaven()
        {
            // Compares the live row and both radio controls with the pub* snapshot, and also
            // returns false when any of the three dates is empty.
            string vsDQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();//到期时间（日期）
            string vsQDRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();//签订时间
            string vsCRRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();//存入日期
            string vsNLV = ds.Tables[0].Rows[this.dataMgr.Position]["zjxybNLV"].ToString();//年利率
            string vsZY = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_BZ"].ToString();//摘要
            string vsFDLVDC = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XM02"].ToString();//浮动利率搭次
            string vsFDJXFS = this.rbFDLVJSFS.RadioValue;//浮动计息方式
            string vsJXFS = this.rbJXFS.RadioValue;//计息方式
            // Any single difference counts as unsaved; for example, editing only the summary makes
            // vsZY differ from pubZY and blocks audit.
            if (vsDQRQ.Length == 0 || vsQDRQ.Length == 0 || vsCRRQ.Length == 0 || vsDQRQ != pubDQRQ || vsQDRQ != pubQDRQ || vsCRRQ != pubCRRQ || vsNLV != pubNLV || vsZY != pubZY || vsJXFS != pubJXFS || vsFDLVDC != pubFDLVDC || vsFDJXFS != pubFDJXFS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取消审核
        /// </summary>
        private void btnQXSH_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position == -1)
                return;

            // Sends the same five values as audit to the cancel call; the local status is not
            // checked before the request.
            string vs_NM = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_NM"].ToString();
            string vs_ZH = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_XYZH"].ToString();
            string vs_JE = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JE"].ToString();
            string vs_ZFRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
            string vs_DQRQ = ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_JZRQ"].ToString();
            string vsMessage = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXDAuditCancleSave(vs_NM, vs_ZH, vs_JE, vs_ZFRQ, vs_DQRQ);
            if (vsMessage.Length > 0)
            {
                MessageBox.Show("取消审核失败！" + vsMessage);
                return;
            }
            MessageBox.Show("取消审核成功！");
            // Returns the row to pending ("03") and clears auditor and date; editing stays locked
            // until Modify is pressed.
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
        private void btnReject_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position == -1)
                return;

            // Sets the agreement's status to '01' by direct SQL, doubling any single quote in the
            // internal code, then reloads the list.
            string nm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
            string sql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + nm.Replace("'", "''") + "'";
            try
            {
                Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.ExecuteUpdateSql(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            LoadData();
        }
        /// <summary>
        /// 操作按钮状态
        /// </summary>
        /// <param name="ifCZ"></param>
        private void operateBtnState(string ifCZ)
        {
            // "not" turns off reject, modify, save and audit and turns on cancel-audit; "yes" does
            // the reverse; any other value changes nothing.
            if (ifCZ == "not")
            {
                btnReject.Enabled = false;
                this.ModifyButton.Enabled = false;
                this.btn_Save.Enabled = false;
                btnSH.Enabled = false;
                CancelAuditButton.Enabled = true;
            }
            if (ifCZ == "yes")
            {
                btnReject.Enabled = true;
                this.ModifyButton.Enabled = true;
                this.btn_Save.Enabled = true;
                btnSH.Enabled = true;
                CancelAuditButton.Enabled = false;
            }
        }
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position < 0)
            {
                return;
            }
            string xynm = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent _BillPrintAgent = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            // One row with one column holding the agreement's internal code, passed to the
            // ZJDepositBL print template.
            string[][] arr = new string[1][];
            arr[0] = new string[1];		// 列数	
            xynm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();//协议内码
            arr[0][0] = xynm;
            _BillPrintAgent.PrintBillEx("ZJDepositBL", "", arr, false);
        }

        private void btnPrePrint_Click(object sender, System.EventArgs e)
        {
            if (this.dataMgr.Position < 0)
            {
                return;
            }
            string xynm = "";
            ZalsaTix.BillPrintAgent.BillPrintAgent _BillPrintAgent = new ZalsaTix.BillPrintAgent.BillPrintAgent();
            string[][] arr = new string[1][];
            arr[0] = new string[1];		// 列数	
            xynm = ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();//协议内码
            arr[0][0] = xynm;
            // This handler differs from btnPrint_Click only in the final argument, true here for
            // the preview button.
            _BillPrintAgent.PrintBillEx("ZJDepositBL", "", arr, true);
        }

        private void rbJXFS_CheckedChanged(object sender, System.EventArgs e)
        {
            this.rbJXFSCheckchange();
        }
        /// <summary>
        /// Floating ("1") locks the fixed rate at "0" and opens the floating-rate code and its
        /// method; fixed ("0") clears the floating code, locks it and opens the fixed rate; other
        /// values change nothing.
        /// </summary>
        private void rbJXFSCheckchange()
        {
            if (this.rbJXFS.RadioValue == "1")
            {
                this.txtNLV.ReadOnly = true;
                this.txtNLV.Text = "0";
                this.txtFDLV.ReadOnly = false;
                this.rbFDLVJSFS.Enabled = true;
            }
            if (this.rbJXFS.RadioValue == "0")
            {
                this.txtNLV.Focus();
                this.txtFDLV.Text = string.Empty;
                this.txtNLV.ReadOnly = false;
                this.txtFDLV.ReadOnly = true;
                this.rbFDLVJSFS.Enabled = false;
            }
        }
    }
}
