// Stand-in for the client platform (ZJGL_ZJ.Pub.Control): the list-above, card-below bill form.
// On load it raises DictLoad, then GetData (the form hands back its DataSet), binds the grid, adds
// row 0 when the list is empty and AutoAddWhileNoRecords is set, raises CardBind and RowSelectChanged (with no row it empties the card),
// and only then the form's own Load handlers. Add, Delete, Save, Cancel and Back sit in pnlButton.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.ZJGL_ZJ.Pub.Control
{
    public class TopListBottomCard : BaseForm
    {
        protected PanelEx panelEx1;
        protected PanelEx panelEx2;
        protected Panel pageCtrl;
        protected DataGridEx grid1;
        protected ButtonEx btn_Add;
        protected ButtonEx btn_Del;
        protected ButtonEx btn_Save;
        protected ButtonEx btn_Cancle;
        protected ButtonEx btn_Back;

        /// <summary>The list's data, as GetData handed it over.</summary>
        protected DataSet ds;
        /// <summary>The position in the list, shared by the grid and the card.</summary>
        protected BindingManagerBase dataMgr;

        public bool AutoAddWhileNoRecords { get; set; }
        public EnumOprtMode OperationMode { get; set; }
        /// <summary>"A" while a new row is being added, "B" while browsing.</summary>
        public string State { get; set; } = "B";

        public event GridLoadEventHandler DictLoad;
        public event GridDataEventHandler GetData;
        public event GridCardEventHandler CardBind;
        public event GridOptEventHandler RowSelectChanged;
        public event GridOptEventHandler DataAdd;
        public event GridOptEventHandler DataDelete;
        public event GridCancelEventHandler DataValidate;
        public event GridSaveEventHandler DataSave;

        public TopListBottomCard()
        {
            panelEx1 = new PanelEx();
            panelEx2 = new PanelEx();
            pageCtrl = new Panel();
            grid1 = new DataGridEx { Name = "grid1", Dock = DockStyle.Fill, ReadOnly = true, CaptionVisible = false };
            panelEx2.Controls.Add(grid1);
            pnlOuter.Controls.Add(panelEx1);
            pnlOuter.Controls.Add(panelEx2);
            pnlOuter.Controls.Add(pageCtrl);
            btn_Add = Button("btn_Add", "增加(&A)", 8, Add);
            btn_Del = Button("btn_Del", "删除(&D)", 80, null);
            btn_Save = Button("btn_Save", "保存(&S)", 432, Save);
            btn_Cancle = Button("btn_Cancle", "取消(&C)", 504, Cancel);
            btn_Back = Button("btn_Back", "退出(&X)", 576, delegate { Close(); });
        }

        private ButtonEx Button(string name, string text, int x, EventHandler click)
        {
            var button = new ButtonEx { Name = name, Text = text, Location = new Point(x, 8), Size = new Size(66, 22) };
            button.Click += click;
            pnlButton.Controls.Add(button);
            return button;
        }

        protected DataRow CurrentRow
        {
            get
            {
                if (dataMgr == null || dataMgr.Position < 0 || dataMgr.Position >= ds.Tables[0].Rows.Count) return null;
                return ((DataRowView)dataMgr.Current).Row;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // after the form's own Click handlers, which read the card as it was before the row goes
                btn_Del.Click += Delete;
                if (DictLoad != null) DictLoad(this, EventArgs.Empty);
                LoadData();
            }
            base.OnLoad(e);
        }

        /// <summary>Fetches the list again (GetData) and binds the grid and the card to it.</summary>
        public void LoadData()
        {
            var args = new GridDataEventArgs();
            if (GetData != null) GetData(this, args);
            if (dataMgr != null) dataMgr.PositionChanged -= OnPositionChanged;
            ds = args.newDataSet ?? new DataSet();
            if (ds.Tables.Count == 0) ds.Tables.Add();
            DataTable table = ds.Tables[0];
            if (table.Rows.Count == 0 && AutoAddWhileNoRecords)
            {
                table.Rows.Add(table.NewRow());
            }
            if (grid1.TableStyles.Count > 0 && string.IsNullOrEmpty(grid1.TableStyles[0].MappingName))
                grid1.TableStyles[0].MappingName = table.TableName;
            grid1.DataSource = table;
            dataMgr = BindingContext[table];
            if (CardBind != null) CardBind(this, new GridCardEventArgs { Table = table });
            // after the card's bindings, so that RowSelectChanged finds the card showing the new row
            dataMgr.PositionChanged += OnPositionChanged;
            OnPositionChanged(this, EventArgs.Empty);
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            // raised only for a row: the forms read the current row without checking for one
            if (CurrentRow == null) ClearCard(panelEx1);
            else if (RowSelectChanged != null) RowSelectChanged(this, new GridEventArgs { Row = CurrentRow });
        }

        /// <summary>With no row in the list the card shows none: its boxes are emptied (Mono's bindings
        /// leave a box showing the last row it had).</summary>
        private static void ClearCard(System.Windows.Forms.Control card)
        {
            foreach (System.Windows.Forms.Control control in card.Controls)
            {
                if (control is TextBoxBase) control.Text = "";
                else if (!(control is DataGrid)) ClearCard(control);
            }
        }

        private void Add(object sender, EventArgs e)
        {
            if (ds == null) return;
            dataMgr.EndCurrentEdit();
            DataRow row = ds.Tables[0].NewRow();
            ds.Tables[0].Rows.Add(row);
            dataMgr.Position = ds.Tables[0].Rows.Count - 1;
            State = "A";
            if (DataAdd != null) DataAdd(this, new GridEventArgs { Row = row });
        }

        private void Delete(object sender, EventArgs e)
        {
            DataRow row = CurrentRow;
            if (row == null) return;
            dataMgr.EndCurrentEdit();
            if (DataDelete != null) DataDelete(this, new GridEventArgs { Row = row });
            if (row.RowState == DataRowState.Detached) return;
            row.Delete();
            if (row.RowState != DataRowState.Detached) row.AcceptChanges();
        }

        private void Save(object sender, EventArgs e)
        {
            if (ds == null) return;
            dataMgr.EndCurrentEdit();
            DataRow row = CurrentRow;
            if (row == null) return;
            var check = new GridCancelEventArgs { Row = row };
            if (DataValidate != null) DataValidate(this, check);
            if (check.Cancel) return;
            if (DataSave != null) DataSave(this, new GridSaveEventArgs { Row = row });
            State = "B";
        }

        private void Cancel(object sender, EventArgs e)
        {
            if (ds == null) return;
            dataMgr.CancelCurrentEdit();
            ds.RejectChanges();
            State = "B";
            OnPositionChanged(this, EventArgs.Empty);
        }
    }
}
