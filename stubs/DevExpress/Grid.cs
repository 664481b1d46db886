// Stand-in for the DevExpress XtraGrid (not served by any registry): a UserControl showing its view's rows in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
    }

    public class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
        public bool ApplyToRow { get; set; }
        public string Name { get; set; }
    }

    public class GridControlViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;
        private ToolTipController toolTipController;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window
            };
            CaptionLabel = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            FindBox = new TextBox { Dock = DockStyle.Top, Visible = false };
            Controls.Add(Grid);
            Controls.Add(FindBox);
            Controls.Add(CaptionLabel);
            Grid.MouseDoubleClick += (s, e) => OnDoubleClick(new DXMouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta));
        }

        internal DataGridView Grid { get; }
        internal Label CaptionLabel { get; }
        // The find panel (OptionsFind.AlwaysVisible): its text is the view's FindFilterText.
        internal TextBox FindBox { get; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                (mainView as GridView)?.Bind();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
            }
        }

        public GridControlViewCollection ViewCollection { get; } = new GridControlViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public IDXMenuManager MenuManager { get; set; }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this, Grid);
            }
        }

        /// <summary>
        /// Always gives MainView whatever the point, whereas DevExpress gives the view under the
        /// point, such as a detail view.
        /// </summary>
        public BaseView GetViewAt(Point point)
        {
            return MainView;
        }

        public void RefreshDataSource()
        {
            (mainView as GridView)?.Bind();
        }

        // The shown columns (captions) and rows, as an .xlsx file (ClosedXML).
        public void ExportToXlsx(string filePath)
        {
            // The file holds only the caption row and the rows' values, with no formats, colours,
            // groups or summaries, unlike the DevExpress export of the view's layout.
            DataTable data = ShownData();
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Hoja1");
                for (int c = 0; c < data.Columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = data.Columns[c].ColumnName;
                for (int r = 0; r < data.Rows.Count; r++)
                    for (int c = 0; c < data.Columns.Count; c++)
                        sheet.Cell(r + 2, c + 1).Value = ClosedXML.Excel.XLCellValue.FromObject(data.Rows[r][c] == DBNull.Value ? null : data.Rows[r][c]);
                book.SaveAs(filePath);
            }
        }

        // A window with the rows as they would print.
        public void ShowRibbonPrintPreview()
        {
            // A plain window holding a second read-only DataGridView stands in for the DevExpress
            // ribbon print preview; nothing is laid out as pages or printed.
            var preview = new Form { Text = "Vista previa", Size = new Size(900, 500), StartPosition = FormStartPosition.CenterParent };
            preview.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = ShownData() });
            preview.ShowDialog(FindForm());
        }

        private DataTable ShownData()
        {
            var view = (GridView)MainView;
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.Order).ToList();
            var data = new DataTable();
            foreach (GridColumn column in columns)
                data.Columns.Add(column.GetCaption(), typeof(object));
            for (int r = 0; r < view.DataRowCount; r++)
                data.Rows.Add(columns.Select(c => view.GetRowCellValue(r, c.FieldName)).ToArray());
            return data;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            (mainView as GridView)?.Bind();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
        }

        public string FilterString { get; }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                if (item is GridColumnSummaryItem columnItem)
                    Add(columnItem);
        }
    }

    public class GridColumn : Component
    {
        private string fieldName = "";
        private string caption = "";
        private bool visible;
        private int visibleIndex = -1;

        public GridView View { get; internal set; }

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? ""; Changed(); }
        }

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public string Name { get; set; }
        public int Width { get; set; } = 75;
        public int MaxWidth { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnGroupInterval GroupInterval { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        internal int Order => visibleIndex < 0 ? int.MaxValue : visibleIndex;

        public string GetCaption()
        {
            return string.IsNullOrEmpty(caption) ? fieldName : caption;
        }

        private void Changed()
        {
            View?.LayoutColumns();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => c.FieldName == fieldName);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, GridColumn column)
        {
            column.View = view;
            base.InsertItem(index, column);
            view.LayoutColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutColumns();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
                column.View = null;
            base.ClearItems();
            view.LayoutColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null)
                {
                    if (value.MainView == null)
                        value.MainView = this;
                    OnGridControlChanged();
                }
            }
        }

        internal virtual void OnGridControlChanged()
        {
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    public abstract class ColumnView : BaseView
    {
        public abstract int DataRowCount { get; }

        public abstract object GetRow(int rowHandle);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// MultiSelect is never read, and the DataGridView keeps its own default of allowing
        /// several selected rows, whereas DevExpress allows only one selected row unless
        /// MultiSelect is true.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
    }

    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items)
        {
            foreach (GridColumnSortInfo item in items)
                Add(item);
        }
    }

    public class ViewFilter
    {
        private readonly GridView view;
        private readonly Dictionary<GridColumn, ColumnFilterInfo> filters = new Dictionary<GridColumn, ColumnFilterInfo>();

        internal ViewFilter(GridView view)
        {
            this.view = view;
        }

        public int Count => filters.Count;

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            filters[column] = filter;
            view.ApplyFilter();
        }

        public void Clear()
        {
            filters.Clear();
            view.ApplyFilter();
        }

        internal IEnumerable<string> Expressions => filters.Values.Select(f => f.FilterString).Where(s => !string.IsNullOrEmpty(s));
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, GridRowIndicatorInfo info, int rowHandle)
        {
            Cache = cache;
            Bounds = bounds;
            Info = info;
            RowHandle = rowHandle;
        }

        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public GridRowIndicatorInfo Info { get; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public class GridRowIndicatorInfo
    {
        public bool IsRowIndicator { get; internal set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    // The rows shown are those of the grid's DataSource (a DataView over a DataTable, or any list).
    public class GridView : ColumnView
    {
        private DataGridView grid;
        private object rows;
        private string findFilterText = "";
        private string viewCaption;
        private bool initializing;
        private int focusedRowHandle;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;

        public GridColumnCollection Columns { get; }
        public ViewFilter ActiveFilter { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public string ViewCaption
        {
            get => viewCaption;
            set
            {
                viewCaption = value;
                if (GridControl != null)
                    GridControl.CaptionLabel.Text = value;
            }
        }

        /// <summary>
        /// GroupCount is only stored; this stub never groups rows, so a column's GroupIndex has no
        /// effect on what is shown.
        /// </summary>
        public int GroupCount { get; set; }

        public string FindFilterText
        {
            get => findFilterText;
            set
            {
                findFilterText = value ?? "";
                if (GridControl != null && GridControl.FindBox.Text != findFilterText)
                    GridControl.FindBox.Text = findFilterText;
                ApplyFilter();
            }
        }

        public override int DataRowCount => rows is IList list ? list.Count : 0;

        /// <summary>
        /// RowCount equals DataRowCount here because there are no group rows; in DevExpress,
        /// RowCount also counts group rows.
        /// </summary>
        public int RowCount => DataRowCount;

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (grid != null && value >= 0 && value < grid.Rows.Count && grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible) is DataGridViewColumn first)
                    grid.CurrentCell = grid.Rows[value].Cells[first.Index];
                SetFocused(value);
            }
        }

        /// <summary>
        /// A row handle here is a position in the filtered list (with no negative handles for group
        /// rows, as DevExpress uses), so the handle 2 is the third row that passes the filter.
        /// </summary>
        public override object GetRow(int rowHandle)
        {
            return rows is IList list && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(focusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            return property?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row != null)
                TypeDescriptor.GetProperties(row)[fieldName]?.SetValue(row, value);
            grid?.InvalidateRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SelectRow(int rowHandle)
        {
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count)
                grid.Rows[rowHandle].Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            if (grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count)
                grid.Rows[rowHandle].Selected = false;
        }

        public bool IsRowSelected(int rowHandle)
        {
            return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count && grid.Rows[rowHandle].Selected;
        }

        public int[] GetSelectedRows()
        {
            if (grid == null)
                return new int[0];
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public void ClearSelection()
        {
            grid?.ClearSelection();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (grid == null)
                return info;
            // GroupPanel and Footer are never returned, since this stub draws neither a group
            // panel nor a footer.
            if (GridControl.CaptionLabel.Visible && GridControl.CaptionLabel.Bounds.Contains(point))
            {
                info.HitTest = GridHitTest.ViewCaption;
                return info;
            }
            DataGridView.HitTestInfo hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            info.RowHandle = hit.RowIndex;
            info.Column = hit.ColumnIndex >= 0 ? ColumnAt(hit.ColumnIndex) : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnButton;
                    break;
                default:
                    info.HitTest = GridHitTest.None;
                    break;
            }
            return info;
        }

        public void PopulateColumns()
        {
            bool wasInitializing = initializing;
            initializing = true;
            Columns.Clear();
            DataColumnCollection columns = (rows as DataView)?.Table.Columns;
            foreach (PropertyDescriptor property in ItemProperties())
                Columns.Add(new GridColumn { FieldName = property.Name, Caption = columns != null && columns.Contains(property.Name) ? columns[property.Name].Caption : property.DisplayName, Visible = true });
            initializing = wasInitializing;
            LayoutColumns();
        }

        public void BestFitColumns()
        {
            grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// Does nothing, since this stub shows no groups.
        /// </summary>
        public void ExpandAllGroups()
        {
        }

        public void ClearGrouping()
        {
            foreach (GridColumn column in Columns)
                column.GroupIndex = -1;
        }

        /// <summary>
        /// BeginSort and EndSort do nothing, and SortInfo is never applied to the rows, so the rows
        /// keep the data source's order, unlike DevExpress, which sorts by SortInfo.
        /// </summary>
        public void BeginSort()
        {
        }

        public void EndSort()
        {
        }

        public override void BeginInit()
        {
            initializing = true;
        }

        public override void EndInit()
        {
            initializing = false;
            LayoutColumns();
        }

        internal override void OnGridControlChanged()
        {
            DataGridView g = GridControl.Grid;
            if (grid == g)
                return;
            grid = g;
            GridControl.CaptionLabel.Text = viewCaption;
            GridControl.FindBox.Text = findFilterText;
            GridControl.FindBox.TextChanged += (s, e) => FindFilterText = GridControl.FindBox.Text;
            g.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.F && GridControl.FindBox.Visible)
                    GridControl.FindBox.Focus();
            };
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CurrentCellChanged += (s, e) =>
            {
                if (g.CurrentCell != null)
                    SetFocused(g.CurrentCell.RowIndex);
            };
            g.MouseDown += (s, e) => MouseDown?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, e.X + g.Left, e.Y + g.Top, e.Delta));
            Label caption = GridControl.CaptionLabel;
            caption.MouseDown += (s, e) => MouseDown?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, e.X + caption.Left, e.Y + caption.Top, e.Delta));
            g.MouseDoubleClick += (s, e) => DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X + g.Left, e.Y + g.Top, e.Delta));
            Bind();
        }

        private void SetFocused(int rowHandle)
        {
            focusedRowHandle = rowHandle;
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;
        }

        private PropertyDescriptorCollection ItemProperties()
        {
            object source = GridControl?.DataSource;
            if (source == null)
                return PropertyDescriptorCollection.Empty;
            return ListBindingHelper.GetListItemProperties(source);
        }

        // Binds the grid control's DataSource: columns are made from it when the view has none.
        internal void Bind()
        {
            if (GridControl == null || grid == null)
                return;
            object source = GridControl.DataSource;
            if (source is DataTable table)
                rows = new DataView(table);
            else if (source is DataView view)
                rows = new DataView(view.Table, view.RowFilter, view.Sort, view.RowStateFilter);
            else if (source is DataSet set && set.Tables.Count > 0)
                rows = new DataView(set.Tables[0]);
            else
                rows = source as IList;
            if (Columns.Count == 0 && source != null)
                PopulateColumns();
            ApplyFilter();
            grid.DataSource = rows;
            LayoutColumns();
            focusedRowHandle = DataRowCount > 0 ? 0 : -1;
        }

        internal void ApplyFilter()
        {
            if (!(rows is DataView view))
                return;
            // Each filter string is given to DataView.RowFilter, so it is read with DataTable
            // expression syntax and not with the DevExpress criteria language; a lone filter
            // "Estado = 'A'" becomes the RowFilter "(Estado = 'A')".
            var parts = ActiveFilter.Expressions.Select(f => "(" + f + ")").ToList();
            string text = findFilterText.Trim().Trim('"');
            if (text.Length > 0)
            {
                string pattern = "'%" + EscapeLike(text) + "%'";
                var any = Columns.Where(c => c.Visible && view.Table.Columns.Contains(c.FieldName))
                    .Select(c => "Convert([" + c.FieldName.Replace("]", "\\]") + "], 'System.String') LIKE " + pattern).ToList();
                parts.Add(any.Count > 0 ? "(" + string.Join(" OR ", any) + ")" : "(1 = 0)");
            }
            view.RowFilter = string.Join(" AND ", parts);
        }

        private static string EscapeLike(string text)
        {
            var chars = text.Replace("'", "''").Select(ch => ch == '[' || ch == ']' || ch == '*' || ch == '%' ? "[" + ch + "]" : ch.ToString());
            return string.Concat(chars);
        }

        // Rebuilds the DataGridView columns from the visible GridColumns in VisibleIndex order.
        internal void LayoutColumns()
        {
            if (grid == null || initializing)
                return;
            GridControl.CaptionLabel.Visible = OptionsView.ShowViewCaption;
            GridControl.FindBox.Visible = OptionsFind.AlwaysVisible;
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.Columns.Clear();
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.Order))
            {
                // Each column becomes a plain text column: Width, MaxWidth, summaries and any
                // ColumnEdit other than an image combo are not applied, unlike DevExpress.
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = column.FieldName,
                    HeaderText = column.GetCaption(),
                    Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name,
                    Tag = column
                });
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            if (column.ColumnEdit is RepositoryItemImageComboBox combo)
            {
                ImageComboBoxItem item = combo.Items.Cast<ImageComboBoxItem>().FirstOrDefault(i => Equals(Convert.ToString(i.Value), Convert.ToString(e.Value)));
                if (item != null)
                {
                    e.Value = item.Description;
                    e.FormattingApplied = true;
                }
            }
            else if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                e.CellStyle.Format = column.DisplayFormat.FormatString;
            }
            // Only FormatConditionRuleValue rules are applied, and only as a back colour; rules of
            // other types are skipped, unlike DevExpress.
            foreach (GridFormatRule rule in FormatRules)
            {
                if (rule.Column == null || !(rule.Rule is FormatConditionRuleValue value) || !(rule.ApplyToRow || rule.Column == column))
                    continue;
                if (value.Matches(GetRowCellValue(e.RowIndex, rule.Column.FieldName)))
                    e.CellStyle.BackColor = value.FillColor;
            }
            var appearance = new AppearanceObject();
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column.FieldName), appearance));
            if (!appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = appearance.ForeColor;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != -1 || CustomDrawRowIndicator == null)
                return;
            e.PaintBackground(e.ClipBounds, true);
            var args = new RowIndicatorCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, new GridRowIndicatorInfo { IsRowIndicator = e.RowIndex >= 0 }, e.RowIndex);
            CustomDrawRowIndicator(this, args);
            if (args.Handled)
                e.Handled = true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Column, ColumnButton, RowIndicator, GroupPanel, Footer, ViewCaption }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
        public bool InRowCell => HitTest == GridHitTest.RowCell;
    }
}
