// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the displayed part of a view (a DataGridView, a footer strip and, for master rows, the nested detail grids).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows one view's rows in a DataGridView with the view's shown columns, and a footer strip with the
    /// column summaries. In the main panel an expanded master row is made taller and a nested (detail)
    /// panel with that row's detail rows is placed inside it.
    /// </summary>
    internal class GridPanel : Panel
    {
        private const int RowHeight = 22;
        private const int HeaderHeight = 24;
        private const int FooterHeight = 22;
        private const int Glyph = 9;

        private readonly GridControl owner;
        private readonly bool isMain;
        private readonly InnerGrid grid;
        private readonly FooterStrip footer;
        private readonly Dictionary<int, GridPanel> details = new Dictionary<int, GridPanel>();
        private readonly Dictionary<int, int> detailHeights = new Dictionary<int, int>();
        private readonly HashSet<int> pendingExpansions = new HashSet<int>();
        private List<DataRow> rows = new List<DataRow>();
        private bool building;
        private DataGridViewColumn dragColumn;
        private int placePasses;

        public GridPanel(GridControl owner, bool isMain)
        {
            this.owner = owner;
            this.isMain = isMain;
            BorderStyle = BorderStyle.FixedSingle;
            grid = new InnerGrid
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AllowUserToOrderColumns = true,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
                RowHeadersWidth = isMain ? 30 : 20,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                ColumnHeadersHeight = HeaderHeight,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            grid.RowTemplate.Height = RowHeight;
            footer = new FooterStrip(this) { Visible = false };
            Controls.Add(grid);
            Controls.Add(footer);

            grid.MouseUp += (s, e) => owner.ForwardMouseUp(grid, e);
            footer.MouseUp += (s, e) => owner.ForwardMouseUp(footer, e);
            grid.Scroll += (s, e) => Scrolled();
            grid.ScrollBarMoved += (s, e) => Scrolled();
            grid.Resize += (s, e) => RefitDetails();
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            grid.ColumnDisplayIndexChanged += Grid_ColumnDisplayIndexChanged;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.RowPostPaint += Grid_RowPostPaint;
            grid.CellPainting += Grid_CellPainting;
            grid.MouseClick += Grid_MouseClick;
            grid.MouseDown += Grid_MouseDown;
            grid.MouseUp += Grid_ColumnDrop;
        }

        /// <summary>The view shown.</summary>
        public GridView View { get; private set; }

        /// <summary>The nested detail panels currently created.</summary>
        internal IEnumerable<GridPanel> DetailPanels() => details.Values.ToList();

        /// <summary>
        /// Only the main panel can show master rows, so the rows of a detail grid never expand into
        /// a further level, whereas DevExpress nests detail levels to any depth.
        /// </summary>
        private bool ShowsMaster => isMain && View != null && View.IsMaster;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int footerHeight = footer.Visible ? FooterHeight : 0;
            Size size = ClientSize;
            grid.SetBounds(0, 0, size.Width, Math.Max(0, size.Height - footerHeight));
            footer.SetBounds(0, Math.Max(0, size.Height - footerHeight), size.Width, footerHeight);
        }

        #region Build

        /// <summary>Rebuilds the columns and rows from the view.</summary>
        public void Build(GridView view, List<DataRow> viewRows)
        {
            building = true;
            View = view;
            rows = viewRows ?? new List<DataRow>();
            foreach (GridPanel detail in details.Values)
            {
                grid.Controls.Remove(detail);
                detail.Dispose();
            }
            details.Clear();
            detailHeights.Clear();
            pendingExpansions.Clear();
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (view == null)
            {
                footer.Visible = false;
                building = false;
                return;
            }

            DataTable table = rows.Count > 0 ? rows[0].Table : null;
            List<GridColumn> columns = view.Columns.VisibleColumns();
            foreach (GridColumn column in columns)
            {
                // Clicking a header never sorts here, because SortMode is NotSortable; in the
                // DevExpress GridView, clicking a column header sorts by that column by default.
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    Name = column.FieldName,
                    HeaderText = column.Caption,
                    Width = column.Width,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    Tag = column
                };
                gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                bool number = table != null && table.Columns.Contains(column.FieldName) && IsNumber(table.Columns[column.FieldName].DataType);
                gridColumn.DefaultCellStyle.Alignment = ShowsMaster
                    ? (number ? DataGridViewContentAlignment.TopRight : DataGridViewContentAlignment.TopLeft)
                    : (number ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft);
                grid.Columns.Add(gridColumn);
            }
            // Every detail panel is read-only whatever its view's OptionsBehavior.Editable says;
            // in DevExpress a detail view's own Editable setting decides whether its cells can be
            // edited.
            grid.ReadOnly = !isMain || !view.OptionsBehavior.Editable;

            if (columns.Count > 0)
            {
                foreach (DataRow row in rows)
                {
                    var values = new object[columns.Count];
                    for (int i = 0; i < columns.Count; i++)
                        values[i] = row.Table.Columns.Contains(columns[i].FieldName) ? row[columns[i].FieldName] : null;
                    grid.Rows.Add(values);
                }
            }

            footer.Visible = view.OptionsView.ShowFooter;
            PerformLayout();
            if (ShowsMaster)
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                    if (view.GetMasterRowExpanded(i)) SetRowHeight(i, true);
            }
            if (isMain) FocusRow(view.FocusedRowHandle);
            else
            {
                // Detail grids keep no current cell or selection, and Grid_CurrentCellChanged
                // returns early for them, so a detail view's focused row is never updated;
                // DevExpress tracks a focused row in each detail view.
                grid.CurrentCell = null;
                grid.ClearSelection();
            }
            building = false;
            PlaceDetails();
            footer.Invalidate();
        }

        private static bool IsNumber(Type type)
        {
            return type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(long)
                || type == typeof(int) || type == typeof(short) || type == typeof(byte);
        }

        /// <summary>Makes the grid's current row the given one.</summary>
        public void FocusRow(int rowHandle)
        {
            bool wasBuilding = building;
            building = true;
            if (rowHandle >= 0 && rowHandle < grid.Rows.Count && grid.Columns.Count > 0)
            {
                DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).First();
                grid.CurrentCell = grid.Rows[rowHandle].Cells[first.Index];
            }
            building = wasBuilding;
        }

        #endregion

        #region Master rows

        /// <summary>Notes that a master row was expanded or collapsed; the display follows once the current work is done.</summary>
        public void QueueExpansion(int rowHandle)
        {
            if (!ShowsMaster) return;
            bool first = pendingExpansions.Count == 0;
            pendingExpansions.Add(rowHandle);
            if (!first || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)ApplyExpansions);
        }

        /// <summary>Gives the rows expanded or collapsed since the last call their height and detail panel.</summary>
        private void ApplyExpansions()
        {
            List<int> handles = pendingExpansions.ToList();
            pendingExpansions.Clear();
            if (IsDisposed || !ShowsMaster) return;
            foreach (int rowHandle in handles)
                if (rowHandle < grid.Rows.Count) SetRowHeight(rowHandle, View.GetMasterRowExpanded(rowHandle));
            grid.Rescroll();
            PlaceDetails();
            grid.Invalidate();
        }

        /// <summary>Fits the expanded rows to a new grid size.</summary>
        private void RefitDetails()
        {
            if (building || !ShowsMaster) return;
            foreach (int rowHandle in detailHeights.Keys.ToList()) SetRowHeight(rowHandle, true);
            PlaceDetails();
        }

        /// <summary>Gives an expanded row room for its detail panel, or the normal height back.</summary>
        private void SetRowHeight(int rowHandle, bool expand)
        {
            GridPanel detail;
            if (!expand)
            {
                detailHeights.Remove(rowHandle);
                if (details.TryGetValue(rowHandle, out detail))
                {
                    details.Remove(rowHandle);
                    grid.Controls.Remove(detail);
                    detail.Dispose();
                }
                grid.Rows[rowHandle].Height = RowHeight;
                return;
            }
            int height = DetailPanelHeight(rowHandle);
            detailHeights[rowHandle] = height;
            grid.Rows[rowHandle].Height = RowHeight + height + 6;
        }

        /// <summary>Height of the detail panel of a master row: its rows, within DetailHeight and the visible room.</summary>
        private int DetailPanelHeight(int rowHandle)
        {
            GridView detailView = View.DetailView;
            int count = rows[rowHandle].GetChildRows(View.DetailRelation).Length;
            int height = HeaderHeight + Math.Max(1, count) * RowHeight + 4 + (detailView.OptionsView.ShowFooter ? FooterHeight : 0);
            int columnsWidth = detailView.Columns.VisibleColumns().Sum(c => c.Width) + 20;
            if (columnsWidth > DetailPanelWidth()) height += SystemInformation.HorizontalScrollBarHeight;
            int room = grid.ClientSize.Height - HeaderHeight - RowHeight - 8 - (grid.HorizontalBarShown ? SystemInformation.HorizontalScrollBarHeight : 0);
            int least = HeaderHeight + RowHeight + 4 + SystemInformation.HorizontalScrollBarHeight;
            int limit = Math.Max(least, Math.Min(View.DetailHeight, room));
            return Math.Min(height, limit);
        }

        private int DetailPanelWidth()
        {
            return Math.Max(100, grid.ClientSize.Width - grid.RowHeadersWidth - SystemInformation.VerticalScrollBarWidth - 8);
        }

        /// <summary>Top of a row in the grid's client area, as the grid places it; int.MinValue when it is scrolled away.</summary>
        private int RowTop(int rowHandle)
        {
            Rectangle r = grid.GetRowDisplayRectangle(rowHandle, false);
            return r.Height > 0 ? r.Top : int.MinValue;
        }

        /// <summary>Puts the detail panel of each expanded row on screen inside its row (created when first seen); hides the others.</summary>
        private void PlaceDetails()
        {
            if (building || !ShowsMaster) return;
            // Hiding or showing a panel can make the grid scroll and place the panels anew; this pass then stops.
            int pass = ++placePasses;
            var shown = new Dictionary<int, int>();
            foreach (int i in detailHeights.Keys)
            {
                int top = RowTop(i);
                if (top != int.MinValue && top + RowHeight + 2 < grid.ClientSize.Height) shown[i] = top + RowHeight + 2;
            }
            foreach (KeyValuePair<int, GridPanel> pair in details)
            {
                if (shown.ContainsKey(pair.Key)) continue;
                pair.Value.Visible = false;
                if (pass != placePasses) return;
            }
            foreach (KeyValuePair<int, int> pair in shown)
            {
                GridPanel detail;
                if (!details.TryGetValue(pair.Key, out detail))
                {
                    detail = new GridPanel(owner, false);
                    details[pair.Key] = detail;
                    grid.Controls.Add(detail);
                    detail.SetBounds(0, 0, DetailPanelWidth(), detailHeights[pair.Key]);
                    detail.Build(View.DetailView, rows[pair.Key].GetChildRows(View.DetailRelation).ToList());
                }
                int width = Math.Min(DetailPanelWidth(), detail.View.Columns.VisibleColumns().Sum(c => c.Width) + 24 + SystemInformation.VerticalScrollBarWidth);
                detail.SetBounds(grid.RowHeadersWidth + 4, pair.Value, width, detailHeights[pair.Key]);
                detail.Visible = true;
                if (pass != placePasses) return;
            }
        }

        /// <summary>Draws the expand (+) or collapse (−) box in the row header of a master row.</summary>
        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!ShowsMaster || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var box = new Rectangle(e.RowBounds.Left + 4, e.RowBounds.Top + (RowHeight - Glyph) / 2, Glyph, Glyph);
            e.Graphics.FillRectangle(Brushes.White, box);
            e.Graphics.DrawRectangle(Pens.DimGray, box);
            int middleY = box.Top + Glyph / 2, middleX = box.Left + Glyph / 2;
            e.Graphics.DrawLine(Pens.Black, box.Left + 2, middleY, box.Right - 2, middleY);
            if (!View.GetMasterRowExpanded(e.RowIndex)) e.Graphics.DrawLine(Pens.Black, middleX, box.Top + 2, middleX, box.Bottom - 2);
        }

        /// <summary>Draws the cells of an expanded row on one line at its top (the detail panel covers the rest).</summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!ShowsMaster || e.RowIndex < 0 || e.ColumnIndex < 0 || grid.Rows[e.RowIndex].Height <= RowHeight) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle cell = e.CellBounds;
            using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, cell);
            using (var line = new Pen(grid.GridColor))
            {
                e.Graphics.DrawLine(line, cell.Right - 1, cell.Top, cell.Right - 1, cell.Top + RowHeight - 1);
                e.Graphics.DrawLine(line, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
            }
            bool right = e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight;
            var text = new Rectangle(cell.Left + 2, cell.Top, cell.Width - 5, RowHeight);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font ?? grid.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                (right ? TextFormatFlags.Right : TextFormatFlags.Left) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        /// <summary>A click on a master row's header expands or collapses that row.</summary>
        private void Grid_MouseClick(object sender, MouseEventArgs e)
        {
            if (!ShowsMaster || e.Button != MouseButtons.Left) return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.RowHeader || hit.RowIndex < 0 || hit.RowIndex >= rows.Count) return;
            if (e.Y > RowTop(hit.RowIndex) + RowHeight) return;
            View.SetMasterRowExpanded(hit.RowIndex, !View.GetMasterRowExpanded(hit.RowIndex));
        }

        #endregion

        #region User changes and hit test

        /// <summary>The rows or columns moved: the footer and the detail panels follow.</summary>
        private void Scrolled()
        {
            footer.Invalidate();
            PlaceDetails();
        }

        /// <summary>Pressing a column header starts moving that column; on a header border (the grid shows the split cursor) it resizes a column instead.</summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            dragColumn = null;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Left || hit.Type != DataGridViewHitTestType.ColumnHeader || hit.ColumnIndex < 0 || grid.Cursor == Cursors.VSplit) return;
            dragColumn = grid.Columns[hit.ColumnIndex];
        }

        /// <summary>Releasing a moved column header over another header puts the column there.</summary>
        private void Grid_ColumnDrop(object sender, MouseEventArgs e)
        {
            DataGridViewColumn moved = dragColumn;
            dragColumn = null;
            if (moved == null || moved.DataGridView != grid) return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.ColumnIndex < 0 || hit.ColumnIndex == moved.Index) return;
            moved.DisplayIndex = grid.Columns[hit.ColumnIndex].DisplayIndex;
            grid.Invalidate();
            PlaceDetails();
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (building) return;
            var column = e.Column.Tag as GridColumn;
            column?.SetRaw(column.Visible, column.RawVisibleIndex, e.Column.Width);
            footer.Invalidate();
            PlaceDetails();
            foreach (GridPanel detail in details.Values) detail.Invalidate(true);
        }

        private void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (building) return;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                var column = gridColumn.Tag as GridColumn;
                column?.SetRaw(true, gridColumn.DisplayIndex, column.Width);
            }
            footer.Invalidate();
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (building || !isMain || View == null) return;
            View.SetFocusedRaw(grid.CurrentCell != null ? grid.CurrentCell.RowIndex : -1);
        }

        /// <summary>An edited cell (editable view) writes its value into the row.</summary>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (building || e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0) return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            DataRow row = rows[e.RowIndex];
            if (column == null || !row.Table.Columns.Contains(column.FieldName)) return;
            try
            {
                row[column.FieldName] = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? DBNull.Value;
            }
            catch (ArgumentException)
            {
            }
            footer.Invalidate();
        }

        /// <summary>Whether a screen point is over a data row of this panel (not over a nested detail panel).</summary>
        public GridHitInfo HitRow(Point screen)
        {
            var info = new GridHitInfo();
            Point p = grid.PointToClient(screen);
            if (!grid.ClientRectangle.Contains(p)) return info;
            if (details.Values.Any(d => d.Visible && d.Bounds.Contains(p))) return info;
            DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
            if (hit.RowIndex < 0 || hit.RowIndex >= rows.Count) return info;
            if (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) return info;
            if (p.Y > RowTop(hit.RowIndex) + RowHeight) return info;
            // The result only marks a data row and its handle. The DevExpress GridHitInfo also
            // reports column headers, columns, the footer and other parts, which here all give an
            // info with InDataRow left false.
            info.InDataRow = true;
            info.RowHandle = hit.RowIndex;
            return info;
        }

        #endregion

        /// <summary>A DataGridView that tells when its scroll bars move.</summary>
        private class InnerGrid : DataGridView
        {
            public InnerGrid()
            {
                VerticalScrollBar.ValueChanged += (s, e) => ScrollBarMoved?.Invoke(this, EventArgs.Empty);
                HorizontalScrollBar.ValueChanged += (s, e) => ScrollBarMoved?.Invoke(this, EventArgs.Empty);
            }

            public event EventHandler ScrollBarMoved;

            public bool HorizontalBarShown => HorizontalScrollBar.Visible;

            /// <summary>Mono rebinds the grid when a parent first gets its binding context and moves the current cell
            /// to the first row; the rows here are not bound, so the current cell is kept.</summary>
            protected override void OnBindingContextChanged(EventArgs e)
            {
                DataGridViewCell cell = CurrentCell;
                base.OnBindingContextChanged(e);
                if (cell != null && cell.DataGridView == this && CurrentCell != cell) CurrentCell = cell;
            }

            /// <summary>After rows changed height: back to the top when all rows fit, and the shown rows follow the bar again.</summary>
            public void Rescroll()
            {
                if (Rows.Cast<DataGridViewRow>().Sum(r => r.Height) <= ClientSize.Height - (ColumnHeadersVisible ? ColumnHeadersHeight : 0))
                    VerticalScrollBar.Value = 0;
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>The strip under the rows showing each column's summary under that column.</summary>
        private class FooterStrip : Control
        {
            private readonly GridPanel panel;

            public FooterStrip(GridPanel panel)
            {
                this.panel = panel;
                DoubleBuffered = true;
                BackColor = SystemColors.Control;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                DataGridView grid = panel.grid;
                int left = grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;
                e.Graphics.SetClip(new Rectangle(left, 0, Math.Max(0, Width - left), Height));
                // Columns are placed from the first one on screen (the grid may scroll by whole columns).
                List<DataGridViewColumn> shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                DataGridViewColumn anchor = shown.FirstOrDefault(c => grid.GetColumnDisplayRectangle(c.Index, false).Width > 0);
                if (anchor == null) return;
                int x = grid.GetColumnDisplayRectangle(anchor.Index, false).Right - anchor.Width;
                foreach (DataGridViewColumn gridColumn in shown.Skip(shown.IndexOf(anchor)))
                {
                    var column = gridColumn.Tag as GridColumn;
                    var cell = new Rectangle(x, 2, gridColumn.Width, Height - 4);
                    x += gridColumn.Width;
                    // Only Sum and Count summaries are drawn. Min, Max, Average and Custom
                    // summaries, which DevExpress also shows in the footer, leave the cell blank
                    // here.
                    if (column == null || (column.SummaryItem.SummaryType != SummaryItemType.Sum && column.SummaryItem.SummaryType != SummaryItemType.Count)) continue;
                    e.Graphics.FillRectangle(SystemBrushes.Window, cell.Left + 1, cell.Top, cell.Width - 2, cell.Height);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, cell.Left + 1, cell.Top, cell.Width - 3, cell.Height - 1);
                    TextRenderer.DrawText(e.Graphics, column.SummaryItem.Text(panel.rows), grid.Font,
                        new Rectangle(cell.Left + 3, cell.Top, cell.Width - 8, cell.Height), ForeColor,
                        TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}
