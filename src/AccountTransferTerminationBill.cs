/*
 * Lists account transfer agreements in a grid with a read-only card below, and lets the user
 * terminate the selected agreement. DictLoad reads the login context. GetData queries the
 * agreements through ZJXYBPLCX, either from the fields of Where or from the whole Where string
 * when LcFlag is "1", and then adds formatted amount and date columns. CardBind and
 * RowSelectChanged copy the current row into the boxes, write both limits in Chinese capitals and
 * set the save and terminate buttons from the agreement state. DataValidate and DataSave check the
 * two dates and send a one-row copy to ZJDepositSave, while btnSH_Click terminates through ZJXYZZ
 * and reloads. Where must be set before any data loads, because GetData splits it.
 */
namespace Zalsatix.Deposit.Control{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Zalsatix.GS.Public.Biz.Client;
    using Zalsatix.GS.Public.Biz.Control;
    using Zalsatix.GS.Public.Focus.GuiControl;
    using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
    using Zalsatix.ZJGL_ZJ.Pub.Control;
    using Zalsatix.ZJGL_ZJ.Pub.WSClient;
    using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
    using ZalsaTix.BillPrintAgent;
    using System.ComponentModel;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// Uses ds, dataMgr, grid1, the base buttons and LoadData from TopListBottomCard, and adds the
    /// card fields and the handlers for the base's events.
    /// </summary>
    public class AccountTransferTerminationBill : TopListBottomCard
    {
        private Container components = null;
        private Label label2;
        private Label label1;
        private TextBoxEx txtDW;
        private TextBoxEx txtXYBH;
        private TextHelp txtCCZH;
        private Label label14;
        private TextBoxEx txtZY;
        private Label label29;
        private TextBoxEx txtSQRQ;
        private Label label26;
        private DataGridExTableStyle dataGridExTableStyle1;
        private DataGridTextBoxColumnEx xybh;
        private DataGridTextBoxColumnEx cczh;
        private DataGridTextBoxColumnEx crzh;
        private DataGridTextBoxColumnEx bz;
        private DataGridTextBoxColumnEx sqrq;
        private TextBoxEx txtSQR;
        private Label label777;
        private Dict_Client dict_Client;
        private TextBoxEx txtSHRQ;
        private TextBoxEx txtSHR;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBoxEx txtQDRQ;
        private Label label10;
        private Label label11;
        private TextBoxEx txtCRRQ;
        private TextBoxEx txtDQRQ;
        /// <summary>
        /// Institution code from field 0 of Where. GetData sets it only when LcFlag is not "1", and
        /// txtCRZH_BeforeNeedHelp builds its account filter from it together with mDWBH.
        /// </summary>
        private string psCurZJJGBH;
        private string psCurZJJGMC;
        private string psRespID;
        private string psCompany;
        private string mIsSeriesBillCode;
        /// <summary>
        /// Filled by ZJXYBPLCX through ref. GetData hands it to the grid and then adds the
        /// formatted amount and date columns to it.
        /// </summary>
        private DataSet pds;
        private DataGridTextBoxColumnEx cdzt;
        /// <summary>
        /// Backs LcFlag. With "1", Where is passed whole as the query condition, and a load with a
        /// current row locks the card and disables save and terminate.
        /// </summary>
        private string lcflag;
        public ButtonEx btnSH;
        private TextHelp txtSHXBZH;
        private Label label3;
        private TextBoxEx txtXBJeUpper;
        private Label label4;
        private TextBoxEx txtXBJE;
        private Label label5;
        private TextBoxEx txtJeUpper;
        private Label label9;
        private TextBoxEx txtJE;
        private Label label18;
        private DataGridTextBoxColumnEx Formated_XHJE;
        /// <summary>
        /// Currency code that txtCRZH_BeforeNeedHelp caches from the row current at its first call.
        /// It is never reset when the selection moves.
        /// </summary>
        private string cczhBZBH="";
        /// <summary>
        /// Backs Where. Unless LcFlag is "1", GetData needs at least seven comma-separated fields
        /// here, read by position: 0 to psCurZJJGBH, 1 to mDWBH, 3 to mDWMC, with the rest passed
        /// straight to ZJXYBPLCX. Fewer fields throw IndexOutOfRangeException, and a null value
        /// throws on Split.
        /// </summary>
        private string @where;
        /// <summary>
        /// Becomes "S" after a successful save and "U" once btnXG_Click opens the row for editing.
        /// </summary>
        private string ifSaveFlag="S";
        /// <summary>
        /// Bill class code that DictLoad passes to BillCodeIsInSeries. It is public, so it can be
        /// changed before DictLoad runs.
        /// </summary>
        public string mClassSetCode = "ZJXYGLD";
        /// <summary>
        /// Unit code from field 1 of Where. It stays empty when LcFlag is "1".
        /// </summary>
        private string mDWBH = "";
        private string mDWMC = "";
        /// <summary>
        /// Login user name and server date, both read in DictLoad.
        /// </summary>
        private string vsCZR = "";
        private string vsXTRQ = "";

        /// <summary>
        /// Builds the controls only. The dictionary client and the login values are filled in later
        /// by DictLoad.
        /// </summary>
        public AccountTransferTerminationBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container only when disposing and the container exists. base.Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the dictionary client only outside design mode. A failure there shows a message
        /// and carries on, but the login reads below are outside the try, so an exception from them
        /// propagates.
        /// </summary>
        private void ZJNBDQBill_DictLoad(object sender, EventArgs e)
        {
            try
            {
                if (!base.DesignMode)
                {
                    this.dict_Client = new Dict_Client(base.ProcessID);
                }
            }
            catch
            {
                MyMessageBox.Show("初始默认的字典客户端出错");
            }
            this.psCompany = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
            this.psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
            this.vsCZR = PubFunctionClient.Current.GetLoginValue("", "UserName");
            this.vsXTRQ = PubFunctionClient.Current.GetCurrentDate();
            this.mIsSeriesBillCode = PubFunctionClient.Current.BillCodeIsInSeries(this.mClassSetCode);
        }

    /// <summary>
    /// 绑定存期周期（日/周/月/年）
    /// </summary>
     /// <param name="vColObj">需要绑定数据源的控件</param>
        public void comboBoxCQZQ_DataBind(ComboBox vColObj)
        {
            // Rows are added as D, W, M and Y. With ValueMember set to Key, SelectedValue returns
            // the letter while the box displays the Chinese label.
            DataTable table = new DataTable();
            table.Columns.Add("Key", Type.GetType("System.String"));
            table.Columns.Add("Value", Type.GetType("System.String"));
            DataRow row = table.NewRow();
            row["Key"] = "D";
            row["Value"] = "日";
            table.Rows.Add(row);
            row = table.NewRow();
            row["Key"] = "W";
            row["Value"] = "周";
            table.Rows.Add(row);
            row = table.NewRow();
            row["Key"] = "M";
            row["Value"] = "月";
            table.Rows.Add(row);
            row = table.NewRow();
            row["Key"] = "Y";
            row["Value"] = "年";
            table.Rows.Add(row);
            vColObj.DataSource = table;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }

    /// <summary>
    /// Read by GetData, Load and RowSelectChanged. A null value behaves like any value other than
    /// "1".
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
        /// <summary>
        /// 主要是传单位部门信息过来
        /// </summary>
        public string Where
        {
            get
            {
                return this.@where;
            }
            set
            {
                this.@where = value;
            }
        }
        /// <summary>
        /// Designer layout. It gives the base Add, Delete, Save and Cancel buttons zero size, adds
        /// btnSH to the button panel and makes every card box read-only. It maps the grid columns
        /// to ZJXYB_XYBH, zjxyb_cdzt, XYZHMC, DFZHMC, Formated_SHJE, Formated_XHJE and ZJXYB_SQRQ.
        /// It also wires the base's DictLoad, GetData, CardBind, RowSelectChanged, DataValidate,
        /// DataSave and Load events, plus LostFocusBefore on the two date boxes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Zalsatix.Deposit.Control.AccountTransferTerminationBill));
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXYBH = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCCZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label14 = new System.Windows.Forms.Label();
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
            this.crzh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.bz = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.Formated_XHJE = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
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
            this.txtSHXBZH = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXBJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtXBJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJeUpper = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJE = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label18 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.grid1.BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.barPnlTxt.BeginInit();
            this.baseFSet.SuspendLayout();
            base.SuspendLayout();
            this.panelEx1.Controls.Add(this.txtXBJeUpper);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.label18);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label11);
            this.panelEx1.Controls.Add(this.label10);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label26);
            this.panelEx1.Controls.Add(this.label777);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.txtXBJE);
            this.panelEx1.Controls.Add(this.txtJeUpper);
            this.panelEx1.Controls.Add(this.txtJE);
            this.panelEx1.Controls.Add(this.txtSHXBZH);
            this.panelEx1.Controls.Add(this.txtDQRQ);
            this.panelEx1.Controls.Add(this.txtCRRQ);
            this.panelEx1.Controls.Add(this.txtQDRQ);
            this.panelEx1.Controls.Add(this.txtSHRQ);
            this.panelEx1.Controls.Add(this.txtSHR);
            this.panelEx1.Controls.Add(this.txtSQRQ);
            this.panelEx1.Controls.Add(this.txtSQR);
            this.panelEx1.Controls.Add(this.txtZY);
            this.panelEx1.Controls.Add(this.txtCCZH);
            this.panelEx1.Controls.Add(this.txtDW);
            this.panelEx1.Controls.Add(this.txtXYBH);
            this.panelEx1.Location = new System.Drawing.Point(0x18, 0xc0);
            this.panelEx1.Size = new System.Drawing.Size(0x270, 240);
            this.pageCtrl.Location = new System.Drawing.Point(0x2d, 0x18);
            this.pageCtrl.Size = new System.Drawing.Size(0, 0);
            this.grid1.AccessibleName = "DataGrid";
            this.grid1.AccessibleRole = AccessibleRole.Table;
            this.grid1.Size = new System.Drawing.Size(0x270, 0xb8);
            this.grid1.TableStyles.AddRange(new DataGridTableStyle[] { this.dataGridExTableStyle1 });
            this.btn_Cancle.Location = new System.Drawing.Point(0x19f, 3);
            this.btn_Cancle.Size = new System.Drawing.Size(0, 0);
            this.btn_Save.Location = new System.Drawing.Point(0xd8, 3);
            this.btn_Save.Size = new System.Drawing.Size(0, 0);
            this.btn_Back.Location = new System.Drawing.Point(0x163, 3);
            this.btn_Del.Location = new System.Drawing.Point(0xc0, 3);
            this.btn_Del.Size = new System.Drawing.Size(0, 0);
            this.btn_Add.Location = new System.Drawing.Point(0x20, 3);
            this.btn_Add.Size = new System.Drawing.Size(0, 0);
            this.panelEx2.Location = new System.Drawing.Point(0x18, 8);
            this.panelEx2.Size = new System.Drawing.Size(0x270, 0xb8);
            this.pnlOuter.Location = new System.Drawing.Point(12, 0x13);
            this.pnlOuter.Size = new System.Drawing.Size(0x29a, 0x1f0);
            this.pnlButton.Controls.Add(this.btnSH);
            this.pnlButton.Location = new System.Drawing.Point(0, 0x1b3);
            this.pnlButton.Size = new System.Drawing.Size(0x29a, 40);
            this.pnlButton.Controls.SetChildIndex(this.btnSH, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Back, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Save, 0);
            this.pnlButton.Controls.SetChildIndex(this.btn_Cancle, 0);
            this.sttsBar.Location = new System.Drawing.Point(0, 0x207);
            this.sttsBar.Size = new System.Drawing.Size(690, 0x18);
            this.barPnlTxt.Width = 690;
            this.baseFSet.Size = new System.Drawing.Size(690, 0x21f);
            this.txtDW.AcceptReturn = false;
            this.txtDW.AcceptTab = false;
            this.txtDW.BackColor = Color.White;
            this.txtDW.CodeField = "";
            this.txtDW.CodeValue = "";
            this.txtDW.ConvertNeed = false;
            this.txtDW.EnterKeySupport = true;
            this.txtDW.HelpImage = null;
            this.txtDW.HelpType = EnumHelpType.Combo;
            this.txtDW.Location = new System.Drawing.Point(400, 8);
            this.txtDW.MaskFormat = "";
            this.txtDW.MaxLength = 0x400;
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
            this.txtDW.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 2;
            this.txtDW.TextAlign = HorizontalAlignment.Left;
            this.txtDW.Type = TextboxType.Text;
            this.txtDW.UseValue = false;
            this.txtDW.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new System.Drawing.Point(320, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x41, 12);
            this.label2.TabIndex = 0x85;
            this.label2.Text = "单    位：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.txtXYBH.AcceptReturn = false;
            this.txtXYBH.AcceptTab = false;
            this.txtXYBH.BackColor = Color.White;
            this.txtXYBH.CodeField = "";
            this.txtXYBH.CodeValue = "";
            this.txtXYBH.ConvertNeed = false;
            this.txtXYBH.EnterKeySupport = true;
            this.txtXYBH.HelpImage = null;
            this.txtXYBH.HelpType = EnumHelpType.Combo;
            this.txtXYBH.Location = new System.Drawing.Point(80, 8);
            this.txtXYBH.MaskFormat = "";
            this.txtXYBH.MaxLength = 0x400;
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
            this.txtXYBH.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtXYBH.StandardParameterCodeValue = "";
            this.txtXYBH.StandardParameterNameValue = "";
            this.txtXYBH.StandardParameterOidValue = "";
            this.txtXYBH.StandardParameterTextValue = "";
            this.txtXYBH.TabIndex = 1;
            this.txtXYBH.TextAlign = HorizontalAlignment.Left;
            this.txtXYBH.Type = TextboxType.Text;
            this.txtXYBH.UseValue = false;
            this.txtXYBH.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x41, 12);
            this.label1.TabIndex = 0x83;
            this.label1.Text = "协议编号：";
            this.txtCCZH.AccConditionControls = null;
            this.txtCCZH.AccConditionControlsTxt = "";
            this.txtCCZH.AcceptReturn = false;
            this.txtCCZH.AcceptTab = false;
            this.txtCCZH.AccWhereInfo = "";
            this.txtCCZH.BackColor = Color.White;
            this.txtCCZH.CodeField = "XYZHBH";
            this.txtCCZH.CodeValue = "";
            this.txtCCZH.ControlName = "";
            this.txtCCZH.ConvertNeed = true;
            this.txtCCZH.EnterKeySupport = true;
            this.txtCCZH.FiscalYear = "";
            this.txtCCZH.HelpDescription = "账户帮助";
            this.txtCCZH.HelpImage = null;
            this.txtCCZH.HelpInfo = "ZJZH;ZJ0";
            this.txtCCZH.HelpType = EnumHelpType.Query;
            this.txtCCZH.Location = new System.Drawing.Point(80, 0x22);
            this.txtCCZH.MaskFormat = "";
            this.txtCCZH.MaxLength = 0x400;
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
            this.txtCCZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHNM='@@'\r\n\r\n";
            this.txtCCZH.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtCCZH.StandardParameterCodeValue = "";
            this.txtCCZH.StandardParameterNameValue = "";
            this.txtCCZH.StandardParameterOidValue = "";
            this.txtCCZH.StandardParameterTextValue = "";
            this.txtCCZH.TabIndex = 3;
            this.txtCCZH.TextAlign = HorizontalAlignment.Left;
            this.txtCCZH.Type = TextboxType.Text;
            this.txtCCZH.UseValue = false;
            this.txtCCZH.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtCCZH.WhereInfo = "";
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Location = new System.Drawing.Point(8, 0x25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0x41, 12);
            this.label14.TabIndex = 0xb9;
            this.label14.Text = "协定账户：";
            this.txtZY.AcceptReturn = false;
            this.txtZY.AcceptTab = false;
            this.txtZY.BackColor = Color.White;
            this.txtZY.CodeField = "";
            this.txtZY.CodeValue = "";
            this.txtZY.ConvertNeed = false;
            this.txtZY.EnterKeySupport = true;
            this.txtZY.HelpImage = null;
            this.txtZY.HelpType = EnumHelpType.Combo;
            this.txtZY.Location = new System.Drawing.Point(80, 160);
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
            this.txtZY.Size = new System.Drawing.Size(0x218, 0x15);
            this.txtZY.StandardParameterCodeValue = "";
            this.txtZY.StandardParameterNameValue = "";
            this.txtZY.StandardParameterOidValue = "";
            this.txtZY.StandardParameterTextValue = "";
            this.txtZY.TabIndex = 9;
            this.txtZY.TextAlign = HorizontalAlignment.Left;
            this.txtZY.Type = TextboxType.Text;
            this.txtZY.UseValue = false;
            this.txtZY.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Transparent;
            this.label29.Location = new System.Drawing.Point(8, 0xa4);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(0x41, 12);
            this.label29.TabIndex = 0xc3;
            this.label29.Text = "备    注：";
            this.label29.TextAlign = ContentAlignment.MiddleLeft;
            this.txtSQRQ.AcceptReturn = false;
            this.txtSQRQ.AcceptTab = false;
            this.txtSQRQ.BackColor = Color.White;
            this.txtSQRQ.CodeField = "";
            this.txtSQRQ.CodeValue = "";
            this.txtSQRQ.ConvertNeed = false;
            this.txtSQRQ.Enabled = false;
            this.txtSQRQ.EnterKeySupport = true;
            this.txtSQRQ.HelpImage = null;
            this.txtSQRQ.HelpType = EnumHelpType.DateTime;
            this.txtSQRQ.Location = new System.Drawing.Point(400, 0xb8);
            this.txtSQRQ.MaskFormat = "2006.06.12";
            this.txtSQRQ.MaxLength = 0x400;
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
            this.txtSQRQ.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtSQRQ.StandardParameterCodeValue = "";
            this.txtSQRQ.StandardParameterNameValue = "";
            this.txtSQRQ.StandardParameterOidValue = "";
            this.txtSQRQ.StandardParameterTextValue = "";
            this.txtSQRQ.TabIndex = 0xc7;
            this.txtSQRQ.TextAlign = HorizontalAlignment.Left;
            this.txtSQRQ.Type = TextboxType.Text;
            this.txtSQRQ.UseValue = false;
            this.txtSQRQ.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtSQR.AcceptReturn = false;
            this.txtSQR.AcceptTab = false;
            this.txtSQR.BackColor = Color.White;
            this.txtSQR.CodeField = "";
            this.txtSQR.CodeValue = "";
            this.txtSQR.ConvertNeed = false;
            this.txtSQR.EnterKeySupport = true;
            this.txtSQR.HelpImage = null;
            this.txtSQR.HelpType = EnumHelpType.Combo;
            this.txtSQR.Location = new System.Drawing.Point(80, 0xb8);
            this.txtSQR.MaskFormat = "";
            this.txtSQR.MaxLength = 0x400;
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
            this.txtSQR.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtSQR.StandardParameterCodeValue = "";
            this.txtSQR.StandardParameterNameValue = "";
            this.txtSQR.StandardParameterOidValue = "";
            this.txtSQR.StandardParameterTextValue = "";
            this.txtSQR.TabIndex = 0xc6;
            this.txtSQR.TextAlign = HorizontalAlignment.Left;
            this.txtSQR.Type = TextboxType.Text;
            this.txtSQR.UseValue = false;
            this.txtSQR.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.Transparent;
            this.label26.Location = new System.Drawing.Point(320, 0xbb);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(0x41, 12);
            this.label26.TabIndex = 0xc5;
            this.label26.Text = "申请日期：";
            this.label777.AutoSize = true;
            this.label777.BackColor = Color.Transparent;
            this.label777.Location = new System.Drawing.Point(8, 0xbb);
            this.label777.Name = "label777";
            this.label777.Size = new System.Drawing.Size(0x41, 12);
            this.label777.TabIndex = 0xc4;
            this.label777.Text = "申 请 人：";
            this.label777.TextAlign = ContentAlignment.MiddleLeft;
            this.dataGridExTableStyle1.AllowSorting = false;
            this.dataGridExTableStyle1.AlternatingBackColor = Color.White;
            this.dataGridExTableStyle1.BackColor = Color.FromArgb(0xf4, 0xf7, 0xfc);
            this.dataGridExTableStyle1.DataGrid = this.grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[] { this.xybh, this.cdzt, this.cczh, this.crzh, this.bz, this.Formated_XHJE, this.sqrq });
            this.dataGridExTableStyle1.GridLineColor = Color.FromArgb(0x88, 0x8d, 0x91);
            this.dataGridExTableStyle1.HeaderBackColor = Color.FromArgb(0x84, 140, 0x97);
            this.dataGridExTableStyle1.HeaderFont = new Font("SimSun", 9f);
            this.dataGridExTableStyle1.HeaderForeColor = Color.White;
            this.dataGridExTableStyle1.LinkColor = Color.White;
            this.dataGridExTableStyle1.PreferredRowHeight = 20;
            this.dataGridExTableStyle1.RowHeaderWidth = 30;
            this.dataGridExTableStyle1.SelectionBackColor = Color.FromArgb(0xd0, 0xd4, 0xe0);
            this.dataGridExTableStyle1.SelectionForeColor = SystemColors.WindowText;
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
            this.xybh.MaxLength = 0x80;
            this.xybh.NeedHelp = false;
            this.xybh.NullText = "";
            this.xybh.ReadOnly = true;
            this.xybh.StandardParameter = "";
            this.xybh.Text = "协议编号";
            this.xybh.Visible = true;
            this.xybh.Width = 120;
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
            this.cdzt.MaxLength = 0x80;
            this.cdzt.NeedHelp = false;
            this.cdzt.NullText = "";
            this.cdzt.ReadOnly = true;
            this.cdzt.StandardParameter = "";
            this.cdzt.Text = "协议状态";
            this.cdzt.Visible = true;
            this.cdzt.Width = 70;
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
            this.cczh.MaxLength = 0x80;
            this.cczh.NeedHelp = false;
            this.cczh.NullText = "";
            this.cczh.ReadOnly = true;
            this.cczh.StandardParameter = "";
            this.cczh.Text = "协议账户";
            this.cczh.Visible = true;
            this.cczh.Width = 0x73;
            this.crzh.CodeField = null;
            this.crzh.ContextMenuEnabled = false;
            this.crzh.CustomFormat = "yyyy.MM.dd";
            this.crzh.EditText = "";
            this.crzh.FilterField = true;
            this.crzh.Format = "";
            this.crzh.FormatInfo = null;
            this.crzh.HeaderText = "上划下拨账户";
            this.crzh.HelpCode = "";
            this.crzh.HelpFiscalYear = "";
            this.crzh.HelpName = "";
            this.crzh.HelpQueryWhere = "";
            this.crzh.HelpWhere = "";
            this.crzh.IsNum = false;
            this.crzh.MappingName = "DFZHMC";
            this.crzh.MaxLength = 0x80;
            this.crzh.NeedHelp = false;
            this.crzh.NullText = "";
            this.crzh.ReadOnly = true;
            this.crzh.StandardParameter = "";
            this.crzh.Text = "上划下拨账户";
            this.crzh.Visible = true;
            this.crzh.Width = 0x73;
            this.bz.CodeField = null;
            this.bz.ContextMenuEnabled = false;
            this.bz.CustomFormat = "yyyy.MM.dd";
            this.bz.EditText = "";
            this.bz.FilterField = true;
            this.bz.Format = "";
            this.bz.FormatInfo = null;
            this.bz.HeaderText = "上划限额";
            this.bz.HelpCode = "";
            this.bz.HelpFiscalYear = "";
            this.bz.HelpName = "";
            this.bz.HelpQueryWhere = "";
            this.bz.HelpWhere = "";
            this.bz.IsNum = false;
            this.bz.MappingName = "Formated_SHJE";
            this.bz.MaxLength = 0x80;
            this.bz.NeedHelp = false;
            this.bz.NullText = "";
            this.bz.ReadOnly = true;
            this.bz.StandardParameter = "";
            this.bz.Text = "上划限额";
            this.bz.Visible = true;
            this.bz.Width = 0x37;
            this.Formated_XHJE.CodeField = null;
            this.Formated_XHJE.ContextMenuEnabled = false;
            this.Formated_XHJE.CustomFormat = "yyyy.MM.dd";
            this.Formated_XHJE.EditText = "";
            this.Formated_XHJE.FilterField = true;
            this.Formated_XHJE.Format = "";
            this.Formated_XHJE.FormatInfo = null;
            this.Formated_XHJE.HeaderText = "下划限额";
            this.Formated_XHJE.HelpCode = "";
            this.Formated_XHJE.HelpFiscalYear = "";
            this.Formated_XHJE.HelpName = "";
            this.Formated_XHJE.HelpQueryWhere = "";
            this.Formated_XHJE.HelpWhere = "";
            this.Formated_XHJE.IsNum = false;
            this.Formated_XHJE.MappingName = "Formated_XHJE";
            this.Formated_XHJE.MaxLength = 0x80;
            this.Formated_XHJE.NeedHelp = false;
            this.Formated_XHJE.NullText = "";
            this.Formated_XHJE.ReadOnly = true;
            this.Formated_XHJE.StandardParameter = "";
            this.Formated_XHJE.Text = "下划限额";
            this.Formated_XHJE.Visible = true;
            this.Formated_XHJE.Width = 0x4b;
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
            this.sqrq.InputType = TextboxInputType.DateTimeType;
            this.sqrq.IsNum = false;
            this.sqrq.MappingName = "ZJXYB_SQRQ";
            this.sqrq.MaxLength = 0x80;
            this.sqrq.NeedHelp = false;
            this.sqrq.NullText = "";
            this.sqrq.ReadOnly = true;
            this.sqrq.StandardParameter = "";
            this.sqrq.Text = "申请日期";
            this.sqrq.Visible = true;
            this.sqrq.Width = 70;
            this.txtSHRQ.AcceptReturn = false;
            this.txtSHRQ.AcceptTab = false;
            this.txtSHRQ.BackColor = Color.White;
            this.txtSHRQ.CodeField = "";
            this.txtSHRQ.CodeValue = "";
            this.txtSHRQ.ConvertNeed = false;
            this.txtSHRQ.EnterKeySupport = true;
            this.txtSHRQ.HelpImage = null;
            this.txtSHRQ.HelpType = EnumHelpType.DateTime;
            this.txtSHRQ.Location = new System.Drawing.Point(400, 0xd0);
            this.txtSHRQ.MaskFormat = "2006.06.12";
            this.txtSHRQ.MaxLength = 0x400;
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
            this.txtSHRQ.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtSHRQ.StandardParameterCodeValue = "";
            this.txtSHRQ.StandardParameterNameValue = "";
            this.txtSHRQ.StandardParameterOidValue = "";
            this.txtSHRQ.StandardParameterTextValue = "";
            this.txtSHRQ.TabIndex = 0xcb;
            this.txtSHRQ.TextAlign = HorizontalAlignment.Left;
            this.txtSHRQ.Type = TextboxType.Text;
            this.txtSHRQ.UseValue = false;
            this.txtSHRQ.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtSHR.AcceptReturn = false;
            this.txtSHR.AcceptTab = false;
            this.txtSHR.BackColor = Color.White;
            this.txtSHR.CodeField = "";
            this.txtSHR.CodeValue = "";
            this.txtSHR.ConvertNeed = false;
            this.txtSHR.EnterKeySupport = true;
            this.txtSHR.HelpImage = null;
            this.txtSHR.HelpType = EnumHelpType.Combo;
            this.txtSHR.Location = new System.Drawing.Point(80, 0xd0);
            this.txtSHR.MaskFormat = "";
            this.txtSHR.MaxLength = 0x400;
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
            this.txtSHR.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtSHR.StandardParameterCodeValue = "";
            this.txtSHR.StandardParameterNameValue = "";
            this.txtSHR.StandardParameterOidValue = "";
            this.txtSHR.StandardParameterTextValue = "";
            this.txtSHR.TabIndex = 0xca;
            this.txtSHR.TextAlign = HorizontalAlignment.Left;
            this.txtSHR.Type = TextboxType.Text;
            this.txtSHR.UseValue = false;
            this.txtSHR.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new System.Drawing.Point(320, 0xd3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x41, 12);
            this.label6.TabIndex = 0xc9;
            this.label6.Text = "审核日期：";
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new System.Drawing.Point(8, 0xd3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x41, 12);
            this.label7.TabIndex = 200;
            this.label7.Text = "审 核 人：";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new System.Drawing.Point(8, 0x73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x41, 12);
            this.label8.TabIndex = 0xcc;
            this.label8.Text = "签订日期：";
            this.txtQDRQ.AcceptReturn = false;
            this.txtQDRQ.AcceptTab = false;
            this.txtQDRQ.BackColor = Color.White;
            this.txtQDRQ.CodeField = "";
            this.txtQDRQ.CodeValue = "";
            this.txtQDRQ.ConvertNeed = false;
            this.txtQDRQ.EnterKeySupport = true;
            this.txtQDRQ.HelpImage = null;
            this.txtQDRQ.HelpType = EnumHelpType.DateTime;
            this.txtQDRQ.Location = new System.Drawing.Point(80, 0x70);
            this.txtQDRQ.MaskFormat = "2006.06.12";
            this.txtQDRQ.MaxLength = 0x400;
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
            this.txtQDRQ.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtQDRQ.StandardParameterCodeValue = "";
            this.txtQDRQ.StandardParameterNameValue = "";
            this.txtQDRQ.StandardParameterOidValue = "";
            this.txtQDRQ.StandardParameterTextValue = "";
            this.txtQDRQ.TabIndex = 0xcd;
            this.txtQDRQ.TextAlign = HorizontalAlignment.Left;
            this.txtQDRQ.Type = TextboxType.Text;
            this.txtQDRQ.UseValue = false;
            this.txtQDRQ.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtQDRQ.LostFocusBefore += new ActionContinueEventHandler(this.txtQDRQ_LostFocusBefore);
            this.txtCRRQ.AcceptReturn = false;
            this.txtCRRQ.AcceptTab = false;
            this.txtCRRQ.BackColor = Color.White;
            this.txtCRRQ.CodeField = "";
            this.txtCRRQ.CodeValue = "";
            this.txtCRRQ.ConvertNeed = false;
            this.txtCRRQ.EnterKeySupport = true;
            this.txtCRRQ.HelpImage = null;
            this.txtCRRQ.HelpType = EnumHelpType.DateTime;
            this.txtCRRQ.Location = new System.Drawing.Point(400, 0x70);
            this.txtCRRQ.MaskFormat = "2006.06.12";
            this.txtCRRQ.MaxLength = 0x400;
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
            this.txtCRRQ.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtCRRQ.StandardParameterCodeValue = "";
            this.txtCRRQ.StandardParameterNameValue = "";
            this.txtCRRQ.StandardParameterOidValue = "";
            this.txtCRRQ.StandardParameterTextValue = "";
            this.txtCRRQ.TabIndex = 0xcf;
            this.txtCRRQ.TextAlign = HorizontalAlignment.Left;
            this.txtCRRQ.Type = TextboxType.Text;
            this.txtCRRQ.UseValue = false;
            this.txtCRRQ.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtCRRQ.LostFocusBefore += new ActionContinueEventHandler(this.txtCRRQ_LostFocusBefore);
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Location = new System.Drawing.Point(320, 0x73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x41, 12);
            this.label10.TabIndex = 0xce;
            this.label10.Text = "起始日期：";
            this.txtDQRQ.AcceptReturn = false;
            this.txtDQRQ.AcceptTab = false;
            this.txtDQRQ.BackColor = Color.White;
            this.txtDQRQ.CodeField = "";
            this.txtDQRQ.CodeValue = "";
            this.txtDQRQ.ConvertNeed = false;
            this.txtDQRQ.EnterKeySupport = true;
            this.txtDQRQ.HelpImage = null;
            this.txtDQRQ.HelpType = EnumHelpType.DateTime;
            this.txtDQRQ.Location = new System.Drawing.Point(80, 0x88);
            this.txtDQRQ.MaskFormat = "2006.06.12";
            this.txtDQRQ.MaxLength = 0x400;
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
            this.txtDQRQ.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtDQRQ.StandardParameterCodeValue = "";
            this.txtDQRQ.StandardParameterNameValue = "";
            this.txtDQRQ.StandardParameterOidValue = "";
            this.txtDQRQ.StandardParameterTextValue = "";
            this.txtDQRQ.TabIndex = 0xd1;
            this.txtDQRQ.TextAlign = HorizontalAlignment.Left;
            this.txtDQRQ.Type = TextboxType.Text;
            this.txtDQRQ.UseValue = false;
            this.txtDQRQ.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Location = new System.Drawing.Point(8, 0x8b);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x41, 12);
            this.label11.TabIndex = 0xd0;
            this.label11.Text = "截止日期：";
            this.btnSH.Anchor = AnchorStyles.Bottom;
            this.btnSH.Cursor = Cursors.Hand;
            this.btnSH.DisplayBox = true;
            this.btnSH.ImageDisabled = (Image) manager.GetObject("btnSH.ImageDisabled");
            this.btnSH.ImageEnabled = (Image) manager.GetObject("btnSH.ImageEnabled");
            this.btnSH.Location = new System.Drawing.Point(0xfb, 3);
            this.btnSH.Name = "btnSH";
            this.btnSH.Size = new System.Drawing.Size(0x3a, 20);
            this.btnSH.SizeToLabel = true;
            this.btnSH.TabIndex = 0x37;
            this.btnSH.Tag = "save";
            this.btnSH.Text = "终止(&F)";
            this.btnSH.Click += new EventHandler(this.btnSH_Click);
            this.txtSHXBZH.AccConditionControls = null;
            this.txtSHXBZH.AccConditionControlsTxt = "";
            this.txtSHXBZH.AcceptReturn = false;
            this.txtSHXBZH.AcceptTab = false;
            this.txtSHXBZH.AccWhereInfo = "";
            this.txtSHXBZH.BackColor = Color.White;
            this.txtSHXBZH.CodeField = "DFZHBH";
            this.txtSHXBZH.CodeValue = "";
            this.txtSHXBZH.ControlName = "";
            this.txtSHXBZH.ConvertNeed = true;
            this.txtSHXBZH.EnterKeySupport = true;
            this.txtSHXBZH.FiscalYear = "";
            this.txtSHXBZH.HelpDescription = "账户帮助";
            this.txtSHXBZH.HelpImage = null;
            this.txtSHXBZH.HelpInfo = "ZJZH;ZJ0";
            this.txtSHXBZH.HelpType = EnumHelpType.Query;
            this.txtSHXBZH.Location = new System.Drawing.Point(400, 0x22);
            this.txtSHXBZH.MaskFormat = "";
            this.txtSHXBZH.MaxLength = 0x400;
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
            this.txtSHXBZH.SelectInfo = "SELECT  ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC FROM ZJZH  WHERE ZJZH_ZHNM='@@'\r\n\r\n";
            this.txtSHXBZH.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtSHXBZH.StandardParameterCodeValue = "";
            this.txtSHXBZH.StandardParameterNameValue = "";
            this.txtSHXBZH.StandardParameterOidValue = "";
            this.txtSHXBZH.StandardParameterTextValue = "";
            this.txtSHXBZH.TabIndex = 0xe5;
            this.txtSHXBZH.TextAlign = HorizontalAlignment.Left;
            this.txtSHXBZH.Type = TextboxType.Text;
            this.txtSHXBZH.UseValue = false;
            this.txtSHXBZH.ValidString = @"['=<>%*()""]|[-]{2}";
            this.txtSHXBZH.WhereInfo = "";
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new System.Drawing.Point(0x128, 0x25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x59, 12);
            this.label3.TabIndex = 230;
            this.label3.Text = "上划下拨账户：";
            this.txtXBJeUpper.AcceptReturn = false;
            this.txtXBJeUpper.AcceptTab = false;
            this.txtXBJeUpper.BackColor = Color.White;
            this.txtXBJeUpper.CodeField = "";
            this.txtXBJeUpper.CodeValue = "";
            this.txtXBJeUpper.ConvertNeed = false;
            this.txtXBJeUpper.EnterKeySupport = true;
            this.txtXBJeUpper.HelpImage = null;
            this.txtXBJeUpper.HelpType = EnumHelpType.Combo;
            this.txtXBJeUpper.Location = new System.Drawing.Point(400, 0x56);
            this.txtXBJeUpper.MaskFormat = "";
            this.txtXBJeUpper.MaxLength = 0x400;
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
            this.txtXBJeUpper.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtXBJeUpper.StandardParameterCodeValue = "";
            this.txtXBJeUpper.StandardParameterNameValue = "";
            this.txtXBJeUpper.StandardParameterOidValue = "";
            this.txtXBJeUpper.StandardParameterTextValue = "";
            this.txtXBJeUpper.TabIndex = 0xee;
            this.txtXBJeUpper.TextAlign = HorizontalAlignment.Left;
            this.txtXBJeUpper.Type = TextboxType.Text;
            this.txtXBJeUpper.UseValue = false;
            this.txtXBJeUpper.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new System.Drawing.Point(320, 0x59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x41, 12);
            this.label4.TabIndex = 0xed;
            this.label4.Text = "金额大写：";
            this.txtXBJE.AcceptReturn = false;
            this.txtXBJE.AcceptTab = false;
            this.txtXBJE.BackColor = Color.White;
            this.txtXBJE.CodeField = "";
            this.txtXBJE.CodeValue = "";
            this.txtXBJE.ConvertNeed = false;
            this.txtXBJE.EnterKeySupport = true;
            this.txtXBJE.HelpImage = null;
            this.txtXBJE.HelpType = EnumHelpType.Combo;
            this.txtXBJE.Location = new System.Drawing.Point(80, 0x56);
            this.txtXBJE.MaskFormat = "";
            this.txtXBJE.MaxLength = 0x400;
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
            this.txtXBJE.RightToLeft = RightToLeft.Yes;
            this.txtXBJE.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtXBJE.StandardParameterCodeValue = "";
            this.txtXBJE.StandardParameterNameValue = "";
            this.txtXBJE.StandardParameterOidValue = "";
            this.txtXBJE.StandardParameterTextValue = "";
            this.txtXBJE.TabIndex = 0xeb;
            this.txtXBJE.TextAlign = HorizontalAlignment.Left;
            this.txtXBJE.Type = TextboxType.Text;
            this.txtXBJE.UseValue = false;
            this.txtXBJE.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 0x59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x41, 12);
            this.label5.TabIndex = 0xec;
            this.label5.Text = "下拨限额：";
            this.txtJeUpper.AcceptReturn = false;
            this.txtJeUpper.AcceptTab = false;
            this.txtJeUpper.BackColor = Color.White;
            this.txtJeUpper.CodeField = "";
            this.txtJeUpper.CodeValue = "";
            this.txtJeUpper.ConvertNeed = false;
            this.txtJeUpper.EnterKeySupport = true;
            this.txtJeUpper.HelpImage = null;
            this.txtJeUpper.HelpType = EnumHelpType.Combo;
            this.txtJeUpper.Location = new System.Drawing.Point(400, 60);
            this.txtJeUpper.MaskFormat = "";
            this.txtJeUpper.MaxLength = 0x400;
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
            this.txtJeUpper.Size = new System.Drawing.Size(0xd8, 0x15);
            this.txtJeUpper.StandardParameterCodeValue = "";
            this.txtJeUpper.StandardParameterNameValue = "";
            this.txtJeUpper.StandardParameterOidValue = "";
            this.txtJeUpper.StandardParameterTextValue = "";
            this.txtJeUpper.TabIndex = 0xea;
            this.txtJeUpper.TextAlign = HorizontalAlignment.Left;
            this.txtJeUpper.Type = TextboxType.Text;
            this.txtJeUpper.UseValue = false;
            this.txtJeUpper.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Location = new System.Drawing.Point(320, 0x3f);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x41, 12);
            this.label9.TabIndex = 0xe9;
            this.label9.Text = "金额大写：";
            this.txtJE.AcceptReturn = false;
            this.txtJE.AcceptTab = false;
            this.txtJE.BackColor = Color.White;
            this.txtJE.CodeField = "";
            this.txtJE.CodeValue = "";
            this.txtJE.ConvertNeed = false;
            this.txtJE.EnterKeySupport = true;
            this.txtJE.HelpImage = null;
            this.txtJE.HelpType = EnumHelpType.Combo;
            this.txtJE.Location = new System.Drawing.Point(80, 60);
            this.txtJE.MaskFormat = "";
            this.txtJE.MaxLength = 0x400;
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
            this.txtJE.RightToLeft = RightToLeft.Yes;
            this.txtJE.Size = new System.Drawing.Size(0xd0, 0x15);
            this.txtJE.StandardParameterCodeValue = "";
            this.txtJE.StandardParameterNameValue = "";
            this.txtJE.StandardParameterOidValue = "";
            this.txtJE.StandardParameterTextValue = "";
            this.txtJE.TabIndex = 0xe7;
            this.txtJE.TextAlign = HorizontalAlignment.Left;
            this.txtJE.Type = TextboxType.Text;
            this.txtJE.UseValue = false;
            this.txtJE.ValidString = @"['=<>%*()""]|[-]{2}";
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Location = new System.Drawing.Point(8, 0x3f);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(0x41, 12);
            this.label18.TabIndex = 0xe8;
            this.label18.Text = "上划限额：";
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            base.ClientSize = new System.Drawing.Size(690, 0x21f);
            base.Name = "AccountTransferTerminationBill";
            base.OperationMode = GS.Public.Biz.Control.EnumOprtMode.ListCard;
            base.State = "B";
            this.Text = "账户划拨协议终止界面";
            base.DataSave += new GS.Public.Biz.Control.GridSaveEventHandler(this.ZJNBDQBill_DataSave);
            base.GetData += new GridDataEventHandler(this.ZJNBDQBill_GetData);
            base.Load += new EventHandler(this.ZJNBDQBill_Load);
            base.RowSelectChanged += new GridOptEventHandler(this.ZJNBDQBill_RowSelectChanged);
            base.DataValidate += new GridCancelEventHandler(this.ZJNBDQBill_DataValidate);
            base.CardBind += new GridCardEventHandler(this.ZJNBDQBill_CardBind);
            base.DictLoad += new GridLoadEventHandler(this.ZJNBDQBill_DictLoad);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grid1.EndInit();
            this.panelEx2.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.barPnlTxt.EndInit();
            this.baseFSet.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses between two query shapes. When LcFlag is not "1", the first argument is "1" and
        /// the Where fields go as separate arguments. When LcFlag is "1", the whole Where string
        /// goes as the second argument and every other filter is empty.
        /// </summary>
        private void ZJNBDQBill_GetData(object sender, GridDataEventArgs e)
        {
            string errCode = "";
            string ret = "";
            if (this.lcflag != "1")
            {
                string[] strArray = this.@where.Split(new char[] { ',' });
                string curZJJGBH = strArray[0];
                this.psCurZJJGBH = curZJJGBH;
                string dWBH = strArray[1];
                this.mDWBH = dWBH;
                string bMBH = strArray[2];
                this.mDWMC = strArray[3];
                string zHBH = strArray[4];
                string xMBH = strArray[5];
                string bZBH = strArray[6];
                ret = ZJXYPubClient.GetSrv().ZJXYBPLCX("1", "", curZJJGBH, dWBH, bMBH, zHBH, xMBH, bZBH, ref this.pds, ref errCode);
            }
            else if (this.lcflag == "1")
            {
                ret = ZJXYPubClient.GetSrv().ZJXYBPLCX("", this.@where, "", "", "", "", "", "", ref this.pds, ref errCode);
            }
            // Only the result "1" hands pds to the grid. "-1" shows errCode and stops, and any
            // other result skips both branches but still runs the formatting below.
            if (ret == "1")
            {
                e.newDataSet = this.pds;
            }
            else
            {
                if (ret == "-1")
                {
                    MessageBox.Show("获取存款协议列表出错！" + errCode);
                    return;
                }
            }
            // Formatting runs after the hand-over. It fills Formated_SHJE and Formated_XHJE, which
            // the grid columns and the card amount boxes bind to.
            FormateDataSource.FormateJE(ref this.pds, "ZJXYB_SHJE", "Formated_SHJE");
            FormateDataSource.FormateJE(ref this.pds, "ZJXYB_XHJE", "Formated_XHJE");
            FormateDataSource.FormateDate(ref this.pds, "ZJXYB_SQRQ");
        }

        /// <summary>
        /// Binds only when the table has rows, so an empty list leaves the card boxes as they were.
        /// The capital-letter boxes are filled after binding because they read the freshly bound
        /// amount text.
        /// </summary>
        private void ZJNBDQBill_CardBind(object sender, GridCardEventArgs e)
        {
            if (e.Table.Rows.Count > 0)
            {
                this.txtXYBH.BindData("Text", e.Table, "ZJXYB_XYBH");
                this.txtDW.BindData("Text", e.Table, "LSBZDW_DWMC");
                this.txtCCZH.BindData("Text", e.Table, "XYZHMC");
                this.txtQDRQ.BindData("Text", e.Table, "ZJXYB_QDRQ");
                this.txtCRRQ.BindData("Text", e.Table, "ZJXYB_QSRQ");
                this.txtDQRQ.BindData("Text", e.Table, "ZJXYB_JZRQ");
                this.txtJE.BindData("Text", e.Table, "Formated_SHJE");
                this.txtZY.BindData("Text", e.Table, "ZJXYB_BZ");
                this.txtSQR.BindData("Text", e.Table, "ZJXYB_SQR");
                this.txtSQRQ.BindData("Text", e.Table, "ZJXYB_SQRQ");
                this.txtSHR.BindData("Text", e.Table, "ZJXYB_SHR");
                this.txtSHRQ.BindData("Text", e.Table, "ZJXYB_SHRQ");
                this.txtXBJE.BindData("Text", e.Table, "Formated_XHJE");
                this.txtSHXBZH.BindData("Text", e.Table, "DFZHMC");
                this.JeToUpper();
                this.XBJeToUpper();
                this.GenerateDQRQ();
            }
        }

        /// <summary>
        /// Text of "0", or blank text, gives 零元整 without parsing; any other text must parse as a
        /// decimal or Convert.ToDecimal throws. A parsed zero also gives 零元整. Otherwise the amount
        /// is turned into cents for NumToUpper, for example "0.5" formats as ".5", becomes 0.5,
        /// then 50.
        /// </summary>
        private void JeToUpper()
        {
            if ((this.txtJE.Text.ToString().Trim() == null) || (this.txtJE.Text.ToString().Trim() == "0"))
            {
                this.txtJeUpper.Text = "零元整";
            }
            else if (this.txtJE.Text.ToString().Trim() == "")
            {
                this.txtJeUpper.Text = "零元整";
            }
            else
            {
                decimal je = Convert.ToDecimal(this.txtJE.Text.ToString());
                if (je == 0)
                {
                    this.txtJeUpper.Text = "零元整";
                }
                else
                {
                    // "#.##" rounds to at most two decimals and drops trailing zeros, so "12.30"
                    // becomes "12.3", then 1230 cents.
                    double cents = Convert.ToDouble(je.ToString("#.##")) * 100;
                    this.txtJeUpper.Text = ZJPubFunction.NumToUpper(Convert.ToString(cents));
                }
            }
        }
  //下拨金额大写
  private void XBJeToUpper()
        {
            // Follows the same steps as JeToUpper, but reads the downward limit from txtXBJE and
            // writes txtXBJeUpper.
            if ((this.txtXBJE.Text.ToString().Trim() == null) || (this.txtXBJE.Text.ToString().Trim() == "0"))
            {
                this.txtXBJeUpper.Text = "零元整";
            }
            else if (this.txtXBJE.Text.ToString().Trim() == "")
            {
                this.txtXBJeUpper.Text = "零元整";
            }
            else
            {
                decimal je = Convert.ToDecimal(this.txtXBJE.Text.ToString());
                if (je == 0)
                {
                    this.txtXBJeUpper.Text = "零元整";
                }
                else
                {
                    double cents = Convert.ToDouble(je.ToString("#.##")) * 100;
                    this.txtXBJeUpper.Text = ZJPubFunction.NumToUpper(Convert.ToString(cents));
                }
            }
        }

        private void canFocus()
        {

        }

        /// <summary>
        /// Sets the remark, signing date, start date and transfer account boxes read-only. It is
        /// called after a successful save and on a read-only load, and RowSelectChanged can unlock
        /// the two dates again.
        /// </summary>
        private void cannotFocus()
        {
           
            this.txtZY.ReadOnly = true;
            this.txtQDRQ.ReadOnly = true;
            this.txtCRRQ.ReadOnly = true;
            this.txtSHXBZH.ReadOnly = true;
        }

    private void GenerateDQRQ()
        {
        }

        /// <summary>
        /// Builds a where clause for the account help. It combines the internal flag '0', the unit
        /// and the institution, an account-type filter from zjywzh, the account-group condition and
        /// the cached currency.
        /// </summary>
        private void txtCRZH_BeforeNeedHelp(object sender, TextBoxCancelEventArgs e)
        {
            string zhz = "";
            string errMsg = "";
            string whereInfo = " ZJZH_NWBZ='0' AND ZJZH_DWBH='" + this.mDWBH + "' AND ZJZH_JGBH='" + this.psCurZJJGBH + "'";
            string sql = "select ZJYWZH_KZLX,ZJYWZH_BH from zjywzh where zjywzh_ywbh='013' and zjywzh_zhlx='1'";
            DataSet ds = PubFunctionClient.Current.ExecSQL(sql);
            string kzlx = "";
            string zhbh = "";
            // The control type is taken from the first row only and applies to all rows: "1"
            // filters on ZJZH_LXBH, "2" filters on ZJZH_XZBH, and any other value adds no type
            // filter.
            if (ds.Tables[0].Rows.Count > 0)
            {
                kzlx = ds.Tables[0].Rows[0]["ZJYWZH_KZLX"].ToString();
            }
            if (ds.Tables[0].Rows.Count == 1)
            {
                zhbh = ds.Tables[0].Rows[0]["ZJYWZH_BH"].ToString();
                if (kzlx == "1")
                {
                    whereInfo = whereInfo + " and ZJZH_LXBH='" + zhbh + "'";
                }
                else if (kzlx == "2")
                {
                    whereInfo = whereInfo + " and ZJZH_XZBH='" + zhbh + "'";
                }
            }
            else if (ds.Tables[0].Rows.Count > 1)
            {
                // Each code is appended as a comma followed by the code in single quotes.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string thisZhbh = dr["ZJYWZH_BH"].ToString().Trim();
                    zhbh = zhbh + ",'" + thisZhbh + "'";
                }
                if (kzlx == "1")
                {
                    whereInfo = whereInfo + " and ZJZH_LXBH in (" + zhbh + ")";
                }
                else if (kzlx == "2")
                {
                    whereInfo = whereInfo + " and ZJZH_XZBH in (" + zhbh + ")";
                }
            }

            // An error text from the account-group call is shown and cancels the help before the
            // group and currency filters are added.
            ZJJSPubClient.GetSrv().ZJGetZHZ("ZJXYGL", "ZJ903", ref zhz, ref errMsg);
            if (errMsg.Length > 0)
            {
                MessageBox.Show(errMsg);
                e.Cancel = true;
                return;
            }

            // The returned condition is used as a format string, so any {0} in it becomes the
            // column ZJZH_ZHZ.
            zhz = string.Format(zhz, "ZJZH_ZHZ");
            whereInfo = whereInfo + " AND " + zhz;

            // Reads the current row only while the cache is empty, so later calls keep the first
            // row's currency.
            if (this.cczhBZBH == string.Empty)
            {
                this.cczhBZBH = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_bzbh"].ToString();
            }
            whereInfo = whereInfo + " and zjzh_bzbh='" + this.cczhBZBH + "'";
        }

        /// <summary>
        /// State "03" enables saving and termination; "04" leaves them as Load set them, disabled only in a read-only opening (lcflag "1"). Any other state
        /// leaves the buttons as they were.
        /// </summary>
        private void ZJNBDQBill_RowSelectChanged(object sender, GridEventArgs e)
        {
            if (this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "03")
            {
                this.operateBtnState("yes");
            }
            if (this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"].ToString() == "04")
            {
                this.operateBtnState(this.lcflag == "1" ? "not" : "yes");
            }
            // Both limits are written in capitals again for the selected row.
            this.JeToUpper();
            this.XBJeToUpper();
            // An empty end date on the selected row makes the signing and start dates editable.
            // Moving to a row that has an end date does not lock them again here; only cannotFocus
            // does that.
            if (e.Row["zjxyb_jzrq"].ToString().Length == 0)
            {
                this.txtQDRQ.ReadOnly = false;
                this.txtCRRQ.ReadOnly = false;
            }
            this.GenerateDQRQ();
        }

        /// <summary>
        /// Cancels through e.Cancel whenever NullCheck finds an empty signing or start date.
        /// </summary>
        private void ZJNBDQBill_DataValidate(object sender, GridCancelEventArgs e)
        {
            if (!this.NullCheck())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Prepares the edited row, saves a one-row copy through ZJDepositSave, and on success
        /// restores the display forms that the grid shows.
        /// </summary>
        private void ZJNBDQBill_DataSave(object sender, GridSaveEventArgs e)
        {
            e.Row["ZJXYB_JZRQ"] = this.txtDQRQ.Text;
            e.Row["ZJXYB_SHR"] = "";
            e.Row["ZJXYB_SHRQ"] = "";
            // Removing the dots turns text in the form yyyy.MM.dd into yyyyMMdd before sending.
            e.Row["ZJXYB_SQRQ"] = e.Row["ZJXYB_SQRQ"].ToString().Replace(".", "");
            string ds_state = "2";
            // Copy followed by Clear keeps the schema of ds with no rows. The new row takes
            // e.Row's values by column index, so e.Row must have at least as many columns, in the
            // same order.
            DataSet oldDs = this.ds.Copy();
            oldDs.Clear();
            DataRow newRow = oldDs.Tables[0].NewRow();
            for (int i = 0; i < oldDs.Tables[0].Columns.Count; i++)
            {
                newRow[i] = e.Row[i];
            }
            oldDs.Tables[0].Rows.Add(newRow);
            // These column pairs are the reverse of the FormateJE calls in GetData, with the
            // formatted column first and the stored amount column second.
            FormateDataSource.CopyJE(oldDs, "Formated_XHJE", "ZJXYB_XHJE");
            FormateDataSource.CopyJE(oldDs, "Formated_SHJE", "ZJXYB_SHJE");
            string ret = string.Empty;
            // Passes state "2" to ZJDepositSave. An empty return means success, and any other text
            // is shown as the error.
            ret = ZJXYPubClient.GetSrv().ZJDepositSave(oldDs, ds_state);
            if (ret.Length > 0)
            {
                // On failure, the changes made above stay in e.Row: the undotted application date
                // and the cleared auditor fields.
                MessageBox.Show("失败！" + ret);
            }
            else
            {
                MessageBox.Show("成功！");
                this.ifSaveFlag = "S";
                this.cannotFocus();
                // Amounts are refilled from the boxes with two decimals. The date is rebuilt as
                // yyyy.MM.dd from txtSQRQ, which needs at least eight characters in yyyyMMdd
                // order, or Substring throws.
                e.Row["Formated_XHJE"] = ZJPubFunction.FormatNumber(this.txtXBJE.Text, "2");
                e.Row["Formated_SHJE"] = ZJPubFunction.FormatNumber(this.txtJE.Text, "2");
                e.Row["ZJXYB_SQRQ"] = this.txtSQRQ.Text.Substring(0, 4) + "." + this.txtSQRQ.Text.Substring(4, 2) + "." + this.txtSQRQ.Text.Substring(6, 2);
            }
        }

        /// <summary>
        /// With a row selected, marks the form as editing and fills whichever of the row's signing
        /// and start dates is empty with the server date. If both are empty, both boxes are set; if
        /// only one is empty, only that box is set.
        /// </summary>
        private void btnXG_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position != -1)
            {
                this.ifSaveFlag = "U";
                this.canFocus();
                string qdrq = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QDRQ"].ToString();
                string qsrq = this.ds.Tables[0].Rows[this.dataMgr.Position]["ZJXYB_QSRQ"].ToString();
                if (((qdrq.Length == 0) || (qdrq == null)) && ((qsrq.Length == 0) || (qsrq == null)))
                {
                    this.txtQDRQ.Text = this.txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();
                }
                else if ((qdrq.Length == 0) || (qdrq == null))
                {
                    this.txtQDRQ.Text = PubFunctionClient.Current.GetCurrentDate();
                }
                else if ((qsrq.Length == 0) || (qsrq == null))
                {
                    this.txtCRRQ.Text = PubFunctionClient.Current.GetCurrentDate();
                }
            }
        }

        /// <summary>
        /// Shows "&lt;tbName&gt;不能为空!", moves focus to the box and returns false. Only a
        /// zero-length Text counts as empty, so a box holding spaces passes.
        /// </summary>
        private bool IsNullMessage(TextBoxEx tb, string tbName)
        {
            if (tb.Text.Length == 0)
            {
                MessageBox.Show(tbName + "不能为空!");
                tb.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The &amp;&amp; stops at the first empty box, so only one message appears: the signing
        /// date is checked first, then the start date.
        /// </summary>
        private bool NullCheck()
        {
            if ((this.IsNullMessage(this.txtQDRQ, "签订日期") && this.IsNullMessage(this.txtCRRQ, "起始日期"))  )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing when no row is current. Otherwise LcFlag "1" locks the card and disables
        /// save and terminate, and any other value enables them.
        /// </summary>
        private void ZJNBDQBill_Load(object sender, EventArgs e)
        {
            if (this.dataMgr.Position != -1)
            {
                if (this.lcflag == "1")
                {
                    this.cannotFocus();
                    this.operateBtnState("not");
                }
                else
                {
                    this.canFocus();
                    this.operateBtnState("yes");
                }
            }
        }

        /// <summary>
        /// Runs only when a signing date exists. A negative CompareDate(start, signing) shows the
        /// message and puts focus back on the start date; otherwise GenerateDQRQ is called.
        /// </summary>
        private void txtCRRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
        {
            if (!(this.txtQDRQ.Text.Length == 0))
            {
                int cj = ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
                if (cj < 0)
                {
                    MessageBox.Show("存入日期不能小于签订日期！请检查！");
                    this.txtCRRQ.Focus();
                }
                else
                {
                    this.GenerateDQRQ();
                }
            }
        }

        /// <summary>
        /// Uses the same comparison and argument order as txtCRRQ_LostFocusBefore, but runs only
        /// when a start date exists and returns focus to the signing date.
        /// </summary>
        private void txtQDRQ_LostFocusBefore(object sender, ActionContinueEventArgs e)
        {
            if (!(this.txtCRRQ.Text.Length == 0))
            {
                int cj = ZJPubFunction_DateTime.CompareDate(this.txtCRRQ.Text, this.txtQDRQ.Text);
                if (cj < 0)
                {
                    MessageBox.Show("签订日期不能大于存入日期！请检查！");
                    this.txtQDRQ.Focus();
                }
            }
        }

        /// <summary>
        /// Terminates the selected agreement by its zjxyb_nm key through ZJXYZZ, and does nothing
        /// when no row is current. An empty return means success and LoadData refreshes the list;
        /// any other text is shown as the failure reason.
        /// </summary>
        private void btnSH_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position != -1)
            {
                string pk_xyhzb = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
                string ret = ZJXYPubClient.GetSrv().ZJXYZZ(pk_xyhzb);
                if (ret.Length > 0)
                {
                    MessageBox.Show("终止失败！" + ret);
                }
                else
                {
                    MessageBox.Show("协议终止成功！");
                    this.LoadData();
                }
            }
        }

        /// <summary>
        /// Cancels the audit of the selected row. On success it edits the local row instead of
        /// reloading: status text 待审核, state "03", auditor and audit date cleared, and both buttons
        /// enabled, as RowSelectChanged does for state "03".
        /// </summary>
        private void btnQXSH_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position != -1)
            {
                string pk_xyhzb = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
                string ret = ZJXYPubClient.GetSrv().ZJDepositCancelAuditSave(pk_xyhzb);
                if (ret.Length > 0)
                {
                    MessageBox.Show("取消审核失败！" + ret);
                }
                else
                {
                    MessageBox.Show("取消审核成功！");
                    this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_cdzt"] = "待审核";
                    this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_xyzt"] = "03";
                    this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shr"] = "";
                    this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_shrq"] = "";
                    this.operateBtnState("yes");
                    base.State = "B";
                }
            }
        }

        /// <summary>
        /// Sets the selected agreement's zjxyb_xyzt to '01' with a direct SQL update, doubling any
        /// single quotes in the key. An exception from the update is rethrown, so LoadData is then
        /// skipped.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position != -1)
            {
                string pk_xyhzb = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString();
                string sql = "update zjxyb set zjxyb_xyzt='01' where zjxyb_nm='" + pk_xyhzb.Replace("'", "''") + "'";
                try
                {
                    PubFunctionClient.Current.ExecuteUpdateSql(sql);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                this.LoadData();
            }
        }

        /// <summary>
        /// "not" disables Save and terminate, "yes" enables them, and any other argument leaves
        /// both unchanged.
        /// </summary>
        private void operateBtnState(string ifCZ)
        {
            if (ifCZ == "not")
            {
                this.btn_Save.Enabled = false;
                this.btnSH.Enabled = false;
            }
            else if (ifCZ == "yes")
            {
                this.btn_Save.Enabled = true;
                this.btnSH.Enabled = true;
            }
        }

        /// <summary>
        /// Prints the selected agreement. PrintBillEx receives a one-by-one key array holding its
        /// trimmed zjxyb_nm.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.dataMgr.Position >= 0)
            {
                string nm = "";
                BillPrintAgent billPrintAgent = new BillPrintAgent();
                string[][] PKs = new string[1][];
                PKs[0] = new string[1];
                nm = this.ds.Tables[0].Rows[this.dataMgr.Position]["zjxyb_nm"].ToString().Trim();
                PKs[0][0] = nm;
                billPrintAgent.PrintBillEx("ZJDepositBL", "", PKs, true);
            }
        }

    }
}
