// Stand-in for the client platform (Biz.Control): the data-bound boxes, help boxes, combos and
// radio lists that the deposit-agreement forms use.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.GS.Public.Biz.Control
{
    public enum EnumHelpType
    {
        Normal = 0, Dim = 1, Grid = 2, None = 3, none, Base, BasicInfo, Calendar, Calender, Code, Combo, Computer, Custom,
        Date, DateSelectMask, DateTime, Default, ExpandHelpOfParameter, Help, HelpAndUserInput, HelpGrid, InList,
        LoginUser, NeedFilter, NeedNot, NotHelp, Object, Page, PeerName, Query, Reference, Simple, Standard,
        StandardParameter, String, Support, TableOrViewHelp, UD
    }

    public enum EnumOprtMode
    {
        Normal = 0, AuditBill, Browse, DIALOG, Double, FrameManDefBtn, InnerPage, Insert, LIST, LIST_CARD, List, ListCard,
        Mini, Movie, RO, Viewing
    }

    public class ActionContinueEventArgs : EventArgs
    {
        public bool ActionContinue = true;
    }
    public delegate void ActionContinueEventHandler(object sender, ActionContinueEventArgs e);

    public class TextBoxCancelEventArgs : CancelEventArgs
    {
    }
    public delegate void TextBoxCancelEventHandler(object sender, TextBoxCancelEventArgs e);

    public delegate void CheckedChangedEventHandler(object sender, EventArgs e);

    /// <summary>One row picked in a help list: internal id, code and name.</summary>
    public class HelpResultInfo
    {
        public string Oid;
        public string Code;
        public string Name;
    }

    public class HelpResultInfoArgs : EventArgs
    {
        public string ColumnName;
        public HelpResultInfo[] HelpResult;
    }
    public delegate void HelpResultInfoHandler(object sender, HelpResultInfoArgs e);

    /// <summary>Binds a control's property to a column both ways: an edit goes into the current row at once,
    /// and a value written into the current row from code shows in the control. What is typed stays as
    /// typed; an empty box stores NULL in a number column, and NULL shows as the null value.</summary>
    internal static class TwoWayBinding
    {
        public static void Bind(System.Windows.Forms.Control control, string property, DataTable table, string column, object nullValue)
        {
            control.DataBindings.Clear();
            Binding binding = new Binding(property, table, column, false, DataSourceUpdateMode.Never, nullValue);
            binding.Format += delegate(object sender, ConvertEventArgs e)
            {
                if (e.Value == null || e.Value is DBNull) e.Value = nullValue;
            };
            control.DataBindings.Add(binding);
            PropertyDescriptor shown = TypeDescriptor.GetProperties(control)[property];
            Type type = table.Columns[column].DataType;
            bool writing = false;
            Func<DataRowView> currentRow = () => binding.BindingManagerBase.Count > 0 ? binding.BindingManagerBase.Current as DataRowView : null;
            EventHandler write = null;
            write = delegate
            {
                if (control.DataBindings[property] != binding) { shown.RemoveValueChanged(control, write); return; }
                DataRowView current = currentRow();
                if (current == null) return;
                object value = shown.GetValue(control);
                string text = Convert.ToString(value);
                if (text.Length == 0 && current[column] is DBNull) return;
                if (type != typeof(string))
                {
                    if (text.Trim().Length == 0) value = DBNull.Value;
                    else
                    {
                        try { value = Convert.ChangeType(text, type); }
                        catch (FormatException) { return; }
                        catch (OverflowException) { return; }
                    }
                }
                if (Equals(current[column], value)) return;
                writing = true;
                try { current[column] = value; }
                finally { writing = false; }
            };
            shown.AddValueChanged(control, write);
            DataColumnChangeEventHandler refresh = null;
            refresh = delegate(object sender, DataColumnChangeEventArgs e)
            {
                if (control.DataBindings[property] != binding || control.IsDisposed) { table.ColumnChanged -= refresh; return; }
                if (writing) return;
                DataRowView current = currentRow();
                if (current != null && current.Row == e.Row && string.Equals(e.Column.ColumnName, column, StringComparison.OrdinalIgnoreCase))
                    binding.ReadValue();
            };
            table.ColumnChanged += refresh;
        }
    }

    /// <summary>A text box that binds both ways to a column of a table.</summary>
    public class TextBoxEx : TextBox
    {
        public bool AcceptReturn { get; set; }
        public bool AcceptTab { get; set; }
        public string CodeField { get; set; }
        public string NameField { get; set; }
        public string OidField { get; set; }
        public string CodeValue { get; set; } = "";
        public string NameValue { get; set; } = "";
        public string OidValue { get; set; } = "";
        public bool ConvertNeed { get; set; }
        public bool EnterKeySupport { get; set; }
        public Image HelpImage { get; set; }
        public EnumHelpType HelpType { get; set; }
        public string MaskFormat { get; set; }
        public bool NeedValid { get; set; }
        public string PromptChar { get; set; }
        public string StandardParameterCodeValue { get; set; }
        public string StandardParameterNameValue { get; set; }
        public string StandardParameterOidValue { get; set; }
        public string StandardParameterTextValue { get; set; }
        public TextboxType Type { get; set; }
        public bool UseValue { get; set; }
        public string ValidString { get; set; }

        /// <summary>Raised when the box is about to lose the focus; ActionContinue false keeps it.</summary>
        public event ActionContinueEventHandler LostFocusBefore;
        public event EventHandler Load;

        public void BindData(string property, DataTable table, string column)
        {
            TwoWayBinding.Bind(this, property, table, column, "");
        }

        /// <summary>The row of the bound table that the box shows now, if any.</summary>
        protected DataRow BoundRow
        {
            get
            {
                if (DataBindings.Count == 0) return null;
                var view = DataBindings[0].BindingManagerBase.Count > 0 ? DataBindings[0].BindingManagerBase.Current as DataRowView : null;
                return view == null ? null : view.Row;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null) Load(this, EventArgs.Empty);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            var args = new ActionContinueEventArgs();
            if (LostFocusBefore != null) LostFocusBefore(this, args);
            if (!args.ActionContinue) e.Cancel = true;
            base.OnValidating(e);
        }
    }

    /// <summary>A text box with a help list (F2 or double-click): the rows of SelectInfo's table that WhereInfo allows.</summary>
    public class TextHelp : TextBoxEx
    {
        public object AccConditionControls { get; set; }
        public string AccConditionControlsTxt { get; set; }
        public string AccWhereInfo { get; set; }
        public object BelongInClassInstance { get; set; }
        public string ControlName { get; set; }
        public string FiscalYear { get; set; }
        public string HelpDescription { get; set; }
        public string HelpInfo { get; set; }
        public object PostConditionControls { get; set; }
        public string PostConditionControlsTxt { get; set; }
        public object PreConditionControls { get; set; }
        public string PreConditionControlsTxt { get; set; }
        public string SelectInfo { get; set; }
        public string WhereInfo { get; set; }
        /// <summary>Further columns of the help table shown in the list, comma-separated.</summary>
        public string OtherDBFields { get; set; }

        public event TextBoxCancelEventHandler BeforeNeedHelp;
        public event EventHandler AfterNeedHelp;
        public event EventHandler AfterLoseFocus;

        /// <summary>The help list's SQL: SelectInfo with its typed-code condition dropped, filtered by WhereInfo.</summary>
        public static string HelpSql(string selectInfo, string whereInfo, string otherFields)
        {
            string sql = Regex.Replace(selectInfo, @"[\w.]+\s*=\s*'@@'", "1=1");
            if (!string.IsNullOrEmpty(otherFields))
                sql = Regex.Replace(sql, @"\s+FROM\s+", "," + otherFields + " FROM ", RegexOptions.IgnoreCase);
            if (!string.IsNullOrEmpty(whereInfo) && whereInfo.Trim().Length > 0)
                sql += Regex.IsMatch(sql, @"\bWHERE\b", RegexOptions.IgnoreCase) ? " AND (" + whereInfo + ")" : " WHERE (" + whereInfo + ")";
            return sql;
        }

        /// <summary>Opens the help list; a pick fills the values, the bound row and the text.</summary>
        public void ShowHelp()
        {
            if (ReadOnly || !Enabled || string.IsNullOrEmpty(SelectInfo)) return;
            var before = new TextBoxCancelEventArgs();
            if (BeforeNeedHelp != null) BeforeNeedHelp(this, before);
            if (before.Cancel) return;
            DataTable rows = PubFunctionClient.Current.ExecSQL(HelpSql(SelectInfo, WhereInfo, OtherDBFields)).Tables[0];
            DataRow pick = HelpForm.Choose(HelpDescription, rows, FindForm());
            if (pick == null) return;
            Pick(pick);
            if (AfterNeedHelp != null) AfterNeedHelp(this, EventArgs.Empty);
        }

        protected virtual void Pick(DataRow pick)
        {
            OidValue = pick[0].ToString();
            CodeValue = pick[1].ToString();
            NameValue = pick[2].ToString();
            DataRow row = BoundRow;
            if (row != null)
            {
                SetColumn(row, OidField, OidValue);
                SetColumn(row, CodeField, CodeValue);
                SetColumn(row, NameField, NameValue);
                DataBindings[0].ReadValue();
            }
            else
                Text = NameValue;
        }

        private static void SetColumn(DataRow row, string column, string value)
        {
            if (!string.IsNullOrEmpty(column) && row.Table.Columns.Contains(column)) row[column] = value;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) ShowHelp();
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            ShowHelp();
            base.OnDoubleClick(e);
        }

        /// <summary>Leaving the box, read-only or not, raises AfterLoseFocus.</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (AfterLoseFocus != null) AfterLoseFocus(this, e);
        }
    }

    /// <summary>The help list window: a grid of the rows, OK picks the selected one.</summary>
    public class HelpForm : Form
    {
        private readonly DataGridView list = new DataGridView();
        private readonly DataTable rows;

        private HelpForm(string title, DataTable rows)
        {
            this.rows = rows;
            Text = string.IsNullOrEmpty(title) ? "帮助" : title;
            Size = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            list.Name = "list";
            list.Dock = DockStyle.Fill;
            list.ReadOnly = true;
            list.AllowUserToAddRows = false;
            list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            list.MultiSelect = false;
            list.DataSource = rows;
            list.DoubleClick += delegate { DialogResult = DialogResult.OK; };

            var ok = new Button { Name = "btnOk", Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>Enter picks the selected row (the list would move down a row).</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData != Keys.Enter) return base.ProcessCmdKey(ref msg, keyData);
            DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>Selects the row whose code (second column) is given.</summary>
        public void Select(string code)
        {
            foreach (DataGridViewRow row in list.Rows)
                if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() == code)
                {
                    list.CurrentCell = row.Cells[1];
                    return;
                }
            throw new ArgumentException("No such code in the help list: " + code);
        }

        public static DataRow Choose(string title, DataTable rows, IWin32Window owner)
        {
            using (var form = new HelpForm(title, rows))
            {
                if (form.ShowDialog(owner) != DialogResult.OK || form.list.CurrentRow == null) return null;
                return ((DataRowView)form.list.CurrentRow.DataBoundItem).Row;
            }
        }
    }

    public class NoKeyUpCombo : ComboBox
    {
    }

    /// <summary>Two radio buttons: the first gives RadioValue "1", the second "0"; neither checked
    /// (bound to NULL, or set to any other value) gives "".</summary>
    public class RadioButtonList : UserControl
    {
        private readonly RadioButton first = new RadioButton();
        private readonly RadioButton second = new RadioButton();

        public event CheckedChangedEventHandler CheckedChanged;
        /// <summary>Raised with CheckedChanged; data binding listens to it.</summary>
        public event EventHandler RadioValueChanged;

        public RadioButtonList()
        {
            first.Dock = DockStyle.Left;
            second.Dock = DockStyle.Fill;
            first.AutoSize = true;
            first.Checked = true;
            Controls.Add(second);
            Controls.Add(first);
            first.CheckedChanged += OnChecked;
            second.CheckedChanged += OnChecked;
        }

        private void OnChecked(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            if (RadioValueChanged != null) RadioValueChanged(this, EventArgs.Empty);
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }

        public string Text1 { get { return first.Text; } set { first.Text = value; } }
        public string Text2 { get { return second.Text; } set { second.Text = value; } }

        [Bindable(true)]
        public string RadioValue
        {
            get { return first.Checked ? "1" : second.Checked ? "0" : ""; }
            set { first.Checked = value == "1"; second.Checked = value == "0"; }
        }

        public void BindData(string property, DataTable table, string column)
        {
            TwoWayBinding.Bind(this, property, table, column, "");
        }
    }
}
