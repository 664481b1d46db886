// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: check-box row marking on a grid view.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    // Adds a check column in front of the view's columns; the checked rows (the grid's row objects,
    // DataRowView for a DataTable source) are kept here, so worker threads can read them.
    public class GridCheckBoxRowSelector
    {
        private readonly List<object> selection = new List<object>();
        private readonly DataGridView grid;
        private DataGridViewCheckBoxColumn checkColumn;
        private bool pending;
        private bool updating;

        public GridCheckBoxRowSelector(GridView view)
        {
            grid = view.GridControl?.Controls.OfType<DataGridView>().FirstOrDefault();
            if (grid == null)
                return;
            grid.ColumnRemoved += (s, e) => { if (e.Column == checkColumn) Defer(); };
            grid.ColumnAdded += (s, e) => { if (!HasColumn) Defer(); };
            grid.HandleCreated += (s, e) => EnsureColumn();
            grid.DataBindingComplete += (s, e) => Resync();
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.CellValueChanged += Grid_CellValueChanged;
            EnsureColumn();
        }

        private bool HasColumn => checkColumn != null && grid.Columns.Contains(checkColumn);

        public int SelectedCount
        {
            get { lock (selection) return selection.Count; }
        }

        public object GetSelectedRow(int index)
        {
            lock (selection)
                return index >= 0 && index < selection.Count ? selection[index] : null;
        }

        public void ClearSelection()
        {
            lock (selection)
                selection.Clear();
            if (grid == null || !HasColumn)
                return;
            updating = true;
            foreach (DataGridViewRow row in grid.Rows)
                row.Cells[checkColumn.Index].Value = false;
            updating = false;
        }

        private void Defer()
        {
            if (!pending && grid.IsHandleCreated && !grid.IsDisposed)
            {
                pending = true;
                grid.BeginInvoke((Action)EnsureColumn);
            }
        }

        private void EnsureColumn()
        {
            pending = false;
            if (grid.IsDisposed || HasColumn)
                return;
            checkColumn = new DataGridViewCheckBoxColumn
            {
                Name = "CheckMarkSelection",
                HeaderText = "",
                Width = 30,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
            grid.Columns.Insert(0, checkColumn);
            Resync();
        }

        // After a rebind the rows are new objects: keep the checked ones still shown, and show their marks.
        private void Resync()
        {
            if (!HasColumn)
                return;
            updating = true;
            lock (selection)
            {
                var kept = new List<object>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    object item = row.DataBoundItem;
                    bool isChecked = selection.Any(o => SameRow(o, item));
                    if (isChecked)
                        kept.Add(item);
                    row.Cells[checkColumn.Index].Value = isChecked;
                }
                selection.Clear();
                selection.AddRange(kept);
            }
            updating = false;
        }

        private static bool SameRow(object a, object b)
        {
            if (a is DataRowView va && b is DataRowView vb)
                return va.Row == vb.Row;
            return Equals(a, b);
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || !HasColumn || e.ColumnIndex != checkColumn.Index)
                return;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.Value = !(cell.Value is bool b && b);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (updating || e.RowIndex < 0 || !HasColumn || e.ColumnIndex != checkColumn.Index)
                return;
            DataGridViewRow row = grid.Rows[e.RowIndex];
            object item = row.DataBoundItem;
            bool isChecked = row.Cells[e.ColumnIndex].Value is bool b && b;
            lock (selection)
            {
                selection.RemoveAll(o => SameRow(o, item));
                if (isChecked)
                    selection.Add(item);
            }
        }
    }
}
