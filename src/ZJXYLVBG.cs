/*
 * Lists deposit agreements from a remote query and changes the fixed interest rate of the ticked
 * ones in one call. On load, the form reads login values and goes on only when the "IfJsZx" value
 * is "1"; it then runs GetBill and BindGrid. GetBill turns the ticked filter boxes into query
 * arguments, fills pds, formats the date and amount columns and adds a Boolean "Check" column.
 * BindGrid binds that table to Grid1 and stores its binding manager in the field named type.
 * btnOK_Click joins the chosen rows' ZJXYB_NM values into a comma list, sends it with the rate and
 * a mode, then reloads through the same two steps. Most handlers return early while pds is null or
 * type.Position is -1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Zalsatix.GS.Public.Focus.GuiControl;
using System.Data.OleDb;
using Zalsatix.GS.Public.Focus.Define;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.ZJGL_ZJ.Pub.WSClient;


namespace Zalsatix.Deposit.Control
{
    public class ZJXYLVBG : BaseForm
	{
		private Zalsatix.GS.Public.Biz.Control.DataGridEx Grid1;
        protected Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnCancle;
        /// <summary>
        /// Result of the last list query, holding one table renamed "ZJXYLVBG" by GetBill; set to
        /// null when the query reports "-1", so callers test it before BindGrid.
        /// </summary>
        private DataSet pds;
        private Zalsatix.ZJGL_ZJ.Pub.WSClient.ZJBill_Client client = null;
        private DataGridExTableStyle dataGridExTableStyle1;
        private DataGridTextBoxColumnEx xybh;
        private DataGridTextBoxColumnEx bz;
        private DataGridTextBoxColumnEx je;
        private DataGridTextBoxColumnEx nlv;
        private DataGridTextBoxColumnEx qsrq;
        private DataGridTextBoxColumnEx jzrq;
        /// <summary>
        /// Binding manager of pds.Tables[0], assigned in BindGrid; its Position is the grid's
        /// current row and is read as -1 when there is no current row.
        /// </summary>
        protected BindingManagerBase type;
        private DataGridTextBoxColumnEx dw;
        private System.Windows.Forms.Label label1;
        private string psCurZJJGMC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDW;
        private System.Windows.Forms.CheckBox chkQSRQ;
        private System.Windows.Forms.CheckBox chkBZ;
        private System.Windows.Forms.CheckBox chkZZRQ;
        private Zalsatix.GS.Public.Biz.Control.TextHelp txtDW;
        private Zalsatix.GS.Public.Biz.Control.TextHelp txtBZ;
        private System.Windows.Forms.ComboBox drpFH;
        private System.Windows.Forms.ComboBox drpFH1;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtqsRq;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtjzrq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtMBZ;
        private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtBDZ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        protected Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnOK;
        /// <summary>
        /// Login value "IfJsZx"; only "1" lets the load handler build the form, any other value
        /// disposes it.
        /// </summary>
        private string ifJszx = "";
        private Zalsatix.GS.Public.Biz.Control.RadioButtonList rbXYLX;
        private System.Windows.Forms.GroupBox groupBox1;
        protected Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnFresh;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private DataGridBoolColumn Check;
        private System.Windows.Forms.CheckBox chkALL;
        /// <summary>
        /// Login value "ZjZxBH", read only when ifJszx is "1"; it is passed to the list query and
        /// limits the unit help list in txtDW_BeforeNeedHelp.
        /// </summary>
        private string psCurZJJGBH = "";
        private string psRespID = "";
        private string psDWBH = "";
        private string psDWMC = "";
        protected Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnLC;
		private System.ComponentModel.Container components = null;

        public ZJXYLVBG()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXYLVBG));
            this.Grid1 = new Zalsatix.GS.Public.Biz.Control.DataGridEx();
            this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
            this.Check = new System.Windows.Forms.DataGridBoolColumn();
            this.dw = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.bz = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.nlv = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.qsrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.jzrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
            this.btnCancle = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.btnOK = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.rbXYLX = new Zalsatix.GS.Public.Biz.Control.RadioButtonList();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDW = new System.Windows.Forms.CheckBox();
            this.chkQSRQ = new System.Windows.Forms.CheckBox();
            this.chkBZ = new System.Windows.Forms.CheckBox();
            this.chkZZRQ = new System.Windows.Forms.CheckBox();
            this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.txtBZ = new Zalsatix.GS.Public.Biz.Control.TextHelp();
            this.drpFH = new System.Windows.Forms.ComboBox();
            this.drpFH1 = new System.Windows.Forms.ComboBox();
            this.txtqsRq = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtjzrq = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMBZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.txtBDZ = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnFresh = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkALL = new System.Windows.Forms.CheckBox();
            this.btnLC = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
            this.pnlOuter.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).BeginInit();
            this.baseFSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlOuter
            // 
            this.pnlOuter.Controls.Add(this.chkALL);
            this.pnlOuter.Controls.Add(this.txtBZ);
            this.pnlOuter.Controls.Add(this.txtjzrq);
            this.pnlOuter.Controls.Add(this.txtqsRq);
            this.pnlOuter.Controls.Add(this.drpFH1);
            this.pnlOuter.Controls.Add(this.drpFH);
            this.pnlOuter.Controls.Add(this.txtDW);
            this.pnlOuter.Controls.Add(this.chkZZRQ);
            this.pnlOuter.Controls.Add(this.chkBZ);
            this.pnlOuter.Controls.Add(this.chkQSRQ);
            this.pnlOuter.Controls.Add(this.chkDW);
            this.pnlOuter.Controls.Add(this.label3);
            this.pnlOuter.Controls.Add(this.label1);
            this.pnlOuter.Controls.Add(this.rbXYLX);
            this.pnlOuter.Controls.Add(this.label7);
            this.pnlOuter.Controls.Add(this.label6);
            this.pnlOuter.Controls.Add(this.txtBDZ);
            this.pnlOuter.Controls.Add(this.label5);
            this.pnlOuter.Controls.Add(this.txtMBZ);
            this.pnlOuter.Controls.Add(this.label13);
            this.pnlOuter.Controls.Add(this.rb2);
            this.pnlOuter.Controls.Add(this.rb1);
            this.pnlOuter.Controls.Add(this.label4);
            this.pnlOuter.Controls.Add(this.label2);
            this.pnlOuter.Controls.Add(this.Grid1);
            this.pnlOuter.Controls.Add(this.groupBox1);
            this.pnlOuter.Size = new System.Drawing.Size(794, 416);
            this.pnlOuter.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlOuter.Controls.SetChildIndex(this.Grid1, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label2, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label4, 0);
            this.pnlOuter.Controls.SetChildIndex(this.rb1, 0);
            this.pnlOuter.Controls.SetChildIndex(this.rb2, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label13, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtMBZ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label5, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtBDZ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label6, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label7, 0);
            this.pnlOuter.Controls.SetChildIndex(this.rbXYLX, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label1, 0);
            this.pnlOuter.Controls.SetChildIndex(this.label3, 0);
            this.pnlOuter.Controls.SetChildIndex(this.chkDW, 0);
            this.pnlOuter.Controls.SetChildIndex(this.chkQSRQ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.chkBZ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.chkZZRQ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtDW, 0);
            this.pnlOuter.Controls.SetChildIndex(this.drpFH, 0);
            this.pnlOuter.Controls.SetChildIndex(this.drpFH1, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtqsRq, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtjzrq, 0);
            this.pnlOuter.Controls.SetChildIndex(this.txtBZ, 0);
            this.pnlOuter.Controls.SetChildIndex(this.chkALL, 0);
            this.pnlOuter.Controls.SetChildIndex(this.pnlButton, 0);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnLC);
            this.pnlButton.Controls.Add(this.btnFresh);
            this.pnlButton.Controls.Add(this.btnCancle);
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Location = new System.Drawing.Point(0, 371);
            this.pnlButton.Size = new System.Drawing.Size(794, 45);
            // 
            // sttsBar
            // 
            this.sttsBar.Location = new System.Drawing.Point(0, 439);
            this.sttsBar.Size = new System.Drawing.Size(818, 24);
            // 
            // barPnlTxt
            // 
            this.barPnlTxt.Width = 818;
            // 
            // baseFSet
            // 
            this.baseFSet.Size = new System.Drawing.Size(820, 440);
            // 
            // Grid1
            // 
            this.Grid1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.Grid1.AutoShowNewRow = false;
            this.Grid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.Grid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.Grid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid1.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.Grid1.CaptionFont = new System.Drawing.Font("宋体", 9F);
            this.Grid1.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Grid1.CaptionVisible = false;
            this.Grid1.DataMember = "";
            this.Grid1.EnterKeySupport = true;
            this.Grid1.FlatMode = true;
            this.Grid1.Font = new System.Drawing.Font("宋体", 9F);
            this.Grid1.FullRowSelect = false;
            this.Grid1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(141)))), ((int)(((byte)(145)))));
            this.Grid1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.Grid1.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.Grid1.HeaderForeColor = System.Drawing.Color.White;
            this.Grid1.HoverRow = false;
            this.Grid1.LinkColor = System.Drawing.Color.White;
            this.Grid1.Location = new System.Drawing.Point(8, 176);
            this.Grid1.Name = "Grid1";
            this.Grid1.NeedBorder = true;
            this.Grid1.NeedOrder = false;
            this.Grid1.NeedSort = false;
            this.Grid1.ParentRowsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(140)))), ((int)(((byte)(151)))));
            this.Grid1.PreferredRowHeight = 20;
            this.Grid1.ReadOnly = true;
            this.Grid1.RowHeaderWidth = 30;
            this.Grid1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(212)))), ((int)(((byte)(224)))));
            this.Grid1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.Grid1.ShowContextMenu = false;
            this.Grid1.ShowRowSequenceNumber = true;
            this.Grid1.ShowSelectAllMenu = false;
            this.Grid1.ShowSelectCancelMenu = false;
            this.Grid1.Size = new System.Drawing.Size(779, 192);
            this.Grid1.StandardParameter = "";
            this.Grid1.TabIndex = 208;
            this.Grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridExTableStyle1});
            this.Grid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid1_MouseUp);
            // 
            // dataGridExTableStyle1
            // 
            this.dataGridExTableStyle1.AllowSorting = false;
            this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.dataGridExTableStyle1.DataGrid = this.Grid1;
            this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.Check,
            this.dw,
            this.xybh,
            this.bz,
            this.je,
            this.nlv,
            this.qsrq,
            this.jzrq});
            this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(103)))), ((int)(((byte)(177)))));
            this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("宋体", 9F);
            this.dataGridExTableStyle1.HeaderForeColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.LinkColor = System.Drawing.Color.White;
            this.dataGridExTableStyle1.PreferredRowHeight = 20;
            this.dataGridExTableStyle1.RowHeaderWidth = 30;
            this.dataGridExTableStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(208)))), ((int)(((byte)(228)))));
            this.dataGridExTableStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // Check
            // 
            this.Check.HeaderText = "选择";
            this.Check.MappingName = "Check";
            this.Check.NullText = "";
            this.Check.Width = 45;
            // 
            // dw
            // 
            this.dw.CodeField = null;
            this.dw.ContextMenuEnabled = false;
            this.dw.CustomFormat = "yyyy.MM.dd";
            this.dw.EditText = "";
            this.dw.FilterField = true;
            this.dw.Format = "";
            this.dw.FormatInfo = null;
            this.dw.HeaderText = "单位";
            this.dw.HelpCode = "";
            this.dw.HelpFiscalYear = "";
            this.dw.HelpName = "";
            this.dw.HelpQueryWhere = "";
            this.dw.HelpWhere = "";
            this.dw.IsNum = false;
            this.dw.MappingName = "LSBZDW_DWMC";
            this.dw.MaxLength = 128;
            this.dw.NeedHelp = false;
            this.dw.NullText = "";
            this.dw.ReadOnly = true;
            this.dw.StandardParameter = "";
            this.dw.Text = "单位";
            this.dw.Visible = true;
            this.dw.Width = 82;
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
            this.xybh.Width = 130;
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
            this.bz.Width = 75;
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
            this.je.HeaderText = "金额";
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
            this.je.Text = "金额";
            this.je.Visible = true;
            this.je.Width = 70;
            // 
            // nlv
            // 
            this.nlv.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nlv.CodeField = null;
            this.nlv.ContextMenuEnabled = false;
            this.nlv.CustomFormat = "yyyy.MM.dd";
            this.nlv.EditText = "";
            this.nlv.FilterField = true;
            this.nlv.Format = "";
            this.nlv.FormatInfo = null;
            this.nlv.HeaderText = "年利率%";
            this.nlv.HelpCode = "";
            this.nlv.HelpFiscalYear = "";
            this.nlv.HelpName = "";
            this.nlv.HelpQueryWhere = "";
            this.nlv.HelpWhere = "";
            this.nlv.IsNum = false;
            this.nlv.MappingName = "zjxybNLV";
            this.nlv.MaxLength = 128;
            this.nlv.NeedHelp = false;
            this.nlv.NullText = "";
            this.nlv.ReadOnly = true;
            this.nlv.StandardParameter = "";
            this.nlv.Text = "年利率%";
            this.nlv.Visible = true;
            this.nlv.Width = 70;
            // 
            // qsrq
            // 
            this.qsrq.CodeField = null;
            this.qsrq.ContextMenuEnabled = false;
            this.qsrq.CustomFormat = "yyyy.MM.dd";
            this.qsrq.EditText = "";
            this.qsrq.FilterField = true;
            this.qsrq.Format = "";
            this.qsrq.FormatInfo = null;
            this.qsrq.HeaderText = "起始日期";
            this.qsrq.HelpCode = "";
            this.qsrq.HelpFiscalYear = "";
            this.qsrq.HelpName = "";
            this.qsrq.HelpQueryWhere = "";
            this.qsrq.HelpWhere = "";
            this.qsrq.IsNum = false;
            this.qsrq.MappingName = "zjxyb_qsrq";
            this.qsrq.MaxLength = 128;
            this.qsrq.NeedHelp = false;
            this.qsrq.NullText = "";
            this.qsrq.ReadOnly = true;
            this.qsrq.StandardParameter = "";
            this.qsrq.Text = "起始日期";
            this.qsrq.Visible = true;
            this.qsrq.Width = 70;
            // 
            // jzrq
            // 
            this.jzrq.CodeField = null;
            this.jzrq.ContextMenuEnabled = false;
            this.jzrq.CustomFormat = "yyyy.MM.dd";
            this.jzrq.EditText = "";
            this.jzrq.FilterField = true;
            this.jzrq.Format = "";
            this.jzrq.FormatInfo = null;
            this.jzrq.HeaderText = "截至日期";
            this.jzrq.HelpCode = "";
            this.jzrq.HelpFiscalYear = "";
            this.jzrq.HelpName = "";
            this.jzrq.HelpQueryWhere = "";
            this.jzrq.HelpWhere = "";
            this.jzrq.IsNum = false;
            this.jzrq.MappingName = "zjxyb_jzrq";
            this.jzrq.MaxLength = 128;
            this.jzrq.NeedHelp = false;
            this.jzrq.NullText = "";
            this.jzrq.ReadOnly = true;
            this.jzrq.StandardParameter = "";
            this.jzrq.Text = "截至日期";
            this.jzrq.Visible = true;
            this.jzrq.Width = 70;
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancle.BackgroundImage")));
            this.btnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancle.DisplayBox = true;
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.ImageDisabled = null;
            this.btnCancle.Location = new System.Drawing.Point(560, 16);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(58, 20);
            this.btnCancle.SizeToLabel = true;
            this.btnCancle.TabIndex = 35;
            this.btnCancle.TabStop = false;
            this.btnCancle.Tag = "addrow";
            this.btnCancle.Text = "退出";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(194)))), ((int)(((byte)(238)))));
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DisplayBox = true;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(336, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 20);
            this.btnOK.SizeToLabel = true;
            this.btnOK.TabIndex = 34;
            this.btnOK.TabStop = false;
            this.btnOK.Tag = "addrow";
            this.btnOK.Text = "确定变更";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbXYLX
            // 
            this.rbXYLX.Location = new System.Drawing.Point(88, 17);
            this.rbXYLX.Name = "rbXYLX";
            this.rbXYLX.RadioValue = "1";
            this.rbXYLX.Size = new System.Drawing.Size(224, 24);
            this.rbXYLX.TabIndex = 213;
            this.rbXYLX.Text1 = "内部协定协议";
            this.rbXYLX.Text2 = "银行协定协议";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 214;
            this.label1.Text = "协议类型：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 16);
            this.label2.TabIndex = 215;
            this.label2.Text = "注：只能变更还未终止的并且计息方式为固定利率的协议";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 216;
            this.label3.Text = "变更范围：";
            // 
            // chkDW
            // 
            this.chkDW.Location = new System.Drawing.Point(88, 41);
            this.chkDW.Name = "chkDW";
            this.chkDW.Size = new System.Drawing.Size(64, 24);
            this.chkDW.TabIndex = 217;
            this.chkDW.Text = "单位：";
            this.chkDW.CheckedChanged += new System.EventHandler(this.chkDW_CheckedChanged);
            // 
            // chkQSRQ
            // 
            this.chkQSRQ.Location = new System.Drawing.Point(88, 65);
            this.chkQSRQ.Name = "chkQSRQ";
            this.chkQSRQ.Size = new System.Drawing.Size(112, 24);
            this.chkQSRQ.TabIndex = 218;
            this.chkQSRQ.Text = "协议起始日期：";
            this.chkQSRQ.CheckedChanged += new System.EventHandler(this.chkQSRQ_CheckedChanged);
            // 
            // chkBZ
            // 
            this.chkBZ.Location = new System.Drawing.Point(392, 41);
            this.chkBZ.Name = "chkBZ";
            this.chkBZ.Size = new System.Drawing.Size(64, 24);
            this.chkBZ.TabIndex = 219;
            this.chkBZ.Text = "币种：";
            this.chkBZ.CheckedChanged += new System.EventHandler(this.chkBZ_CheckedChanged);
            // 
            // chkZZRQ
            // 
            this.chkZZRQ.Location = new System.Drawing.Point(392, 65);
            this.chkZZRQ.Name = "chkZZRQ";
            this.chkZZRQ.Size = new System.Drawing.Size(112, 24);
            this.chkZZRQ.TabIndex = 220;
            this.chkZZRQ.Text = "协议终止日期：";
            this.chkZZRQ.CheckedChanged += new System.EventHandler(this.chkZZRQ_CheckedChanged);
            // 
            // txtDW
            // 
            this.txtDW.AccConditionControls = null;
            this.txtDW.AccConditionControlsTxt = "";
            this.txtDW.AcceptReturn = false;
            this.txtDW.AcceptTab = false;
            this.txtDW.AccWhereInfo = "";
            this.txtDW.BackColor = System.Drawing.Color.White;
            this.txtDW.CodeField = "LSBZDW_DWBH";
            this.txtDW.CodeValue = "";
            this.txtDW.ControlName = "txtDW";
            this.txtDW.ConvertNeed = true;
            this.txtDW.EnterKeySupport = true;
            this.txtDW.FiscalYear = "";
            this.txtDW.HelpDescription = "";
            this.txtDW.HelpImage = null;
            this.txtDW.HelpInfo = "LSBZDW;ZJ1";
            this.txtDW.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.BasicInfo;
            this.txtDW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDW.Location = new System.Drawing.Point(160, 41);
            this.txtDW.MaskFormat = "";
            this.txtDW.MaxLength = 1024;
            this.txtDW.Multiline = false;
            this.txtDW.Name = "txtDW";
            this.txtDW.NameField = "LSBZDW_DWMC";
            this.txtDW.NameValue = "";
            this.txtDW.NeedValid = true;
            this.txtDW.OidField = "LSBZDW_DWBH";
            this.txtDW.OidValue = "";
            this.txtDW.PasswordChar = '\0';
            this.txtDW.PostConditionControls = null;
            this.txtDW.PostConditionControlsTxt = "";
            this.txtDW.PreConditionControls = null;
            this.txtDW.PreConditionControlsTxt = "";
            this.txtDW.PromptChar = "";
            this.txtDW.ReadOnly = false;
            this.txtDW.SelectInfo = "SELECT LSBZDW_DWBH,LSBZDW_DWBH,LSBZDW_DWMC FROM LSBZDW WHERE LSBZDW_DWBH=\'@@\'";
            this.txtDW.Size = new System.Drawing.Size(184, 21);
            this.txtDW.StandardParameterCodeValue = "";
            this.txtDW.StandardParameterNameValue = "";
            this.txtDW.StandardParameterOidValue = "";
            this.txtDW.StandardParameterTextValue = "";
            this.txtDW.TabIndex = 221;
            this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDW.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtDW.UseValue = true;
            this.txtDW.ValidString = "[\'=<>%*\"]|[-]{2}";
            this.txtDW.WhereInfo = "";
            this.txtDW.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtDW_BeforeNeedHelp);
            // 
            // txtBZ
            // 
            this.txtBZ.AccConditionControls = null;
            this.txtBZ.AccConditionControlsTxt = "";
            this.txtBZ.AcceptReturn = false;
            this.txtBZ.AcceptTab = false;
            this.txtBZ.AccWhereInfo = "";
            this.txtBZ.BackColor = System.Drawing.Color.White;
            this.txtBZ.CodeField = "LSWBZD_bzbh";
            this.txtBZ.CodeValue = "";
            this.txtBZ.ControlName = "";
            this.txtBZ.ConvertNeed = true;
            this.txtBZ.EnterKeySupport = true;
            this.txtBZ.FiscalYear = "";
            this.txtBZ.HelpDescription = "";
            this.txtBZ.HelpImage = null;
            this.txtBZ.HelpInfo = "LSWBZD;ZJ1";
            this.txtBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.BasicInfo;
            this.txtBZ.Location = new System.Drawing.Point(472, 41);
            this.txtBZ.MaskFormat = "";
            this.txtBZ.MaxLength = 1024;
            this.txtBZ.Multiline = false;
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.NameField = "lswbzd_bzmc";
            this.txtBZ.NameValue = "";
            this.txtBZ.NeedValid = true;
            this.txtBZ.OidField = "";
            this.txtBZ.OidValue = "";
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.PostConditionControls = null;
            this.txtBZ.PostConditionControlsTxt = "";
            this.txtBZ.PreConditionControls = null;
            this.txtBZ.PreConditionControlsTxt = "";
            this.txtBZ.PromptChar = "";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.SelectInfo = "select LSWBZD_bzbh, LSWBZD_bzbh, lswbzd_bzmc from LSWBZD where LSWBZD_bzbh =\'@@\'";
            this.txtBZ.Size = new System.Drawing.Size(176, 21);
            this.txtBZ.StandardParameterCodeValue = "";
            this.txtBZ.StandardParameterNameValue = "";
            this.txtBZ.StandardParameterOidValue = "";
            this.txtBZ.StandardParameterTextValue = "";
            this.txtBZ.TabIndex = 226;
            this.txtBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtBZ.UseValue = true;
            this.txtBZ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtBZ.WhereInfo = "";
            // 
            // drpFH
            // 
            this.drpFH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpFH.Location = new System.Drawing.Point(192, 65);
            this.drpFH.Name = "drpFH";
            this.drpFH.Size = new System.Drawing.Size(47, 20);
            this.drpFH.TabIndex = 247;
            // 
            // drpFH1
            // 
            this.drpFH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpFH1.Location = new System.Drawing.Point(496, 65);
            this.drpFH1.Name = "drpFH1";
            this.drpFH1.Size = new System.Drawing.Size(47, 20);
            this.drpFH1.TabIndex = 248;
            // 
            // txtqsRq
            // 
            this.txtqsRq.AcceptReturn = false;
            this.txtqsRq.AcceptTab = false;
            this.txtqsRq.BackColor = System.Drawing.Color.White;
            this.txtqsRq.CodeField = "";
            this.txtqsRq.CodeValue = "";
            this.txtqsRq.ConvertNeed = false;
            this.txtqsRq.EnterKeySupport = true;
            this.txtqsRq.HelpImage = null;
            this.txtqsRq.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
            this.txtqsRq.Location = new System.Drawing.Point(256, 65);
            this.txtqsRq.MaskFormat = "2006.06.12";
            this.txtqsRq.MaxLength = 1024;
            this.txtqsRq.Multiline = false;
            this.txtqsRq.Name = "txtqsRq";
            this.txtqsRq.NameField = "";
            this.txtqsRq.NameValue = "";
            this.txtqsRq.NeedValid = true;
            this.txtqsRq.OidField = "";
            this.txtqsRq.OidValue = "";
            this.txtqsRq.PasswordChar = '\0';
            this.txtqsRq.PromptChar = "";
            this.txtqsRq.ReadOnly = false;
            this.txtqsRq.Size = new System.Drawing.Size(88, 21);
            this.txtqsRq.StandardParameterCodeValue = "";
            this.txtqsRq.StandardParameterNameValue = "";
            this.txtqsRq.StandardParameterOidValue = "";
            this.txtqsRq.StandardParameterTextValue = "";
            this.txtqsRq.TabIndex = 249;
            this.txtqsRq.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtqsRq.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtqsRq.UseValue = false;
            this.txtqsRq.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // txtjzrq
            // 
            this.txtjzrq.AcceptReturn = false;
            this.txtjzrq.AcceptTab = false;
            this.txtjzrq.BackColor = System.Drawing.Color.White;
            this.txtjzrq.CodeField = "";
            this.txtjzrq.CodeValue = "";
            this.txtjzrq.ConvertNeed = false;
            this.txtjzrq.EnterKeySupport = true;
            this.txtjzrq.HelpImage = null;
            this.txtjzrq.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.None;
            this.txtjzrq.Location = new System.Drawing.Point(560, 65);
            this.txtjzrq.MaskFormat = "2006.06.12";
            this.txtjzrq.MaxLength = 1024;
            this.txtjzrq.Multiline = false;
            this.txtjzrq.Name = "txtjzrq";
            this.txtjzrq.NameField = "";
            this.txtjzrq.NameValue = "";
            this.txtjzrq.NeedValid = true;
            this.txtjzrq.OidField = "";
            this.txtjzrq.OidValue = "";
            this.txtjzrq.PasswordChar = '\0';
            this.txtjzrq.PromptChar = "";
            this.txtjzrq.ReadOnly = false;
            this.txtjzrq.Size = new System.Drawing.Size(88, 21);
            this.txtjzrq.StandardParameterCodeValue = "";
            this.txtjzrq.StandardParameterNameValue = "";
            this.txtjzrq.StandardParameterOidValue = "";
            this.txtjzrq.StandardParameterTextValue = "";
            this.txtjzrq.TabIndex = 250;
            this.txtjzrq.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtjzrq.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtjzrq.UseValue = false;
            this.txtjzrq.ValidString = "[\'=<>%*()\"]|[-]{2}";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 251;
            this.label4.Text = "利率变更：";
            // 
            // rb1
            // 
            this.rb1.Location = new System.Drawing.Point(88, 104);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(80, 24);
            this.rb1.TabIndex = 252;
            this.rb1.Text = "目标值：";
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.Location = new System.Drawing.Point(88, 128);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(80, 24);
            this.rb2.TabIndex = 253;
            this.rb2.Text = "变动值：";
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(352, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 16);
            this.label13.TabIndex = 255;
            this.label13.Text = "%";
            // 
            // txtMBZ
            // 
            this.txtMBZ.AcceptReturn = false;
            this.txtMBZ.AcceptTab = false;
            this.txtMBZ.BackColor = System.Drawing.Color.White;
            this.txtMBZ.CodeField = "";
            this.txtMBZ.CodeValue = "";
            this.txtMBZ.ConvertNeed = false;
            this.txtMBZ.EnterKeySupport = true;
            this.txtMBZ.HelpImage = null;
            this.txtMBZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Computer;
            this.txtMBZ.Location = new System.Drawing.Point(160, 104);
            this.txtMBZ.MaskFormat = "";
            this.txtMBZ.MaxLength = 1024;
            this.txtMBZ.Multiline = false;
            this.txtMBZ.Name = "txtMBZ";
            this.txtMBZ.NameField = "";
            this.txtMBZ.NameValue = "";
            this.txtMBZ.NeedValid = true;
            this.txtMBZ.OidField = "";
            this.txtMBZ.OidValue = "";
            this.txtMBZ.PasswordChar = '\0';
            this.txtMBZ.PromptChar = "";
            this.txtMBZ.ReadOnly = false;
            this.txtMBZ.Size = new System.Drawing.Size(184, 21);
            this.txtMBZ.StandardParameterCodeValue = "";
            this.txtMBZ.StandardParameterNameValue = "";
            this.txtMBZ.StandardParameterOidValue = "";
            this.txtMBZ.StandardParameterTextValue = "";
            this.txtMBZ.TabIndex = 254;
            this.txtMBZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMBZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtMBZ.UseValue = false;
            this.txtMBZ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtMBZ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtMBZ_LostFocusBefore);
            // 
            // txtBDZ
            // 
            this.txtBDZ.AcceptReturn = false;
            this.txtBDZ.AcceptTab = false;
            this.txtBDZ.BackColor = System.Drawing.Color.White;
            this.txtBDZ.CodeField = "";
            this.txtBDZ.CodeValue = "";
            this.txtBDZ.ConvertNeed = false;
            this.txtBDZ.EnterKeySupport = true;
            this.txtBDZ.HelpImage = null;
            this.txtBDZ.HelpType = Zalsatix.GS.Public.Biz.Control.EnumHelpType.Computer;
            this.txtBDZ.Location = new System.Drawing.Point(160, 128);
            this.txtBDZ.MaskFormat = "";
            this.txtBDZ.MaxLength = 1024;
            this.txtBDZ.Multiline = false;
            this.txtBDZ.Name = "txtBDZ";
            this.txtBDZ.NameField = "";
            this.txtBDZ.NameValue = "";
            this.txtBDZ.NeedValid = true;
            this.txtBDZ.OidField = "";
            this.txtBDZ.OidValue = "";
            this.txtBDZ.PasswordChar = '\0';
            this.txtBDZ.PromptChar = "";
            this.txtBDZ.ReadOnly = true;
            this.txtBDZ.Size = new System.Drawing.Size(184, 21);
            this.txtBDZ.StandardParameterCodeValue = "";
            this.txtBDZ.StandardParameterNameValue = "";
            this.txtBDZ.StandardParameterOidValue = "";
            this.txtBDZ.StandardParameterTextValue = "";
            this.txtBDZ.TabIndex = 256;
            this.txtBDZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBDZ.Type = Zalsatix.GS.Public.Focus.GuiControl.TextboxType.遮罩型;
            this.txtBDZ.UseValue = false;
            this.txtBDZ.ValidString = "[\'=<>%*()\"]|[-]{2}";
            this.txtBDZ.LostFocusBefore += new Zalsatix.GS.Public.Biz.Control.ActionContinueEventHandler(this.txtBDZ_LostFocusBefore);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(352, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 16);
            this.label5.TabIndex = 257;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(392, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 16);
            this.label6.TabIndex = 258;
            this.label6.Text = "新利率=输入值";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(392, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 16);
            this.label7.TabIndex = 259;
            this.label7.Text = "新利率=原利率+输入值";
            // 
            // btnFresh
            // 
            this.btnFresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(194)))), ((int)(((byte)(238)))));
            this.btnFresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFresh.BackgroundImage")));
            this.btnFresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFresh.DisplayBox = true;
            this.btnFresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFresh.Location = new System.Drawing.Point(224, 16);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.Size = new System.Drawing.Size(80, 20);
            this.btnFresh.SizeToLabel = true;
            this.btnFresh.TabIndex = 36;
            this.btnFresh.TabStop = false;
            this.btnFresh.Tag = "addrow";
            this.btnFresh.Text = "刷新列表";
            this.btnFresh.UseVisualStyleBackColor = false;
            this.btnFresh.Click += new System.EventHandler(this.btnFresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 88);
            this.groupBox1.TabIndex = 260;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "刷新列表条件";
            // 
            // chkALL
            // 
            this.chkALL.Location = new System.Drawing.Point(65, 177);
            this.chkALL.Name = "chkALL";
            this.chkALL.Size = new System.Drawing.Size(16, 16);
            this.chkALL.TabIndex = 261;
            this.chkALL.Text = "checkBox1";
            this.chkALL.Click += new System.EventHandler(this.chkALL_Click);
            // 
            // btnLC
            // 
            this.btnLC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(194)))), ((int)(((byte)(238)))));
            this.btnLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLC.BackgroundImage")));
            this.btnLC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLC.DisplayBox = true;
            this.btnLC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLC.Location = new System.Drawing.Point(440, 16);
            this.btnLC.Name = "btnLC";
            this.btnLC.Size = new System.Drawing.Size(80, 20);
            this.btnLC.SizeToLabel = true;
            this.btnLC.TabIndex = 37;
            this.btnLC.TabStop = false;
            this.btnLC.Tag = "addrow";
            this.btnLC.Text = "联查协议";
            this.btnLC.UseVisualStyleBackColor = false;
            this.btnLC.Click += new System.EventHandler(this.btnLC_Click);
            // 
            // ZJXYLVBG
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(818, 463);
            this.Name = "ZJXYLVBG";
            this.Text = "协议利率变更";
            this.Load += new System.EventHandler(this.ZJDQDQBL_Load);
            this.pnlOuter.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).EndInit();
            this.baseFSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Both rate-mode radios share rbClick, so either change leaves the two inputs in a
        /// consistent state.
        /// </summary>
        private void rb1_CheckedChanged(object sender, System.EventArgs e)
        {
            rbClick();
        }
        private void rb2_CheckedChanged(object sender, System.EventArgs e)
        {
            rbClick();
        }
        private void rb3_CheckedChanged(object sender, System.EventArgs e)
        {
            rbClick();
        }
        /// <summary>
        /// Keeps only one rate input editable and empties the other; btnOK_Click then reads just
        /// the box that matches the checked radio.
        /// </summary>
        private void rbClick()
        {
            if (this.rb1.Checked == true)
            {
                this.rb2.Checked = false;
                this.txtMBZ.ReadOnly = false;

                this.txtBDZ.ReadOnly = true;
                this.txtBDZ.Text = string.Empty;
            }
            if (this.rb2.Checked == true)
            {
                this.rb1.Checked = false;
                this.txtMBZ.ReadOnly = true;

                this.txtBDZ.ReadOnly = false;
                this.txtMBZ.Text = string.Empty;
            }
        }
        /// <summary>
        /// Builds the form state for users whose "IfJsZx" login value is "1". A failure creating
        /// the bill client is shown, but loading still continues.
        /// </summary>
        private void ZJDQDQBL_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.client = new ZJBill_Client(this.ProcessID);
            }
            catch (Exception e1)
            {
                Zalsatix.ZJGL_ZJ.Pub.Control.ExceptionWnd.ShowException(e1);
            }
           
             //是否结算中心
             ifJszx = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "IfJsZx");
             psRespID = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "Respid");
             psDWBH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "CompanyID");
             psDWMC = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "CompanyName");
             if (ifJszx == "1")
             {
                 psCurZJJGBH = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "ZjZxBH");
                 psCurZJJGMC = Zalsatix.GS.Public.Biz.Client.PubFunctionClient.Current.GetLoginValue("", "ZJZXMC");

                 // Both operator lists get the ">=" and "<=" rows, whose Key becomes the
                 // comparison prefix in GetBill's date conditions.
                 this.comboBoxFH_DataBind(this.drpFH);
                 this.comboBoxFH_DataBind(this.drpFH1);

                 // Filter inputs start read-only; the chk*_CheckedChanged handlers unlock each one
                 // only while its box is ticked.
                 this.txtDW.ReadOnly = true;
                 this.txtBZ.ReadOnly = true;
                 this.txtqsRq.ReadOnly = true;
                 this.txtjzrq.ReadOnly = true;

                 // Checking rb1 raises rb1_CheckedChanged and so rbClick, which opens txtMBZ and
                 // locks and clears txtBDZ.
                 this.rb1.Checked = true;

                 this.GetBill();

                 // pds is null here when the list query in GetBill failed.
                 if (pds == null) return;

                 this.BindGrid();
            }
            else
            {
                MessageBox.Show("非资金中心人员不能操作该功能!");
                // Non-center users get a message and the form is disposed right inside its own
                // Load event.
                this.Dispose();
            }
        }
        
       
        /// <summary>
        /// Builds the query arguments and reloads pds. Each filter is sent only when its box is
        /// ticked and its text is non-empty; otherwise the argument stays an empty string.
        /// </summary>
        private void GetBill()
        {
            string err = "";
            string res = "";
            pds = new DataSet();
            string dwbh = string.Empty;
            string bzbh = string.Empty;
            string qsrqCond = string.Empty;
            string jzrqCond = string.Empty;
            // Agreement type code: "03" unless rbXYLX.RadioValue is "0", which gives "04"; rbXYLX
            // starts at "1", so the first load asks for "03".
            string type = "03";
            if (this.rbXYLX.RadioValue == "0")
            {
                type = "04";
            }
            if (this.chkDW.Checked == true && this.txtDW.Text.Length>0)
            {

                // The test is on the visible text, but the value sent is the help control's
                // CodeValue, the LSBZDW_DWBH code.
                dwbh = txtDW.CodeValue.ToString();
            }
            if (this.chkBZ.Checked == true && this.txtBZ.Text.Length > 0)
            {

                bzbh = txtBZ.CodeValue.ToString();
            }

           
            if (this.chkQSRQ.Checked == true && this.txtqsRq.Text.Length>0)
            {

                // Builds operator plus quoted text: with ">=" chosen and text T the condition is
                // ">='T'"; quotes inside the text are doubled.
                qsrqCond = this.drpFH.SelectedValue.ToString() + "'" + this.txtqsRq.Text.Replace("'", "''") + "'";
            }
            if (this.chkZZRQ.Checked == true && this.txtjzrq.Text.Length > 0)
            {

                jzrqCond = this.drpFH1.SelectedValue.ToString() + "'" + this.txtjzrq.Text.Replace("'", "''") + "'";
            }

            // A result of "1" means success and "-1" means failure with the message in err. Any
            // other result skips both branches and still goes through the formatting steps below.
            res = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXYLVBGQuery(type, psCurZJJGBH, dwbh, bzbh, qsrqCond, jzrqCond, ref pds, ref err);
            if (res == "1")
            {
                pds.Tables[0].TableName = "ZJDQDQBL";
            }
            else if (res == "-1")
            {
                MessageBox.Show("获取存款协议列表出错！" + err);
                pds = null;

                return;
            }
            // The amount helper writes a "FormatedJE" column, which the je grid column maps to
            // instead of ZJXYB_JE.
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds, "ZJXYB_QSRQ");
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateDate(ref pds, "ZJXYB_JZRQ");
            Zalsatix.ZJGL_ZJ.Pub.Control.FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "FormatedJE");

            // The final name must be "ZJXYLVBG", because BindGrid looks up that table and gives
            // the table style the same mapping name.
            this.pds.Tables[0].TableName = "ZJXYLVBG";
            // Every row starts unticked; the grid's Check column, chkALL_Click, Grid1_MouseUp and
            // btnOK_Click all read or write this column.
            this.pds.Tables[0].Columns.Add("Check", typeof(System.Boolean));
            foreach (DataRow dr in this.pds.Tables[0].Rows)
            {
                dr["Check"] = false;
            }
        }
        private void BindGrid()
        {
            // A DataGrid table style applies only when its MappingName equals the bound table's
            // name, so this must match the name set in GetBill.
            this.dataGridExTableStyle1.MappingName = "ZJXYLVBG";
            this.Grid1.DataSource = this.pds.Tables["ZJXYLVBG"];
            if (this.pds != null)
            {
                // The binding manager is taken again after each bind, so type.Position always
                // follows the table currently shown.
                type = this.BindingContext[pds.Tables[0]];
            }
        }
        /// <summary>
        /// Fills a combo with two rows, "&gt;=" and "&lt;=", using the same string as key and
        /// display; GetBill reads the key through SelectedValue.
        /// </summary>
        public void comboBoxFH_DataBind(ComboBox vColObj)
        {
            DataTable datatableTemp;
            datatableTemp = new DataTable();
            datatableTemp.Columns.Add("Key", System.Type.GetType("System.String"));
            datatableTemp.Columns.Add("Value", System.Type.GetType("System.String"));

            System.Data.DataRow rownew = datatableTemp.NewRow();
            rownew["Key"] = ">=";
            rownew["Value"] = ">=";
            datatableTemp.Rows.Add(rownew);

            rownew = datatableTemp.NewRow();
            rownew["Key"] = "<=";
            rownew["Value"] = "<=";
            datatableTemp.Rows.Add(rownew);

            vColObj.DataSource = datatableTemp;
            vColObj.ValueMember = "Key";
            vColObj.DisplayMember = "Value";
        }

        private void btnCancle_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Sends the rate change for the chosen agreements. The entered rate is a percent and is
        /// divided by 100, so 3.5 becomes 0.035. Mode "1" goes with txtMBZ and mode "2" with
        /// txtBDZ.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (pds == null || this.type.Position == -1) return;
            double bl_db=0;
            string mode = "1";
            if (rb1.Checked == true)
            {
                // An empty or zero target is rejected; a leading minus is stopped earlier by
                // txtMBZ_LostFocusBefore.
                if (this.txtMBZ.Text.Length == 0 || Convert.ToDouble(this.txtMBZ.Text) == 0)
                {
                    MessageBox.Show("请输入大于零目标值!");
                    this.txtMBZ.Focus();
                    return;
                }
            }
            if (rb2.Checked == true)
            {
                // The change value may be negative but not zero, since zero would leave the rate
                // unchanged.
                if (this.txtBDZ.Text.Length == 0 || Convert.ToDouble(this.txtBDZ.Text) == 0)
                {
                    MessageBox.Show("请输入不等于零变动值!");
                    this.txtBDZ.Focus();
                    return;
                }
            }
            if (rb1.Checked == true)
            {
                mode = "1";
                bl_db = Convert.ToDouble(this.txtMBZ.Text) / 100;
            }
            if (rb2.Checked == true)
            {
                mode = "2";
                bl_db = Convert.ToDouble(this.txtBDZ.Text) / 100;
            }
            string xyms = string.Empty;
            // With chkALL ticked, every loaded row is sent whatever its own Check value is.
            if (this.chkALL.Checked == true)
            {
                foreach (DataRow dr in pds.Tables[0].Rows)
                {
                    xyms += dr["ZJXYB_NM"].ToString() + ",";
                }
            }
            else
            {
                foreach (DataRow dr in pds.Tables[0].Rows)
                {
                    if (Convert.ToBoolean(dr["Check"]))
                    {
                        xyms += dr["ZJXYB_NM"].ToString() + ",";
                    }
                }
            }
            if (xyms != "")
            {
                // Removes the trailing comma, so ids A and B give "A,B," and then "A,B".
                xyms = xyms.Substring(0, xyms.Length - 1).ToString();
            }
            if (xyms.Length == 0 || pds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("请选择要变更固定利率的协议!");
                return;
            }

            // An empty reply means success; any other text is treated as the failure message.
            string res = Zalsatix.ZJGL_ZJ.XY.Control.WSClient.ZJXYPubClient.GetSrv().ZJXDXYLVBG(xyms, bl_db, mode);

            if (res.Length > 0)
            {
                MessageBox.Show("变更失败！"+ res);
                xyms = "";
                return;
            }
            MessageBox.Show("变更成功！" + res);
            xyms="";
            // Reloads with the current filters so the grid shows the new rates; the Check column
            // is rebuilt, so every row comes back unticked.
            this.GetBill();
            if (pds == null) return;
            this.BindGrid();
        }

        private void txtDW_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
        {
            // Limits the unit help list to units linked to the current center in ZJKZDW, doubling
            // any quote in the center code.
            txtDW.WhereInfo = " LSBZDW_DWBH IN (SELECT ZJKZDW_DWBH from ZJKZDW where ZJKZDW_JGBH='" + (psCurZJJGBH ?? "").Replace("'", "''") + "')";
        }

        /// <summary>
        /// Ties txtDW's editability to its checkbox; GetBill also ignores the unit filter while the
        /// box is clear.
        /// </summary>
        private void chkDW_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkDW.Checked == true)
            {
                this.txtDW.ReadOnly = false;
            }
            else
            {
                this.txtDW.ReadOnly = true;
            }
        }

        /// <summary>
        /// Ties txtBZ's editability to the currency checkbox, in the same way as the unit filter.
        /// </summary>
        private void chkBZ_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkBZ.Checked == true)
            {
                this.txtBZ.ReadOnly = false;
            }
            else
            {
                this.txtBZ.ReadOnly = true;
            }
        }

        /// <summary>
        /// Ties the start-date box's editability to its checkbox.
        /// </summary>
        private void chkQSRQ_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkQSRQ.Checked == true)
            {
                this.txtqsRq.ReadOnly = false;
            }
            else
            {
                this.txtqsRq.ReadOnly = true;
            }
        }

        /// <summary>
        /// Ties the end-date box's editability to its checkbox.
        /// </summary>
        private void chkZZRQ_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkZZRQ.Checked == true)
            {
                this.txtjzrq.ReadOnly = false;
            }
            else
            {
                this.txtjzrq.ReadOnly = true;
            }
        }

        /// <summary>
        /// Each ticked filter must have text. The first empty one gets a message and focus, and
        /// nothing is queried.
        /// </summary>
        private void btnFresh_Click(object sender, System.EventArgs e)
        {

            if (this.chkDW.Checked == true)
            {
                if (this.txtDW.Text.Length == 0)
                {
                    MessageBox.Show("已选择单位复选框,请输入单位更新条件");
                    this.txtDW.Focus();
                    return;
                }
            }
            if (this.chkBZ.Checked == true)
            {
                if (this.txtBZ.Text.Length == 0)
                {
                    MessageBox.Show("已选择币种复选框,请输入币种更新条件");
                    this.txtBZ.Focus();
                    return;
                }
            }
            if (this.chkQSRQ.Checked == true)
            {
                if (this.txtqsRq.Text.Length == 0)
                {
                    MessageBox.Show("已选择协议起始日期复选框,请输入协议起始日期更新条件");
                    this.txtqsRq.Focus();
                    return;
                }
            }
            if (this.chkZZRQ.Checked == true)
            {
                if (this.txtjzrq.Text.Length == 0)
                {
                    MessageBox.Show("已选择协议终止日期复选框,请输入协议终止日期更新条件");
                    this.txtjzrq.Focus();
                    return;
                }
            }

            this.GetBill();

            if (pds == null) return;

            this.BindGrid();
        }

        /// <summary>
        /// Only the user's click on chkALL ticks or clears every row; Grid1_MouseUp setting chkALL
        /// from code leaves the rows as they are.
        /// </summary>
        private void chkALL_Click(object sender, System.EventArgs e)
        {
            // Does nothing before a list is bound or while no row is current.
            if (pds == null || this.type.Position == -1) return;
            if (this.chkALL.Checked == true)
            {
                foreach (DataRow dr in this.pds.Tables[0].Rows)
                {
                    dr["Check"] = true;
                }
            }
            else
            {
                foreach (DataRow dr in this.pds.Tables[0].Rows)
                {
                    dr["Check"] = false;
                }
            }
        }

        /// <summary>
        /// After a click in the grid, syncs chkALL with the rows: it is cleared at the first
        /// unticked row and set only when every row is ticked.
        /// </summary>
        private void Grid1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (pds == null || this.type.Position == -1) return;
            foreach (DataRow dr in this.pds.Tables[0].Rows)
            {
                if (Convert.ToBoolean(dr["Check"]) == false)
                {
                    this.chkALL.Checked = false;
                    return;
                }
            }
            this.chkALL.Checked = true;

        }

        private void txtMBZ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if (this.txtMBZ.Text.Length > 0)
            {
                if (this.txtMBZ.Text.Substring(0, 1) == "-")
                {
                    MessageBox.Show("目标值只能输入大于零0的正数!");
                    this.txtMBZ.Focus();
                    return;
                }
                if ((this.txtMBZ.Text.Trim()).Length > 0)
                {
                    string v = (this.txtMBZ.Text.Trim());
                    try
                    {
                        if (v.Length > 0)
                        {
                            Convert.ToDouble(v);
                        }
                    }
                    catch (Exception myEx)
                    {
                        MessageBox.Show("不是有效的数值格式，请重新输入！" + myEx.Message);
                        e.ActionContinue = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same parse check as for the target value, but with no sign rule, because a change value
        /// may be negative.
        /// </summary>
        private void txtBDZ_LostFocusBefore(object sender, Zalsatix.GS.Public.Biz.Control.ActionContinueEventArgs e)
        {
            if ((this.txtBDZ.Text.Trim()).Length > 0)
            {
                string v = (this.txtBDZ.Text.Trim());
                try
                {
                    if (v.Length > 0)
                    {
                        Convert.ToDouble(v);
                    }
                }
                catch (Exception myEx)
                {
                    MessageBox.Show("不是有效的数值格式，请重新输入！" + myEx.Message);
                    e.ActionContinue = false;
                }
            }
        }

        /// <summary>
        /// Opens the current row's agreement in a detail form chosen by its ZJXYB_LXBH: "03" and
        /// "04" match the type codes used in GetBill, and other codes open nothing. The local type
        /// string hides the field, so the row index comes from this.type.
        /// </summary>
        private void btnLC_Click(object sender, System.EventArgs e)
        {
            if (this.type.Position == -1) return;
            string xynm = pds.Tables[0].Rows[this.type.Position]["ZJXYB_NM"].ToString();
            string type = pds.Tables[0].Rows[this.type.Position]["ZJXYB_LXBH"].ToString();
            if (type == "03")
            {
                ZJNBXYSQAuditBill frm1 = new ZJNBXYSQAuditBill();
                frm1.ProcessID = this.ProcessID;
                frm1.Where = xynm;
                // Both detail forms get the agreement id in Where and LcFlag set to "1".
                frm1.LcFlag = "1";
                frm1.Show();
            }
            if (type == "04")
            {
                DepositAgreementAuditForm frm1 = new DepositAgreementAuditForm();
                frm1.ProcessID = this.ProcessID;
                frm1.Where = xynm;
                frm1.LcFlag = "1";
                frm1.Show();
            }
            
        }
    }
}
