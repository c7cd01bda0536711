/*
 * Lists deposit agreements that are near their end date and lets a settlement-centre user
 * terminate one. On load the form creates the bill client, reads login values, and resolves the
 * current institution code and name. GetBill then reads the lead-day parameter and fills pds with
 * the agreement list, and BindGrid binds its first table to Grid1 and stores the table's binding
 * manager in type. Double-clicking a row opens an audit form chosen by the row's type code. The
 * terminate button sends the row's key to the service, then reloads and rebinds the list. Both row
 * handlers read type.Position, so BindGrid must have run first.
 */
namespace Zalsatix.Deposit.Control
{
	#region using
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using Zalsatix.ZJGL_ZJ.Pub.Control;
	using Zalsatix.ZJGL_ZJ.Pub.WSClient;
	using Zalsatix.ZJGL_ZJ.JS.Control.WSClient;
	using Zalsatix.ZJGL_ZJ.XY.Control.WSClient;
	using Zalsatix.GS.Public.Biz.Control;
	using Zalsatix.GS.Public.Biz.Client;
	#endregion

	/// <summary>
	/// Description for ZJXYDQTS.
	/// </summary>
	/// 
	public class ZJXYDQTS : Zalsatix.GS.Public.Focus.GuiControl.BaseForm
	{
		private Zalsatix.GS.Public.Biz.Control.DataGridEx Grid1;
		private Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle dataGridExTableStyle1;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xylx;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx xybh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx cczh;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx je;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx qsrq;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx jzrq;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnExit;
		public Zalsatix.GS.Public.Focus.GuiControl.ButtonEx btnPrePrint;
		private Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx dataGridTextBoxColumnEx1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Filled by GetBill; the grid columns map to its first table's columns, such as zjxyb_xybh
		/// and Formated_JE.
		/// </summary>
		private System.Data.DataSet pds = null;
		ZJBill_Client client = null;
		string psRespID = "";
		string curDw = "";
		string curUser = "";

		/// <summary>
		/// Binding manager for pds's first table; its Position is the selected row index, or -1
		/// when no row is selected.
		/// </summary>
		protected System.Windows.Forms.BindingManagerBase type;
		string djnm = "";
		/// <summary>
		/// Login value IfJsZx; "1" switches the query to the institution filter and allows
		/// termination.
		/// </summary>
		string ifJszx = "";
		private string psCurZJJGBH;
		private string psCurZJJGMC;

		public ZJXYDQTS()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZJXYDQTS));
			this.Grid1 = new Zalsatix.GS.Public.Biz.Control.DataGridEx();
			this.dataGridExTableStyle1 = new Zalsatix.GS.Public.Biz.Control.DataGridExTableStyle();
			this.xylx = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.xybh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.dataGridTextBoxColumnEx1 = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.cczh = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.je = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.qsrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.jzrq = new Zalsatix.GS.Public.Biz.Control.DataGridTextBoxColumnEx();
			this.btnExit = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.btnPrePrint = new Zalsatix.GS.Public.Focus.GuiControl.ButtonEx();
			this.pnlOuter.SuspendLayout();
			this.pnlButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).BeginInit();
			this.baseFSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlOuter
			// 
			this.pnlOuter.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlOuter.ButtomLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlOuter.Controls.Add(this.Grid1);
			this.pnlOuter.LeftLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlOuter.Location = new System.Drawing.Point(-1, 0);
			this.pnlOuter.RightLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlOuter.Size = new System.Drawing.Size(746, 416);
			this.pnlOuter.TopLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlOuter.Controls.SetChildIndex(this.Grid1, 0);
			this.pnlOuter.Controls.SetChildIndex(this.pnlButton, 0);
			// 
			// pnlButton
			// 
			this.pnlButton.ButtomLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlButton.Controls.Add(this.btnExit);
			this.pnlButton.Controls.Add(this.btnPrePrint);
			this.pnlButton.LeftLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlButton.Location = new System.Drawing.Point(0, 371);
			this.pnlButton.RightLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.pnlButton.Size = new System.Drawing.Size(746, 45);
			this.pnlButton.TopLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			// 
			// sttsBar
			// 
			this.sttsBar.Location = new System.Drawing.Point(0, 439);
			this.sttsBar.Size = new System.Drawing.Size(770, 24);
			this.sttsBar.Visible = false;
			// 
			// barPnlTxt
			// 
			this.barPnlTxt.Width = 770;
			// 
			// baseFSet
			// 
			this.baseFSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.baseFSet.ButtomLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.baseFSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseFSet.LeftLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.baseFSet.RightLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.baseFSet.Size = new System.Drawing.Size(770, 463);
			this.baseFSet.TopLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			// 
			// Grid1
			// 
			this.Grid1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(248)));
			this.Grid1.AutoShowNewRow = false;
			this.Grid1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.Grid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.Grid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Grid1.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.Grid1.CaptionFont = new System.Drawing.Font("SimSun", 9F);
			this.Grid1.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Grid1.CaptionVisible = false;
			this.Grid1.DataMember = "";
			this.Grid1.EnterKeySupport = true;
			this.Grid1.FlatMode = true;
			this.Grid1.Font = new System.Drawing.Font("SimSun", 9F);
			this.Grid1.FullRowSelect = false;
			this.Grid1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.Grid1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.Grid1.HeaderFont = new System.Drawing.Font("SimSun", 9F);
			this.Grid1.HeaderForeColor = System.Drawing.Color.White;
			this.Grid1.HoverRow = false;
			this.Grid1.LinkColor = System.Drawing.Color.White;
			this.Grid1.Location = new System.Drawing.Point(6, 27);
			this.Grid1.Name = "Grid1";
			this.Grid1.NeedBorder = true;
			this.Grid1.NeedOrder = false;
			this.Grid1.NeedSort = false;
			this.Grid1.ParentRowsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.Grid1.PreferredRowHeight = 20;
			this.Grid1.ReadOnly = true;
			this.Grid1.RowHeaderWidth = 30;
			this.Grid1.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(208)), ((System.Byte)(212)), ((System.Byte)(224)));
			this.Grid1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.Grid1.ShowContextMenu = false;
			this.Grid1.ShowRowSequenceNumber = true;
			this.Grid1.ShowSelectAllMenu = false;
			this.Grid1.ShowSelectCancelMenu = false;
			this.Grid1.Size = new System.Drawing.Size(736, 336);
			this.Grid1.StandardParameter = "";
			this.Grid1.TabIndex = 207;
			this.Grid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							   this.dataGridExTableStyle1});
			this.Grid1.DoubleClick += new System.EventHandler(this.Grid1_DoubleClick);
			// 
			// dataGridExTableStyle1
			// 
			this.dataGridExTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(248)));
			this.dataGridExTableStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(247)), ((System.Byte)(252)));
			this.dataGridExTableStyle1.DataGrid = this.Grid1;
			this.dataGridExTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.xylx,
																													this.xybh,
																													this.dataGridTextBoxColumnEx1,
																													this.cczh,
																													this.je,
																													this.qsrq,
																													this.jzrq});
			this.dataGridExTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(136)), ((System.Byte)(141)), ((System.Byte)(145)));
			this.dataGridExTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(140)), ((System.Byte)(151)));
			this.dataGridExTableStyle1.HeaderFont = new System.Drawing.Font("SimSun", 9F);
			this.dataGridExTableStyle1.HeaderForeColor = System.Drawing.Color.White;
			this.dataGridExTableStyle1.LinkColor = System.Drawing.Color.White;
			this.dataGridExTableStyle1.PreferredRowHeight = 20;
			this.dataGridExTableStyle1.RowHeaderWidth = 30;
			this.dataGridExTableStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(208)), ((System.Byte)(212)), ((System.Byte)(224)));
			this.dataGridExTableStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// xylx
			// 
			this.xylx.CodeField = null;
			this.xylx.ContextMenuEnabled = false;
			this.xylx.CustomFormat = "yyyy.MM.dd";
			this.xylx.EditText = "";
			this.xylx.FilterField = true;
			this.xylx.Format = "";
			this.xylx.FormatInfo = null;
			this.xylx.HeaderText = "协议类型";
			this.xylx.HelpCode = "";
			this.xylx.HelpFiscalYear = "";
			this.xylx.HelpName = "";
			this.xylx.HelpQueryWhere = "";
			this.xylx.HelpWhere = "";
			this.xylx.IsNum = false;
			this.xylx.MappingName = "zjxyb_xylx";
			this.xylx.MaxLength = 128;
			this.xylx.NeedHelp = false;
			this.xylx.NullText = "";
			this.xylx.ReadOnly = true;
			this.xylx.StandardParameter = "";
			this.xylx.Text = "协议类型";
			this.xylx.Visible = true;
			this.xylx.Width = 90;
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
			this.xybh.MappingName = "zjxyb_xybh";
			this.xybh.MaxLength = 128;
			this.xybh.NeedHelp = false;
			this.xybh.NullText = "";
			this.xybh.ReadOnly = true;
			this.xybh.StandardParameter = "";
			this.xybh.Text = "协议编号";
			this.xybh.Visible = true;
			this.xybh.Width = 120;
			// 
			// dataGridTextBoxColumnEx1
			// 
			this.dataGridTextBoxColumnEx1.CodeField = null;
			this.dataGridTextBoxColumnEx1.ContextMenuEnabled = false;
			this.dataGridTextBoxColumnEx1.CustomFormat = "yyyy.MM.dd";
			this.dataGridTextBoxColumnEx1.EditText = "";
			this.dataGridTextBoxColumnEx1.FilterField = true;
			this.dataGridTextBoxColumnEx1.Format = "";
			this.dataGridTextBoxColumnEx1.FormatInfo = null;
			this.dataGridTextBoxColumnEx1.HeaderText = "协议单位";
			this.dataGridTextBoxColumnEx1.HelpCode = "";
			this.dataGridTextBoxColumnEx1.HelpFiscalYear = "";
			this.dataGridTextBoxColumnEx1.HelpName = "";
			this.dataGridTextBoxColumnEx1.HelpQueryWhere = "";
			this.dataGridTextBoxColumnEx1.HelpWhere = "";
			this.dataGridTextBoxColumnEx1.IsNum = false;
			this.dataGridTextBoxColumnEx1.MappingName = "LSBZDW_DWMC";
			this.dataGridTextBoxColumnEx1.MaxLength = 128;
			this.dataGridTextBoxColumnEx1.NeedHelp = false;
			this.dataGridTextBoxColumnEx1.NullText = "";
			this.dataGridTextBoxColumnEx1.ReadOnly = true;
			this.dataGridTextBoxColumnEx1.StandardParameter = "";
			this.dataGridTextBoxColumnEx1.Text = "协议单位";
			this.dataGridTextBoxColumnEx1.Visible = true;
			this.dataGridTextBoxColumnEx1.Width = 130;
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
			this.cczh.MappingName = "xyzhmc";
			this.cczh.MaxLength = 128;
			this.cczh.NeedHelp = false;
			this.cczh.NullText = "";
			this.cczh.ReadOnly = true;
			this.cczh.StandardParameter = "";
			this.cczh.Text = "协议账户";
			this.cczh.Visible = true;
			this.cczh.Width = 140;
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
			this.je.MappingName = "Formated_JE";
			this.je.MaxLength = 128;
			this.je.NeedHelp = false;
			this.je.NullText = "";
			this.je.ReadOnly = true;
			this.je.StandardParameter = "";
			this.je.Text = "金额";
			this.je.Visible = true;
			this.je.Width = 80;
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
			this.jzrq.HeaderText = "截止日期";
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
			this.jzrq.Text = "截止日期";
			this.jzrq.Visible = true;
			this.jzrq.Width = 70;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.DisplayBox = true;
			this.btnExit.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnExit.ImageDisabled")));
			this.btnExit.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnExit.ImageEnabled")));
			this.btnExit.Location = new System.Drawing.Point(376, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(58, 20);
			this.btnExit.SizeToLabel = true;
			this.btnExit.TabIndex = 64;
			this.btnExit.Tag = "save";
			this.btnExit.Text = "退出(&X)";
			this.btnExit.Click += new System.EventHandler(this.btnCancle_Click);
			// 
			// btnPrePrint
			// 
			this.btnPrePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrePrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrePrint.DisplayBox = true;
			this.btnPrePrint.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageDisabled")));
			this.btnPrePrint.ImageEnabled = ((System.Drawing.Image)(resources.GetObject("btnPrePrint.ImageEnabled")));
			this.btnPrePrint.Location = new System.Drawing.Point(272, 8);
			this.btnPrePrint.Name = "btnPrePrint";
			this.btnPrePrint.Size = new System.Drawing.Size(72, 20);
			this.btnPrePrint.SizeToLabel = true;
			this.btnPrePrint.TabIndex = 63;
			this.btnPrePrint.Tag = "save";
			this.btnPrePrint.Text = "协议终止(&F)";
			this.btnPrePrint.Click += new System.EventHandler(this.btnZRDQDQBL_Click);
			// 
			// ZJXYDQTS
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(770, 463);
			this.Name = "ZJXYDQTS";
			this.Text = "协议到期提示";
			this.Load += new System.EventHandler(this.ZJDQDQTS_Load);
			this.pnlOuter.ResumeLayout(false);
			this.pnlButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barPnlTxt)).EndInit();
			this.baseFSet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	
		#region 初始化法

		private void ZJDQDQTS_Load(object sender, System.EventArgs e)
		{
			try
			{
				// If creating the client fails, the error is shown but loading continues.
				client = new ZJBill_Client( this.ProcessID );
			}
			catch( Exception err )
			{
				ExceptionWnd.ShowException( err );		
			}
			ifJszx = PubFunctionClient.Current.GetLoginValue("", "IfJsZx");
			psRespID = PubFunctionClient.Current.GetLoginValue("", "Respid");
			curUser = PubFunctionClient.Current.GetLoginValue("", "UserName");
			curDw = PubFunctionClient.Current.GetLoginValue("", "CompanyID");
			if (ifJszx == "1")
			{
				psCurZJJGBH = PubFunctionClient.Current.GetLoginValue("", "ZjZxBH");
				psCurZJJGMC = PubFunctionClient.Current.GetLoginValue("", "ZJZXMC");
			}
			else
			{
				// The service fills both the code and the name by reference from the company ID.
				ZJJSPubClient.GetSrv().ZJGetJG(curDw, ref psCurZJJGBH, ref psCurZJJGMC);
			}

			GetBill();

			if( pds == null)
				return;

			BindGrid();
		}
	
		/// 获取表数据
		private void GetBill()
		{
			double aheadDays = 0;
			// Reads the lead-day parameter for this institution; single quotes in the code are
			// doubled and a null code becomes empty.
			string zhsqts = "select lsgscs_value from LSGSCS@YY@ where lsgscs_mkid='ZJ' and lsgscs_hsdw='" + (psCurZJJGBH == null ? "" : psCurZJJGBH.Replace("'", "''")) + "' and lsgscs_key='ZJ_XYTSTS'";
			DataSet ddZHSQTS=null;
			try
			{
				ddZHSQTS = PubFunctionClient.Current.ExecSQL ( zhsqts ) ;
				// With no parameter row, aheadDays stays 0 and the cutoff date is today.
				if (ddZHSQTS.Tables[0].Rows.Count > 0)
                {
					aheadDays = Convert.ToDouble(ddZHSQTS.Tables[0].Rows[0]["lsgscs_value"].ToString());
                }
			}
			catch ( Exception err )
			{
				throw err;
			}
			// Cutoff date is the current date plus the lead days, so 30 lead days means agreements
			// ending within the next 30 days.
			string ldateTime = ZJPubFunction_DateTime.AddDay ( PubFunctionClient.Current.GetCurrentDate() , aheadDays );

			string strDw = "";
			string strJg = "";
			pds = new System.Data.DataSet();
			// Only one filter is set: the institution code for the settlement centre, or the
			// company otherwise; the other stays empty.
			if (ifJszx == "1")
			{
				strJg = psCurZJJGBH;
			}
			else
			{
				strDw = curDw;
			}
			// These are the same five type codes that Grid1_DoubleClick handles.
			string lxbh = "'03','04','05','06','07'";
			string errInfo = "";
			// "1" means success and "-1" means an error described in errInfo; any other result
			// shows no message and leaves the table unrenamed.
			string ret = ZJXYPubClient.GetSrv().ZJXYBPLCX("2", "", strJg, strDw, lxbh, "04", "", ldateTime, ref pds, ref errInfo);

			if (ret == "1")
			{
				// Renamed so that dataGridExTableStyle1's MappingName, set in BindGrid, matches
				// this table.
				pds.Tables[0].TableName = "ZJDQDQTS";

				//格式化金额
				FormateDataSource.FormateJE(ref pds, "ZJXYB_JE", "Formated_JE");
				FormateDataSource.FormateDate(ref pds, "zjxyb_jzrq");
				FormateDataSource.FormateDate(ref pds, "zjxyb_qsrq");
			}
			else if (ret == "-1")
			{
				MessageBox.Show("获取存款协议列表出错！" + errInfo);
			}
		}

		/// 绑定列表
		private void BindGrid()
		{
            
            // This must equal the table name set in GetBill, or the styled columns are not
            // applied.
            dataGridExTableStyle1.MappingName = "ZJDQDQTS";
			Grid1.DataSource = pds.Tables["ZJDQDQTS"];
			if( pds != null)
				type = this.BindingContext[pds.Tables[0]];
		}

		#endregion

		private void Grid1_DoubleClick(object sender, System.EventArgs e)
		{
			if (type.Position == -1)
				return;

			string xynm = pds.Tables[0].Rows[type.Position]["zjxyb_nm"].ToString();
			string lx = pds.Tables[0].Rows[type.Position]["zjxyb_lxbh"].ToString();

				
			// Each type code opens its own audit form, passing the agreement key as Where and
			// LcFlag "1"; any other code opens nothing.
			if (lx == "03")
			{
				ZJNBXYSQAuditBill nnBill = new ZJNBXYSQAuditBill();
				nnBill.Where = xynm;
				nnBill.LcFlag = "1";
				nnBill.ProcessID = this.ProcessID;
				nnBill.Show();
			}
			if (lx == "04")
			{
				DepositAgreementAuditForm yhBill = new DepositAgreementAuditForm();
				yhBill.Where = xynm;
				yhBill.LcFlag = "1";
				yhBill.ProcessID = this.ProcessID;
				yhBill.Show();
			}
			if (lx == "05")
			{
				ZJTZXYSQAuditBill tzBill = new ZJTZXYSQAuditBill();
				tzBill.Where = xynm;
				tzBill.LcFlag = "1";
				tzBill.ProcessID = this.ProcessID;
				tzBill.Show();
			}
			if (lx == "06")
			{
				ZJXEXYSQAuditBill xeBill = new ZJXEXYSQAuditBill();
				xeBill.Where = xynm;
				xeBill.LcFlag = "1";
				xeBill.ProcessID = this.ProcessID;
				xeBill.Show();
			}
			if (lx == "07")
			{
				ZJHBXYSQAuditBill hbBill = new ZJHBXYSQAuditBill();
				hbBill.Where = xynm;
				hbBill.LcFlag = "1";
				hbBill.ProcessID = this.ProcessID;
				hbBill.Show();
			}

		}

		private void btnCancle_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnZRDQDQBL_Click(object sender, System.EventArgs e)
		{
			// Only settlement-centre logins may terminate agreements.
			if (ifJszx != "1")
			{
				MessageBox.Show("您不能进行协议终止");
				return;
			}
			if (type.Position == -1)
				return;
			DialogResult dr = MessageBox.Show("确定终止吗？","",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			
			if (dr == DialogResult.No)
				return;
			string xynm = pds.Tables[0].Rows[type.Position]["zjxyb_nm"].ToString();

			// An empty return means the termination succeeded; any other text is the error
			// message.
			string err = ZJXYPubClient.GetSrv().ZJXYZZ(xynm);

			if (err.Length > 0)
			{
				MessageBox.Show("终止失败！" + err);
			}
			else
			{
				MessageBox.Show("协议终止成功！");
				// Reloads and rebinds so the list shows the service's change.
				GetBill();
				BindGrid();
			}
		
		}
	}
}
