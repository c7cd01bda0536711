/*
 * A WinForms entry panel where the user picks an agreement type, a unit and a signing-date range,
 * then opens the matching agreement-termination bill form. On load it reads login values; if
 * IfJsZx is not "1", it shows a message and removes and disposes itself through a deferred Exit
 * call. The unit help box is filtered by the center number read at load. Its help and focus-loss
 * handlers copy the resolved code and name into the two text boxes. The OK handler packs these
 * fields into one comma-separated string and passes it as the chosen bill's Where.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Zalsatix.GS.Public.Focus;
using Zalsatix.GS.Public.Focus.Data;
using Zalsatix.GS.Public.Focus.Common;
using Zalsatix.GS.Public.Focus.GuiControl;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.ZJGL_ZJ.Pub.Control;
using Zalsatix.Deposit.Control;
namespace Zalsatix.Deposit.Control
{
	public class ZJXYZZ_Index :Zalsatix.GS.Public.Biz.Control.BaseEntry
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtDWMC;

		private Zalsatix.GS.Public.Biz.Control.TextHelp txtDW;
		private Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo cbxCKLX;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ1;
		private Zalsatix.GS.Public.Biz.Control.TextBoxEx txtQDRQ2;
		private System.Windows.Forms.Label label8;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only when IfJsZx is "1"; otherwise these stay null, which is why the help filter
		/// falls back to an empty string.
		/// </summary>
		private string psCurZJJGBH;
		private string psCurZJJGMC;
		string ifJszx="";
		string psRespID="";
		string psDWBH="";
		string psDWMC="";

		public ZJXYZZ_Index()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDWMC = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.txtDW = new Zalsatix.GS.Public.Biz.Control.TextHelp();
			this.cbxCKLX = new Zalsatix.GS.Public.Biz.Control.NoKeyUpCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtQDRQ1 = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.txtQDRQ2 = new Zalsatix.GS.Public.Biz.Control.TextBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.pnlBottom.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(182, 2);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(262, 2);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 246);
			this.pnlBottom.Size = new System.Drawing.Size(528, 90);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.label8);
			this.pnlTop.Controls.Add(this.label6);
			this.pnlTop.Controls.Add(this.txtQDRQ1);
			this.pnlTop.Controls.Add(this.txtQDRQ2);
			this.pnlTop.Controls.Add(this.label3);
			this.pnlTop.Controls.Add(this.label1);
			this.pnlTop.Controls.Add(this.txtDWMC);
			this.pnlTop.Controls.Add(this.txtDW);
			this.pnlTop.Controls.Add(this.cbxCKLX);
			this.pnlTop.Controls.Add(this.label2);
			this.pnlTop.Location = new System.Drawing.Point(40, 33);
			this.pnlTop.Size = new System.Drawing.Size(434, 200);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(92, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 14);
			this.label3.TabIndex = 151;
			this.label3.Text = "单位编号：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(92, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 14);
			this.label1.TabIndex = 150;
			this.label1.Text = "单位名称：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDWMC
			// 
			this.txtDWMC.AcceptReturn = false;
			this.txtDWMC.AcceptTab = false;
			this.txtDWMC.BackColor = System.Drawing.Color.White;
			this.txtDWMC.CodeField = "";
			this.txtDWMC.CodeValue = "";
			this.txtDWMC.ConvertNeed = false;
			this.txtDWMC.EnterKeySupport = true;
			this.txtDWMC.HelpImage = null;
			this.txtDWMC.HelpType = ((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(3));
			this.txtDWMC.Location = new System.Drawing.Point(158, 104);
			this.txtDWMC.MaskFormat = "";
			this.txtDWMC.MaxLength = 1024;
			this.txtDWMC.Multiline = false;
			this.txtDWMC.Name = "txtDWMC";
			this.txtDWMC.NameField = "";
			this.txtDWMC.NameValue = "";
			this.txtDWMC.NeedValid = true;
			this.txtDWMC.OidField = "";
			this.txtDWMC.OidValue = "";
			this.txtDWMC.PasswordChar = '\0';
			this.txtDWMC.PromptChar = "";
			this.txtDWMC.ReadOnly = true;
			this.txtDWMC.Size = new System.Drawing.Size(184, 21);
			this.txtDWMC.StandardParameterCodeValue = "";
			this.txtDWMC.StandardParameterNameValue = "";
			this.txtDWMC.StandardParameterOidValue = "";
			this.txtDWMC.StandardParameterTextValue = "";
			this.txtDWMC.TabIndex = 149;
			this.txtDWMC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDWMC.Type = ((Zalsatix.GS.Public.Focus.GuiControl.TextboxType)(4));
			this.txtDWMC.UseValue = false;
			this.txtDWMC.ValidString = "[\'=<>%*()\"]|[-]{2}";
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
			this.txtDW.ControlName = "";
			this.txtDW.ConvertNeed = false;
			this.txtDW.EnterKeySupport = true;
			this.txtDW.FiscalYear = "";
			this.txtDW.HelpDescription = "";
			this.txtDW.HelpImage = null;
			this.txtDW.HelpInfo = "LSBZDW;ZJ1";
			this.txtDW.HelpType = ((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(1));
			this.txtDW.Location = new System.Drawing.Point(158, 72);
			this.txtDW.MaskFormat = "";
			this.txtDW.MaxLength = 1024;
			this.txtDW.Multiline = false;
			this.txtDW.Name = "txtDW";
			this.txtDW.NameField = "LSBZDW_DWMC";
			this.txtDW.NameValue = "";
			this.txtDW.NeedValid = true;
			this.txtDW.OidField = "LSBZDW_DWNM";
			this.txtDW.OidValue = "";
			this.txtDW.PasswordChar = '\0';
			this.txtDW.PostConditionControls = null;
			this.txtDW.PostConditionControlsTxt = "";
			this.txtDW.PreConditionControls = null;
			this.txtDW.PreConditionControlsTxt = "";
			this.txtDW.PromptChar = "";
			this.txtDW.ReadOnly = false;
			this.txtDW.SelectInfo = "SELECT LSBZDW_DWBH,LSBZDW_DWBH,LSBZDW_DWMC FROM LSBZDW WHERE LSBZDW_DWBH =\'@@\'";
			this.txtDW.Size = new System.Drawing.Size(184, 21);
			this.txtDW.StandardParameterCodeValue = "";
			this.txtDW.StandardParameterNameValue = "";
			this.txtDW.StandardParameterOidValue = "";
			this.txtDW.StandardParameterTextValue = "";
			this.txtDW.TabIndex = 148;
			this.txtDW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDW.Type = ((Zalsatix.GS.Public.Focus.GuiControl.TextboxType)(4));
			this.txtDW.UseValue = true;
			this.txtDW.ValidString = "[\'=<>%*()\"]|[-]{2}";
			this.txtDW.WhereInfo = "";
			this.txtDW.AfterLoseFocus += new System.EventHandler(this.txtDW_AfterLoseFocus);
			this.txtDW.AfterNeedHelp += new System.EventHandler(this.txtDW_AfterNeedHelp);
			this.txtDW.BeforeNeedHelp += new Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventHandler(this.txtDW_BeforeNeedHelp);
			// 
			// cbxCKLX
			// 
			this.cbxCKLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCKLX.Location = new System.Drawing.Point(158, 40);
			this.cbxCKLX.Name = "cbxCKLX";
			this.cbxCKLX.Size = new System.Drawing.Size(184, 20);
			this.cbxCKLX.TabIndex = 147;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(92, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 14);
			this.label2.TabIndex = 146;
			this.label2.Text = "协议类型：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(241, 136);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 19);
			this.label6.TabIndex = 192;
			this.label6.Text = "至";
			// 
			// txtQDRQ1
			// 
			this.txtQDRQ1.AcceptReturn = false;
			this.txtQDRQ1.AcceptTab = false;
			this.txtQDRQ1.BackColor = System.Drawing.Color.White;
			this.txtQDRQ1.CodeField = "";
			this.txtQDRQ1.CodeValue = "";
			this.txtQDRQ1.ConvertNeed = false;
			this.txtQDRQ1.EnterKeySupport = true;
			this.txtQDRQ1.HelpImage = null;
			this.txtQDRQ1.HelpType = ((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(0));
			this.txtQDRQ1.Location = new System.Drawing.Point(158, 136);
			this.txtQDRQ1.MaskFormat = "2006.07.24";
			this.txtQDRQ1.MaxLength = 1024;
			this.txtQDRQ1.Multiline = false;
			this.txtQDRQ1.Name = "txtQDRQ1";
			this.txtQDRQ1.NameField = "";
			this.txtQDRQ1.NameValue = "";
			this.txtQDRQ1.NeedValid = true;
			this.txtQDRQ1.OidField = "";
			this.txtQDRQ1.OidValue = "";
			this.txtQDRQ1.PasswordChar = '\0';
			this.txtQDRQ1.PromptChar = "";
			this.txtQDRQ1.ReadOnly = false;
			this.txtQDRQ1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtQDRQ1.Size = new System.Drawing.Size(80, 21);
			this.txtQDRQ1.StandardParameterCodeValue = "";
			this.txtQDRQ1.StandardParameterNameValue = "";
			this.txtQDRQ1.StandardParameterOidValue = "";
			this.txtQDRQ1.StandardParameterTextValue = "";
			this.txtQDRQ1.TabIndex = 190;
			this.txtQDRQ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtQDRQ1.Type = ((Zalsatix.GS.Public.Focus.GuiControl.TextboxType)(4));
			this.txtQDRQ1.UseValue = false;
			this.txtQDRQ1.ValidString = "[\'=<>%*()\"]|[-]{2}";
			// 
			// txtQDRQ2
			// 
			this.txtQDRQ2.AcceptReturn = false;
			this.txtQDRQ2.AcceptTab = false;
			this.txtQDRQ2.BackColor = System.Drawing.Color.White;
			this.txtQDRQ2.CodeField = "";
			this.txtQDRQ2.CodeValue = "";
			this.txtQDRQ2.ConvertNeed = false;
			this.txtQDRQ2.EnterKeySupport = true;
			this.txtQDRQ2.HelpImage = null;
			this.txtQDRQ2.HelpType = ((Zalsatix.GS.Public.Biz.Control.EnumHelpType)(0));
			this.txtQDRQ2.Location = new System.Drawing.Point(261, 136);
			this.txtQDRQ2.MaskFormat = "2006.07.24";
			this.txtQDRQ2.MaxLength = 1024;
			this.txtQDRQ2.Multiline = false;
			this.txtQDRQ2.Name = "txtQDRQ2";
			this.txtQDRQ2.NameField = "";
			this.txtQDRQ2.NameValue = "";
			this.txtQDRQ2.NeedValid = true;
			this.txtQDRQ2.OidField = "";
			this.txtQDRQ2.OidValue = "";
			this.txtQDRQ2.PasswordChar = '\0';
			this.txtQDRQ2.PromptChar = "";
			this.txtQDRQ2.ReadOnly = false;
			this.txtQDRQ2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtQDRQ2.Size = new System.Drawing.Size(80, 21);
			this.txtQDRQ2.StandardParameterCodeValue = "";
			this.txtQDRQ2.StandardParameterNameValue = "";
			this.txtQDRQ2.StandardParameterOidValue = "";
			this.txtQDRQ2.StandardParameterTextValue = "";
			this.txtQDRQ2.TabIndex = 191;
			this.txtQDRQ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtQDRQ2.Type = ((Zalsatix.GS.Public.Focus.GuiControl.TextboxType)(4));
			this.txtQDRQ2.UseValue = false;
			this.txtQDRQ2.ValidString = "[\'=<>%*()\"]|[-]{2}";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(92, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 14);
			this.label8.TabIndex = 203;
			this.label8.Text = "签订日期：";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ZJXYZZ_Index
			// 
			this.Name = "ZJXYZZ_Index";
			this.Size = new System.Drawing.Size(528, 336);
			this.Load += new System.EventHandler(this.ZJDepositBL_Index_Load);
			this.pnlBottom.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void ZJDepositBL_Index_Load(object sender, System.EventArgs e)
		{
			ifJszx=PubFunctionClient.Current.GetLoginValue("","IfJsZx");
			psRespID = PubFunctionClient.Current.GetLoginValue("","Respid");
			psDWBH=PubFunctionClient.Current.GetLoginValue("","CompanyID");
			psDWMC =PubFunctionClient.Current.GetLoginValue("","CompanyName");
			if(ifJszx=="1")
			{
				psCurZJJGBH = PubFunctionClient.Current.GetLoginValue("","ZjZxBH");
				psCurZJJGMC =PubFunctionClient.Current.GetLoginValue("","ZJZXMC");
			}
			else
			{
				MessageBox.Show("非资金中心人员不能操作该功能!");
				// BeginInvoke defers Exit until the Load handler returns, so the control is not
				// removed and disposed mid-handler; the combo binding below still runs first.
				this.BeginInvoke(new MethodInvoker(Exit));
			}
			comboBoxCKLX_DataBind(cbxCKLX);
		}

		/// <summary>
		/// Binds five fixed rows. ValueMember "Key" makes SelectedValue one of the codes "03" to
		/// "07", and btnOk_Click branches on exactly those strings.
		/// </summary>
		public void comboBoxCKLX_DataBind(ComboBox vColObj)
		{
			//创建数据表

			DataTable mTempTable=new DataTable();
			mTempTable.Columns.Add("Key",System.Type.GetType("System.String"));
			mTempTable.Columns.Add("Value",System.Type.GetType("System.String"));
			DataRow mTempRow=null;

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="03";
			mTempRow["Value"]="内部协定协议";
			mTempTable.Rows.Add(mTempRow);

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="04";
			mTempRow["Value"]="银行协定协议";
			mTempTable.Rows.Add(mTempRow);

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="05";
			mTempRow["Value"]="透支协议";
			mTempTable.Rows.Add(mTempRow);

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="06";
			mTempRow["Value"]="账户限额协议";
			mTempTable.Rows.Add(mTempRow);

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="07";
			mTempRow["Value"]="账户划拨协议";
			mTempTable.Rows.Add(mTempRow);
			
			vColObj.DataSource=mTempTable;
			vColObj.ValueMember="Key";
			vColObj.DisplayMember="Value";
		}

		/// <summary>
		/// Same Key/Value pattern with two rows keyed "03" and "04".
		/// </summary>
		public void comboBoxCDZT_DataBind(ComboBox vColObj)
		{
			//创建数据表

			DataTable mTempTable=new DataTable();
			mTempTable.Columns.Add("Key",System.Type.GetType("System.String"));
			mTempTable.Columns.Add("Value",System.Type.GetType("System.String"));
			DataRow mTempRow=null;

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="03";
			mTempRow["Value"]="待审核";
			mTempTable.Rows.Add(mTempRow);

			mTempRow=mTempTable.NewRow();
			mTempRow["Key"]="04";
			mTempRow["Value"]="已审核";
			mTempTable.Rows.Add(mTempRow);

			vColObj.DataSource=mTempTable;
			vColObj.ValueMember="Key";
			vColObj.DisplayMember="Value";
		}


		#endregion

		private void txtDW_BeforeNeedHelp(object sender, Zalsatix.GS.Public.Biz.Control.TextBoxCancelEventArgs e)
		{
			// Runs before the help list opens and limits units to those that ZJKZDW links to the
			// current center number. Single quotes are doubled so the value stays inside the SQL
			// literal; a null number becomes an empty string.
			this.txtDW.WhereInfo=" LSBZDW_DWBH IN (SELECT ZJKZDW_DWBH from ZJKZDW where ZJKZDW_JGBH='"+(this.psCurZJJGBH ?? "").Replace("'","''")+"')";
		}

		private void txtDW_AfterNeedHelp(object sender, System.EventArgs e)
		{
			// Overwrites the typed text with the code the control resolved and shows the matching
			// name in the read-only box. The lose-focus handler repeats this, so code and name
			// stay in step either way.
			txtDW.Text=txtDW.CodeValue.ToString();
			txtDWMC.Text=txtDW.NameValue.ToString();
		}

		private void txtDW_AfterLoseFocus(object sender, System.EventArgs e)
		{
			txtDW.Text=txtDW.CodeValue.ToString();
			txtDWMC.Text=txtDW.NameValue.ToString();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{	

			//判断主表非空项是否为空
			if(this.txtDW.Text.Length==0)
			{
				MessageBox.Show("必须选择单位！");
				this.txtDW.Focus();
				return;
			}

			string vSValue="";
			// Field order is center number, unit code, type key, unit name, the fixed "04", start
			// date, end date. For example, center "01", unit "1001", type "05", name "A", dates d1
			// and d2 give "01,1001,05,A,04,d1,d2". A comma inside the unit name would shift every
			// later field.
			vSValue=this.psCurZJJGBH + ","+this.txtDW.Text.Trim()+","+this.cbxCKLX.SelectedValue.ToString()+",";
			vSValue+=this.txtDWMC.Text+",04,";
			vSValue+=this.txtQDRQ1.Text+",";
			vSValue+=this.txtQDRQ2.Text;		
		
			// These are separate ifs, but SelectedValue holds a single key, so at most one bill
			// opens. Each bill opens with the code "ZJ0903" and its own title.
			if(this.cbxCKLX.SelectedValue.ToString()=="03")
			{
				InternalAgreementTerminationBill mForm=new InternalAgreementTerminationBill();
				mForm.ProcessID=this.ProcessID;
				mForm.Where=vSValue;
				ZJPubFunction mPubClass=new ZJPubFunction();
				mPubClass.OpenForm(mForm,"ZJ0903","内部协定协议终止");
			}

			if(this.cbxCKLX.SelectedValue.ToString()=="04")
			{
				BankAgreementTerminationBill mForm=new BankAgreementTerminationBill();
				mForm.ProcessID=this.ProcessID;
				mForm.Where=vSValue;
				ZJPubFunction mPubClass=new ZJPubFunction();
				mPubClass.OpenForm(mForm,"ZJ0903","银行协定协议终止");
			}
			
			if(this.cbxCKLX.SelectedValue.ToString()=="05")
			{
				OverdraftAgreementTerminationBill mForm=new OverdraftAgreementTerminationBill();
				mForm.ProcessID=this.ProcessID;
				mForm.Where=vSValue;
				ZJPubFunction mPubClass=new ZJPubFunction();
				mPubClass.OpenForm(mForm,"ZJ0903","透支协议终止");
			}
			if(this.cbxCKLX.SelectedValue.ToString()=="06")
			{
				ZJXEXYZZBill mForm=new ZJXEXYZZBill();
				mForm.ProcessID=this.ProcessID;
				mForm.Where=vSValue;
				ZJPubFunction mPubClass=new ZJPubFunction();
				mPubClass.OpenForm(mForm,"ZJ0903","账户限额协议终止");
			}
			if(this.cbxCKLX.SelectedValue.ToString()=="07")
			{
				AccountTransferTerminationBill mForm=new AccountTransferTerminationBill();
				mForm.ProcessID=this.ProcessID;
				mForm.Where=vSValue;
				ZJPubFunction mPubClass=new ZJPubFunction();
				mPubClass.OpenForm(mForm,"ZJ0903","账户划拨协议终止");
			}		
		}


		private void Exit()
		{
			// Detaches from the parent before disposing, so the container no longer holds a
			// disposed control.
			if(this.Parent!=null)
			{
				this.Parent.Controls.Remove(this);
			}
			this.Dispose();
		}

	}
}
