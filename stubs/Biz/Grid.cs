// Stand-in for the client platform (Biz.Control): the list grid, its table style and its columns,
// with the column help that fills a picked account into the row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.GS.Public.Biz.Control
{
    public class DataGridEx : DataGrid
    {
        /// <summary>The platform's help definitions: a help name and the id, code and name columns it lists.</summary>
        private static readonly Dictionary<string, string> HelpTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ZJZH", "ZJZH_ZHNM,ZJZH_ZHBH,ZJZH_MC" }
        };

        public bool AutoShowNewRow { get; set; }
        public bool EnterKeySupport { get; set; }
        public bool FullRowSelect { get; set; }
        public bool HoverRow { get; set; }
        public bool NeedBorder { get; set; }
        public bool NeedOrder { get; set; }
        public bool NeedSort { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowRowSequenceNumber { get; set; }
        public bool ShowSelectAllMenu { get; set; }
        public bool ShowSelectCancelMenu { get; set; }
        public string StandardParameter { get; set; }

        public event HelpResultInfoHandler HelpBefore;
        public event HelpResultInfoHandler Help;

        /// <summary>The number of rows of the bound list.</summary>
        public int RowsCount
        {
            get
            {
                if (DataSource == null || BindingContext == null) return 0;
                return BindingContext[DataSource, DataMember].Count;
            }
        }

        /// <summary>Opens the help list of the current cell's column (F2 or double-click on a help column).</summary>
        public void ShowHelp()
        {
            if (TableStyles.Count == 0 || CurrentCell.ColumnNumber < 0) return;
            var column = TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber] as DataGridTextBoxColumnEx;
            string fields;
            if (column == null || !column.NeedHelp || !HelpTables.TryGetValue(column.HelpName ?? "", out fields)) return;
            var args = new HelpResultInfoArgs { ColumnName = column.MappingName };
            if (HelpBefore != null) HelpBefore(this, args);
            string table = column.HelpName;
            string sql = "SELECT " + fields + " FROM " + table;
            if (!string.IsNullOrEmpty(column.HelpWhere) && column.HelpWhere.Trim().Length > 0) sql += " WHERE (" + column.HelpWhere + ")";
            DataRow pick = HelpForm.Choose(table, PubFunctionClient.Current.ExecSQL(sql).Tables[0], FindForm());
            if (pick == null) return;
            args.HelpResult = new[] { new HelpResultInfo { Oid = pick[0].ToString(), Code = pick[1].ToString(), Name = pick[2].ToString() } };
            if (Help != null) Help(this, args);
            Refresh();
        }

        /// <summary>A read-only list still lets the user tick a check-box column that is not read-only
        /// itself: a click on such a cell flips the value in the bound row. Without NeedSort a click on
        /// a column header does not sort the list.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!NeedSort && HitTest(e.X, e.Y).Type == HitTestType.ColumnHeader) return;
            Tick(e);
            base.OnMouseDown(e);
        }

        private void Tick(MouseEventArgs e)
        {
            if (!ReadOnly || e.Button != MouseButtons.Left || TableStyles.Count == 0 || DataSource == null) return;
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type != HitTestType.Cell || hit.Column >= TableStyles[0].GridColumnStyles.Count) return;
            var column = TableStyles[0].GridColumnStyles[hit.Column] as DataGridBoolColumn;
            var row = ((CurrencyManager)BindingContext[DataSource, DataMember]).List[hit.Row] as DataRowView;
            if (column == null || column.ReadOnly || row == null) return;
            object value = row.Row[column.MappingName];
            row.Row[column.MappingName] = !(value is bool && (bool)value);
        }

        // The bound list, watched so that values changed by code (an audit's new status, ticking every
        // row) show at once: Mono's DataGrid does not repaint them by itself.
        private IBindingList watched;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (watched != null) watched.ListChanged -= ListChanged;
            if (manager != null)
            {
                manager.PositionChanged -= PositionMoved;
                manager.CurrentChanged -= CurrentMoved;
            }
            manager = DataSource == null || BindingContext == null ? null : (CurrencyManager)BindingContext[DataSource, DataMember];
            watched = manager == null ? null : manager.List as IBindingList;
            if (watched != null) watched.ListChanged += ListChanged;
            if (manager != null)
            {
                manager.PositionChanged += PositionMoved;
                manager.CurrentChanged += CurrentMoved;
                PositionMoved(this, EventArgs.Empty);
            }
            // A read-only list takes no new rows; Mono would otherwise edit a new row it never shows
            // and fail on entering an empty list.
            var view = watched as DataView;
            if (view != null && ReadOnly) view.AllowNew = false;
            if (letGo) return;
            if (table != null)
            {
                table.RowChanging -= FirstRow;
                table.RowChanged -= FirstRow;
            }
            table = DataSource as DataTable;
            if (table != null)
            {
                table.RowChanging += FirstRow;
                table.RowChanged += FirstRow;
            }
        }

        // Mono's CurrencyManager raises only CurrentChanged when the current row is deleted and another
        // row takes its place, so neither the grid, nor the bound boxes, nor the list-card form would
        // follow: the grid raises PositionChanged for it.
        private CurrencyManager manager;
        private DataRow shownRow;

        private void PositionMoved(object sender, EventArgs e)
        {
            var current = manager.Position >= 0 && manager.Position < manager.Count ? manager.Current as DataRowView : null;
            shownRow = current == null ? null : current.Row;
        }

        private void CurrentMoved(object sender, EventArgs e)
        {
            if (shownRow == null || manager.Count == 0 || (shownRow.RowState != DataRowState.Deleted && shownRow.RowState != DataRowState.Detached)) return;
            shownRow = null;
            typeof(CurrencyManager).GetMethod("OnPositionChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { EventArgs.Empty });
        }

        // Mono's DataGrid fails on the first row added to an empty list (it moves to the row before it
        // knows of it, and then ignores every later choice of a cell), so the grid lets go of the list
        // while that row goes in.
        private DataTable table;
        private bool letGo;

        private void FirstRow(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Add || BindingContext == null) return;
            if (!letGo && BindingContext[table, DataMember].Count == 0)
            {
                letGo = true;
                SetDataBinding(null, DataMember);
            }
            else if (letGo && e.Row.RowState != DataRowState.Detached)
            {
                SetDataBinding(table, DataMember);
                letGo = false;
            }
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged || IsDisposed) return;
            // A read-only grid keeps no edit: the current cell shows its row's value, not the one it was entered with.
            DataGridCell cell = CurrentCell;
            if (ReadOnly && TableStyles.Count > 0 && cell.ColumnNumber >= 0 && cell.ColumnNumber < TableStyles[0].GridColumnStyles.Count)
                EndEdit(TableStyles[0].GridColumnStyles[cell.ColumnNumber], cell.RowNumber, true);
            Invalidate();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F2) { ShowHelp(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class DataGridExTableStyle : DataGridTableStyle
    {
    }

    public class DataGridTextBoxColumnEx : DataGridTextBoxColumn
    {
        public string CodeField { get; set; }
        public bool ContextMenuEnabled { get; set; }
        public string CustomFormat { get; set; }
        public string EditText { get { return TextBox.Text; } set { TextBox.Text = value; } }
        public bool FilterField { get; set; }
        public string HelpCode { get; set; }
        public string HelpFiscalYear { get; set; }
        public string HelpName { get; set; }
        public string HelpQueryWhere { get; set; }
        public string HelpWhere { get; set; }
        public TextboxInputType InputType { get; set; }
        public bool IsNum { get; set; }
        public int MaxLength { get; set; }
        public bool NeedHelp { get; set; }
        public string StandardParameter { get; set; }
        public string Text { get { return HeaderText; } set { HeaderText = value; } }
        public bool Visible { get; set; } = true;

        /// <summary>A read-only cell opens no edit box (Mono's would go on showing the value it opened with).</summary>
        protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            if (readOnly || ReadOnly) return;
            base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
        }
    }
}
