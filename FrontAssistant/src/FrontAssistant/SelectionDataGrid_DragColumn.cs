/*
 * Extends a Windows Forms DataGrid with two features: dragging a column header onto another column
 * to swap the two, and row selection through Ctrl and Shift clicks. Selection can also be mirrored
 * into a string column of the bound table that holds Boolean.TrueString or Boolean.FalseString. A
 * press on a header creates a DraggedDataGridColumn holding the column's region, the grab offset
 * and an optional screenshot. Mouse moves update that object and the hover rectangle, OnPaint
 * draws them as overlays, and mouse up either swaps the column styles in TableStyles[0] or applies
 * selection. Key events keep the held-modifier bits that the mouse and current-cell handlers read,
 * with m_nFirstRow as the Shift range anchor. After the bound view is reset, a timer restores grid
 * selection from the stored column values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace FrontAssistant
{
    /// <summary>
    /// Column positions and widths are always read from TableStyles[0], so the grid is expected to
    /// show one table whose style sits first in the collection; DataSource is cast to DataTable
    /// throughout.
    /// </summary>
    public class SelectionDataGrid_DragColumn : DataGrid
    {
        #region Private member variables

        /// <summary>
        /// Bit flags combined into m_heldKeys; SHIFT and CTRL occupy separate bits so both can be
        /// held at once.
        /// </summary>
        private const int KEY_NONE = 0;
        private const int KEY_SHIFT = 1;
        private const int KEY_CTRL = 2;
        /// <summary>
        /// Written by OnKeyDown and OnKeyUp, read by OnMouseDown, OnMouseUp and
        /// OnCurrentCellChanged.
        /// </summary>
        private int m_heldKeys;
        /// <summary>
        /// Anchor row of a Shift range; -1 means no anchor, in which case the next Shift action
        /// uses the row it lands on.
        /// </summary>
        private int m_nFirstRow = -1;
        /// <summary>
        /// Far end of the last Shift range; reset to -1 whenever a plain, Ctrl or selection-column
        /// click sets a new anchor.
        /// </summary>
        private int m_nLastRow = -1;
        /// <summary>
        /// Name of the string column that mirrors selection; an empty name turns all mirroring and
        /// most selection events off.
        /// </summary>
        private string m_sSelectionCol = "";

        private Timer m_tmReselect;
        /// <summary>
        /// Kept only so the ListChanged handler can be detached from the same view on rebinding or
        /// disposal.
        /// </summary>
        private DataView m_dvSource;

        private bool m_showColumnWhileDragging = true;
        private bool m_showColumnHeaderWhileDragging = true;
        /// <summary>
        /// Non-null only while a header drag is in progress; created in OnMouseDown and disposed by
        /// ResetMembersToDefault.
        /// </summary>
        private DraggedDataGridColumn m_draggedColumn;
        private Rectangle m_mouseOverColumnRect;
        /// <summary>
        /// Index of the column under the cursor during a drag, or -1 when none or when the cursor
        /// is over the dragged column itself; OnPaint draws a highlight only when it is not -1.
        /// </summary>
        private int m_mouseOverColumnIndex;

        #endregion /* [Private member variables] */

        #region Properties

        public bool ShowColumnWhileDragging
        {
            get { return m_showColumnWhileDragging; }
            set { m_showColumnWhileDragging = value; }
        }

        public bool ShowColumnHeaderWhileDragging
        {
            get { return m_showColumnHeaderWhileDragging; }
            set { m_showColumnHeaderWhileDragging = value; }
        }

        /// <summary>
        /// Stored values are read with a string cast, so the named column must hold strings, not
        /// bools.
        /// </summary>
        public string SelectionColumn
        {
            get { return m_sSelectionCol; }
            set { m_sSelectionCol = value; }
        }

        #endregion /* [Properties] */

        #region Events

        public event EventHandler OnGridSelectionChanged;
        public event EventHandler OnColumnOrderChanged;

        #endregion /* [Events] */

        #region Constructor / Destructor

        /// <summary>
        /// The timer starts disabled and is only switched on by dv_ListChanged. Double buffering
        /// keeps the frequent overlay repaints during a drag from flickering.
        /// </summary>
        public SelectionDataGrid_DragColumn()
        {
            m_tmReselect = new Timer();
            m_tmReselect.Enabled = false;
            m_tmReselect.Interval = 300;

            m_tmReselect.Tick += new EventHandler(m_tmReselect_Tick);

            ResetMembersToDefault();
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Detaching ListChanged keeps the data view from holding a reference to a disposed grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_dvSource != null)
                {
                    m_dvSource.ListChanged -= new ListChangedEventHandler(dv_ListChanged);
                    m_dvSource = null;
                }
                if (m_tmReselect != null)
                {
                    m_tmReselect.Dispose();
                    m_tmReselect = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion /* [Constructor / Destructor] */

        #region Override Methods

        /// <summary>
        /// Binds to the DataTable's DefaultView, so any other DataSource type throws on the cast.
        /// It makes sure a table style mapped to DataMember exists, then copies the grid-level
        /// header and sorting settings onto it.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // Mono raises this on binding-context changes too, before any source is set.
            if (DataSource == null)
                return;

            // Detaching from the previous view first prevents a rebinding from leaving a handler
            // on the old table.
            if (m_dvSource != null)
                m_dvSource.ListChanged -= new ListChangedEventHandler(dv_ListChanged);
            m_dvSource = ((DataTable)DataSource).DefaultView;
            m_dvSource.ListChanged += new ListChangedEventHandler(dv_ListChanged);

            bool MappingExists = false;
            foreach (DataGridTableStyle s in TableStyles)
            {
                if (s.MappingName.Equals(DataMember))
                {
                    MappingExists = true;
                    break;
                }
            }

            // The string indexer on TableStyles below needs a style mapped to DataMember, so one
            // is created when none matches.
            if (!MappingExists)
            {
                DataGridTableStyle dgts = new DataGridTableStyle();
                dgts.MappingName = DataMember;
                TableStyles.Add(dgts);
            }

            TableStyles[DataMember].RowHeadersVisible = RowHeadersVisible;
            TableStyles[DataMember].ColumnHeadersVisible = ColumnHeadersVisible;
            TableStyles[DataMember].AllowSorting = AllowSorting;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            HitTestInfo hitTest = HitTest(e.X, e.Y);

            if (m_draggedColumn != null &&
                e.X >= 0)
            {
                #region Move column

                // Left edge for the dragged image that keeps the grab point under the cursor; for
                // example, a grab offset of 20 with the mouse at x 150 gives 130.
                int cursorOffsetX = e.X - m_draggedColumn.CursorLocation.X;

                // Leaving all columns, or moving left of the control (e.X < 0 above), cancels the
                // drag in the else branch.
                if (hitTest.Column >= 0)
                {
                    #region Column swap

                    // The hover highlight is rebuilt only when the cursor enters a different
                    // column, so moves within one column do not repaint it.
                    if (hitTest.Column != m_mouseOverColumnIndex)
                    {
                        int mouseOverColumnX = GetLeftmostColumnHeaderXCoordinate(hitTest.Column);
                        int columnWidth = TableStyles[0].GridColumnStyles[hitTest.Column].Width;

                        // Erase the previous highlight before computing the new one.
                        if (m_mouseOverColumnRect != Rectangle.Empty)
                            Invalidate(m_mouseOverColumnRect, false);

                        m_mouseOverColumnIndex = (hitTest.Column != m_draggedColumn.Index) ? hitTest.Column : -1;
                        m_mouseOverColumnRect = new Rectangle(mouseOverColumnX, m_draggedColumn.InitialRegion.Y,
                                                        columnWidth, m_draggedColumn.InitialRegion.Height);

                        Invalidate(m_mouseOverColumnRect, false);
                    }

                    #endregion /* [Column swap] */

                    #region Clear previous screen

                    // Invalidates a strip from 5 px left of the smaller of the old and new left
                    // edges. For example, old x 100, new x 130 and width 80 give a start of 95 and
                    // a width of 30 + 80 + 2 * 95 = 300.
                    int initialX = m_draggedColumn.CurrentRegion.X;
                    Point invalidPoint = Point.Empty;

                    if (initialX >= cursorOffsetX)
                        invalidPoint = new Point(cursorOffsetX - 5, m_draggedColumn.InitialRegion.Y);
                    else
                        invalidPoint = new Point(initialX - 5, m_draggedColumn.InitialRegion.Y);

                    Size sz = new Size(Math.Abs(cursorOffsetX - initialX) + m_draggedColumn.InitialRegion.Width + (invalidPoint.X * 2), m_draggedColumn.InitialRegion.Height);

                    Invalidate(new Rectangle(invalidPoint, sz));
                    // OnPaint draws the image and overlay at this region, so it must be updated
                    // after the old area is invalidated.
                    m_draggedColumn.CurrentRegion = new Rectangle(
                        cursorOffsetX,
                        m_draggedColumn.InitialRegion.Y,
                        m_draggedColumn.InitialRegion.Width,
                        m_draggedColumn.InitialRegion.Height);

                    #endregion /* [Clear previous screen] */
                }
                else
                {
                    // Cancelled drag: repaint everything, drop drag state, and Update paints at
                    // once so no overlay is left behind.
                    Invalidate();
                    ResetMembersToDefault();
                    Update();
                }
                #endregion /* [Move column] */
            }
            else
            {
                // With no drag active, each move repaints the whole client area and clears any
                // hover state.
                Invalidate(ClientRectangle);
                ResetMembersToDefault();
                Update();
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hitTest = HitTest(e.X, e.Y);

            // A drag starts only on a left press on a column header while no other drag is active.
            if (hitTest.Type == HitTestType.ColumnHeader &&
                e.Button == MouseButtons.Left &&
                hitTest.Type != HitTestType.ColumnResize &&
                m_draggedColumn == null)
            {
                int currentX = GetLeftmostColumnHeaderXCoordinate(hitTest.Column);
                int currentY = GetTopmostColumnHeaderYCoordinate(e.X, e.Y);

                // Height runs from the header top down to the bottom of the visible client area,
                // so the drag covers the header and every visible cell of the column.
                int width = TableStyles[0].GridColumnStyles[hitTest.Column].Width - 2;
                int height = GetColumnHeight(currentY);

                Size imageSize = Size.Empty;

                // A column cut off on the right is scrolled into view by its overflow plus 2 px.
                // With client width 500, scroll bar 17, x 400 and width 120, the offset is 120 -
                // 83 + 2 = 39 and x becomes 361.
                if ((currentX + width) > ClientSize.Width - VertScrollBar.Width)
                {
                    #region Automatically shift grid horizontally to accomodate drag

                    int offset = (width - (ClientSize.Width - VertScrollBar.Width - currentX)) + 2;
                    MoveHorizScrollBar(offset + HorizScrollBar.Value);
                    currentX -= offset;
                    #endregion /* [Automatically shift grid horizontally to accomodate drag] */
                }
                else if (TableStyles[0].RowHeadersVisible && currentX < TableStyles[0].RowHeaderWidth)
                {
                    #region Shift grid backwards to accomodate drag
                    Console.WriteLine("condition matches");
                    MoveHorizScrollBar(-(TableStyles[0].RowHeaderWidth - currentX));
                    currentX = TableStyles[0].GridColumnStyles[hitTest.Column].Width;
                    #endregion /* [Shift grid backwards to accomodate drag] */
                }
                else if (currentX < 0)
                {
                    #region Shift grid to accomodate drag
                    int offset = 0;

                    for (int i = 0; i < hitTest.Column; ++i)
                        offset += TableStyles[0].GridColumnStyles[i].Width;

                    MoveHorizScrollBar(offset);
                    currentX = 0;
                    #endregion /* [Shift grid to accomodate drag] */
                }

                Point arrowPoint = new Point(currentX, currentY);
                Rectangle region = new Rectangle(currentX, currentY, width, height);
                // Grab offset inside the column region; OnMouseMove subtracts it from the mouse x
                // to place the image.
                Point cursorLocation = new Point(e.X - currentX, e.Y - currentY);

                // With only the header shown while dragging, the capture height stops at the
                // header's bottom edge; otherwise the whole column down to the visible bottom is
                // captured.
                if (ShowColumnWhileDragging || ShowColumnHeaderWhileDragging)
                {
                    imageSize = (ShowColumnWhileDragging == false) ?
                                new Size(width, GetColumnHeaderHeight(e.X, currentY)) :
                                new Size(width, height);

                    Bitmap columnImg = (Bitmap)ScreenImage.GetScreenshot(Handle, arrowPoint, imageSize);
                    m_draggedColumn = new DraggedDataGridColumn(hitTest.Column, region, cursorLocation, columnImg);
                }
                else
                    m_draggedColumn = new DraggedDataGridColumn(hitTest.Column, region, cursorLocation);

                m_draggedColumn.CurrentRegion = region;
            }

            // Flushes pending paints so the grid is current before default handling.
            Update();

            /////////////// Process mouse events
            if (e.Button == MouseButtons.Left)
            {
                // A left click in the selection column skips the base handler; OnMouseUp toggles
                // that row on its own.
                if (hitTest.Type == HitTestType.Cell)
                {
                    if (m_sSelectionCol.Length > 0)
                    {
                        DataGridTableStyle dgts = TableStyles[0];
                        if (dgts != null)
                            for (int i = 0; i < dgts.GridColumnStyles.Count; i++)
                            {
                                if (i == hitTest.Column && dgts.GridColumnStyles[i].MappingName == m_sSelectionCol)
                                    return;
                            }
                    }
                }

                // With Shift or Ctrl held, the base handler is skipped so the default grid does
                // not change the selection; OnMouseUp applies it.
                if ((m_heldKeys & KEY_SHIFT) != 0 || (m_heldKeys & KEY_CTRL) != 0)
                    return;
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            HitTestInfo hitTest = HitTest(e.X, e.Y);

            // A swap happens only when a drag is active and the button is released over a
            // different column.
            bool bColumnDragId = (m_draggedColumn != null &&
                                    hitTest.Column != -1 && hitTest.Column != m_draggedColumn.Index);

            if (bColumnDragId)
            {
                #region Swap two columns

                DataGridTableStyle dgts = TableStyles[0];
                // Copies the styles with the dragged and target positions exchanged: A,B,C,D with
                // B (index 1) dropped on index 3 becomes A,D,C,B.
                DataGridColumnStyle[] swappedColArray = new DataGridColumnStyle[dgts.GridColumnStyles.Count];

                for (int i = 0; i < dgts.GridColumnStyles.Count; i++)
                {
                    int bol = (i == hitTest.Column) ? 1 : ((i == m_draggedColumn.Index) ? 1 : 0);
                    swappedColArray[i] = ((bol == 1) ?
                                            ((i == hitTest.Column) ?
                                                dgts.GridColumnStyles[m_draggedColumn.Index] :
                                                dgts.GridColumnStyles[hitTest.Column]) :
                                            dgts.GridColumnStyles[i]);
                }

                // The collection is cleared and refilled because it is replaced as a whole rather
                // than reordered in place.
                SuspendLayout();
                TableStyles[0].GridColumnStyles.Clear();
                TableStyles[0].GridColumnStyles.AddRange(swappedColArray);
                ResumeLayout();

                if (OnColumnOrderChanged != null)
                    OnColumnOrderChanged(this, new EventArgs());

                #endregion /* [Swap two columns] */
            }
            else
            {
                // No swap: repaint the area the drag overlays covered.
                InvalidateColumnArea();
            }

            // Captured before the reset disposes the drag, so a press on a header released over a
            // cell does not change selection.
            bool bDragging = (m_draggedColumn != null);

            ResetMembersToDefault();

            if (hitTest.Type == HitTestType.Cell && !bDragging)
            {
                #region Process selection

                // Rows are addressed through the default view by the hit-test row index, so view
                // order must match the grid's displayed order.
                DataView dv = ((DataTable)DataSource).DefaultView;

                int clickedRowIndex = hitTest.Row;

                if (m_sSelectionCol.Length > 0)
                {
                    DataGridTableStyle dgts = TableStyles[0];
                    if (dgts != null)
                        for (int i = 0; i < dgts.GridColumnStyles.Count; i++)
                        {
                            // A click in the selection column toggles both the stored value and
                            // the grid selection whatever modifiers are held. It then makes the
                            // row the anchor and returns before the modifier branches and before
                            // base.OnMouseUp.
                            if (i == hitTest.Column && dgts.GridColumnStyles[i].MappingName == m_sSelectionCol)
                            {
                                if ((string)dv[clickedRowIndex][m_sSelectionCol] == Boolean.TrueString)
                                {
                                    dv[clickedRowIndex][m_sSelectionCol] = Boolean.FalseString;
                                    UnSelect(clickedRowIndex);
                                }
                                else
                                {
                                    dv[clickedRowIndex][m_sSelectionCol] = Boolean.TrueString;
                                    Select(clickedRowIndex);
                                    CurrentRowIndex = clickedRowIndex;
                                }

                                m_nFirstRow = clickedRowIndex;
                                m_nLastRow = -1;

                                if (OnGridSelectionChanged != null)
                                    OnGridSelectionChanged(this, new EventArgs());

                                return;
                            }
                        }
                }

                // Ctrl toggles only the clicked row, keeps other selections, and writes back just
                // that row's stored value.
                if ((m_heldKeys & KEY_CTRL) != 0)
                {
                    if (IsSelected(clickedRowIndex))
                        UnSelect(clickedRowIndex);
                    else
                    {
                        Select(clickedRowIndex);
                        CurrentRowIndex = clickedRowIndex;
                    }

                    m_nFirstRow = clickedRowIndex;
                    m_nLastRow = -1;

                    if (m_sSelectionCol.Length > 0)
                    {
                        dv[clickedRowIndex][m_sSelectionCol] = IsSelected(clickedRowIndex) == false ? Boolean.FalseString : Boolean.TrueString;

                        if (OnGridSelectionChanged != null)
                            OnGridSelectionChanged(this, new EventArgs());
                    }
                }
                else if ((m_heldKeys & KEY_SHIFT) != 0)
                {
                    if (m_nFirstRow < 0)
                        m_nFirstRow = clickedRowIndex;

                    m_nLastRow = clickedRowIndex;

                    CurrentRowIndex = clickedRowIndex;

                    int minRow = Math.Min(m_nLastRow, m_nFirstRow);
                    int maxRow = Math.Max(m_nLastRow, m_nFirstRow);

                    for (int i = 0; i < dv.Count; i++)
                    {
                        if (i >= minRow && i <= maxRow)
                            Select(i);
                        else
                            UnSelect(i);

                        if (m_sSelectionCol.Length > 0)
                            dv[i][m_sSelectionCol] = IsSelected(i) == false ? Boolean.FalseString : Boolean.TrueString;
                    }

                    if (m_sSelectionCol.Length > 0)
                        if (OnGridSelectionChanged != null)
                            OnGridSelectionChanged(this, new EventArgs());
                }
                else
                {
                    Select(clickedRowIndex);
                    m_nFirstRow = clickedRowIndex;
                    m_nLastRow = -1;
                    CurrentRowIndex = clickedRowIndex;

                    if (m_sSelectionCol.Length > 0)
                    {
                        for (int i = 0; i < dv.Count; i++)
                            dv[i][m_sSelectionCol] = IsSelected(i) == false ? Boolean.FalseString : Boolean.TrueString;

                        if (OnGridSelectionChanged != null)
                            OnGridSelectionChanged(this, new EventArgs());
                    }
                }

                #endregion /* [Process selection] */
            }

            // After a swap the base handler is skipped, so the release is not also treated as a
            // header click.
            if (bColumnDragId)
                return;

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Modifier state is taken from each key event, so it only changes while the grid has
        /// keyboard focus.
        /// </summary>
        protected override void  OnKeyDown(KeyEventArgs e)
        {
 	         base.OnKeyDown(e);

            // Every key press rebuilds the held state from the modifier keys down at that moment.
            m_heldKeys = KEY_NONE;

            if (e.Shift)
                m_heldKeys |= KEY_SHIFT;
            if (e.Control)
                m_heldKeys |= KEY_CTRL;
        }

        /// <summary>
        /// Only releasing the Shift or Ctrl key itself clears its bit; releasing other keys leaves
        /// the state unchanged.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
 	         base.OnKeyUp(e);

             if (e.KeyCode == Keys.ShiftKey)
                 m_heldKeys &= (~KEY_SHIFT);
             if (e.KeyCode == Keys.ControlKey)
                 m_heldKeys &= (~KEY_CTRL);
        }

        /// <summary>
        /// Runs for every change of current cell, from the keyboard or a click. With Shift it
        /// extends the range from the anchor to the new current row and always raises
        /// OnGridSelectionChanged. Otherwise it selects the current row, makes it the anchor, and
        /// raises the event only when a selection column is set.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);

            if ((m_heldKeys & KEY_SHIFT) != 0)
            {
                if (m_nFirstRow < 0)
                    m_nFirstRow = CurrentRowIndex;

                m_nLastRow = CurrentRowIndex;

                int minRow = Math.Min(m_nLastRow, m_nFirstRow);
                int maxRow = Math.Max(m_nLastRow, m_nFirstRow);

                DataView dv = (DataView)((DataTable)DataSource).DefaultView;

                for (int i = 0; i < dv.Count; i++)
                {
                    if (i >= minRow && i <= maxRow)
                        Select(i);
                    else
                        UnSelect(i);

                    if (m_sSelectionCol.Length > 0)
                        dv[i][m_sSelectionCol] = IsSelected(i) == false ? Boolean.FalseString : Boolean.TrueString;
                }

                if (OnGridSelectionChanged != null)
                    OnGridSelectionChanged(this, new EventArgs());
            }
            else
            {
                Select(CurrentRowIndex);
                m_nFirstRow = CurrentRowIndex;
                m_nLastRow = -1;

                if (m_sSelectionCol.Length > 0)
                {
                    DataView dv = (DataView)((DataTable)DataSource).DefaultView;

                    for (int i = 0; i < dv.Count; i++)
                        dv[i][m_sSelectionCol] = IsSelected(i) == false ? Boolean.FalseString : Boolean.TrueString;

                    if (OnGridSelectionChanged != null)
                        OnGridSelectionChanged(this, new EventArgs());
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Overlays are drawn after the base paint so they appear on top of the grid; with no
            // drag, nothing extra is drawn.
            base.OnPaint(e);

            #region Validate custom resources

            if (m_draggedColumn == null)
                return;


            #endregion /* [Validate custom resources] */

            Graphics gfx = e.Graphics;

            /////////////// Draw original region
            Rectangle originalRegion = new Rectangle(m_draggedColumn.InitialRegion.X, m_draggedColumn.InitialRegion.Y, m_draggedColumn.InitialRegion.Width, m_draggedColumn.InitialRegion.Height);
            // Original slot: a translucent dark fill with a 2 px black border.
            SolidBrush opBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
            SolidBrush originBrush = new SolidBrush(Color.FromArgb(150, 50, 50, 50));
            Pen opPen = new Pen(opBrush, 2.0f);

            gfx.FillRectangle(originBrush, m_draggedColumn.InitialRegion);
            gfx.DrawRectangle(opPen, originalRegion);

            opBrush.Dispose();
            originBrush.Dispose();
            opPen.Dispose();

            /////////////// Draw mouseover region
            if (m_mouseOverColumnIndex != -1)
            {
                using (SolidBrush highlightBrush = new SolidBrush(Color.FromArgb(100, 100, 100, 100)))
                    gfx.FillRectangle(highlightBrush, m_mouseOverColumnRect);
            }

            /////////////// Draw image
            if (ShowColumnWhileDragging || ShowColumnHeaderWhileDragging)
            {
                // The captured image is drawn at its own pixel size at the current region's
                // origin.
                Rectangle cloneRectange = new Rectangle(m_draggedColumn.CurrentRegion.X, m_draggedColumn.CurrentRegion.Y,
                                                    m_draggedColumn.ColumnImage.Width, m_draggedColumn.ColumnImage.Height);

                gfx.DrawImage(
                m_draggedColumn.ColumnImage,//image
                cloneRectange,//rectangle
                0, 0,//No Source rectangle
                m_draggedColumn.ColumnImage.Width, m_draggedColumn.ColumnImage.Height,
                GraphicsUnit.Pixel);
            }

            /////////////// Draw actual region
            Pen pen = new Pen(new SolidBrush(Color.FromArgb(255, 200, 200, 230)), 2.0f);
            SolidBrush solidBrush = new SolidBrush(Color.FromArgb(100, 200, 200, 255));

            gfx.FillRectangle(solidBrush, m_draggedColumn.CurrentRegion.X,
                          m_draggedColumn.CurrentRegion.Y, m_draggedColumn.CurrentRegion.Width,
                          m_draggedColumn.CurrentRegion.Height);

            // The border is shifted down by the pen width, converted to 2.
            gfx.DrawRectangle(pen, new Rectangle(m_draggedColumn.CurrentRegion.X,
                      m_draggedColumn.CurrentRegion.Y + Convert.ToInt16(pen.Width),
                      m_draggedColumn.InitialRegion.Width,
                      m_draggedColumn.InitialRegion.Height));

            pen.Dispose();
            solidBrush.Dispose();
        }

        #endregion /* [Override Methods] */

        #region Event Handlers

        /// <summary>
        /// Only a Reset of the view, with a selection column set, schedules a reselect; other list
        /// changes are ignored. The work is deferred by the timer's 300 ms interval.
        /// </summary>
        private void dv_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.Reset ||
                m_sSelectionCol.Length == 0)
                return;

            m_tmReselect.Enabled = true;
        }

        private void m_tmReselect_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce a single pass.
            m_tmReselect.Enabled = false;

            try
            {
                DataView dv = (DataView)((DataTable)DataSource).DefaultView;

                // Grid selection is rebuilt row by row from the stored TrueString/FalseString
                // values; an index past the grid's rows ends the loop, and any other exception
                // ends the pass silently.
                for (int i = 0; i < dv.Count; i++)
                {
                    try
                    {
                        if ((string)dv[i][m_sSelectionCol] == Boolean.TrueString)
                            Select(i);
                        else
                            UnSelect(i);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion /* [Event Handlers] */

        #region Public Methods

        /// <summary>
        /// Selects or unselects every row of the default view and, when a selection column is set,
        /// writes the matching string to each row; no selection event is raised.
        /// </summary>
        public void SelectAllRows(bool bSelect)
        {
            DataView dv = (DataView)((DataTable)DataSource).DefaultView;

            for (int i = 0; i < dv.Count; i++)
            {
                if (bSelect)
                {
                    Select(i);

                    if (m_sSelectionCol.Length > 0)
                        dv[i][m_sSelectionCol] = Boolean.TrueString;
                }
                else
                {
                    UnSelect(i);

                    if (m_sSelectionCol.Length > 0)
                        dv[i][m_sSelectionCol] = Boolean.FalseString;
                }
            }
        }

        #endregion /* [Public Methods] */

        #region Private Methods

        /// <summary>
        /// Rebuilds the style's columns with widths from the widest measured text among the header
        /// and every cell, plus 5 px; a widest text of 62.7 px gives 67. It casts DataSource to
        /// DataSet and uses its first table. Int and string columns get text box styles, and bool
        /// columns get check box styles.
        /// </summary>
        private void SizeDataTableColumns(DataGridTableStyle dgts)
        {
            using (Graphics g = CreateGraphics())
            {
                DataTable dt = ((DataSet)DataSource).Tables[0];
                dgts.GridColumnStyles.Clear();

                foreach (DataColumn dc in dt.Columns)
                {
                    int PixelWidth = 0;
                    SizeF stringSize = g.MeasureString(dc.ColumnName, Font);

                    if (stringSize.Width > PixelWidth)
                        PixelWidth = (int)stringSize.Width;

                    foreach (DataRow dr in dt.Rows)
                    {
                        stringSize = g.MeasureString(dr[dc.ColumnName].ToString(), Font);
                        if (stringSize.Width > PixelWidth)
                            PixelWidth = (int)stringSize.Width;
                    }

                    DataGridColumnStyle dgcs = null;

                    #region Select Column Style

                    if (dc.DataType == typeof(int))
                        dgcs = new DataGridTextBoxColumn();

                    if (dc.DataType == typeof(string))
                        dgcs = new DataGridTextBoxColumn();

                    if (dc.DataType == typeof(bool))
                        dgcs = new DataGridBoolColumn();

                    #endregion /* [Select Column Style] */

                    dgcs.MappingName = dc.ColumnName;
                    dgcs.HeaderText = dc.ColumnName;
                    dgcs.Width = PixelWidth + 5;

                    dgts.GridColumnStyles.Add(dgcs);
                }
            }
        }

        private void InvalidateColumnArea()
        {
            if (m_draggedColumn == null) return;

            #region Calculate necessary bounds

            // Covers from 5 px left of the leftmost of the original and current edges. Initial x
            // 100 and current x 160, both width 80, give x 95 and width 80 + 80 + 10 = 170.
            int lowestX = (m_draggedColumn.InitialRegion.X < m_draggedColumn.CurrentRegion.X) ? m_draggedColumn.InitialRegion.X : m_draggedColumn.CurrentRegion.X;

            int invalidationBuffer = 5;
            int xCordInvalid = lowestX - invalidationBuffer;

            int invalidRectWidth = m_draggedColumn.InitialRegion.Width + m_draggedColumn.CurrentRegion.Width + (invalidationBuffer * 2);
            int yCordInvalid = xCordInvalid;
            Rectangle invalidRect = new Rectangle(yCordInvalid, m_draggedColumn.InitialRegion.Y, invalidRectWidth, m_draggedColumn.InitialRegion.Height);

            Invalidate(invalidRect);
            // Update repaints right away so the overlay disappears before the release is processed
            // further.
            Update();

            #endregion /* [Calculate necessary bounds] */
        }

        /// <summary>
        /// Disposes the drag object and clears hover state; called at construction, on a cancelled
        /// drag, and on every mouse up.
        /// </summary>
        private void ResetMembersToDefault()
        {
            if (m_draggedColumn != null)
                m_draggedColumn.Dispose();

            m_draggedColumn = null;

            m_mouseOverColumnRect = Rectangle.Empty;
            m_mouseOverColumnIndex = -1;
        }

        /// <summary>
        /// With client height 400, a visible 17 px horizontal scroll bar and top y 2, the result is
        /// 381.
        /// </summary>
        private int GetColumnHeight(int topmostYCoordinate)
        {
            int height = ClientSize.Height;

            if (HorizScrollBar.Visible)
                height -= HorizScrollBar.Height;

            return (height - topmostYCoordinate);
        }

        private int GetColumnHeaderHeight(int x, int y)
        {
            return (GetBottommostColumnHeaderYCoordinate(x, y) - y);
        }

        /// <summary>
        /// Steps down one pixel per call while the point is still in the header and returns the
        /// first y below it, so recursion depth equals the header's pixel height.
        /// </summary>
        private int GetBottommostColumnHeaderYCoordinate(int x, int currentY)
        {
            HitTestInfo hitTest = HitTest(x, currentY);
            int retVal = currentY;

            if (hitTest.Type == HitTestType.ColumnHeader)
                retVal = GetBottommostColumnHeaderYCoordinate(x, ++currentY);

            return retVal;
        }

        /// <summary>
        /// Sums the row header width (when visible) and the widths of earlier columns, subtracts
        /// the scroll offset and adds 2. Row header 40, widths 100 and 80 for column 2, and scroll
        /// 50 give 40 + 180 - 50 + 2 = 172.
        /// </summary>
        private int GetLeftmostColumnHeaderXCoordinate(int columnIndex)
        {
            int retVal = (RowHeadersVisible == true) ? RowHeaderWidth : 0;

            for (int i = 0; i < columnIndex; ++i)
            {
                DataGridColumnStyle dgts = TableStyles[0].GridColumnStyles[i];
                retVal += dgts.Width;
            }
            return retVal - HorizScrollBar.Value + 2;
        }

        /// <summary>
        /// Steps up one pixel while still in the header and returns the topmost header row; with
        /// headers hidden the top is 0.
        /// </summary>
        private int GetTopmostColumnHeaderYCoordinate(int currentX, int currentY)
        {
            if (ColumnHeadersVisible == false)
                return 0;

            HitTestInfo hitTest = HitTest(currentX, currentY);

            if (hitTest.Type == HitTestType.ColumnHeader)
                return GetTopmostColumnHeaderYCoordinate(currentX, --currentY);
            else
                return currentY + 1;
        }

        /// <summary>
        /// Passes amount as the scroll event's new value to the grid's horizontal scroll handler,
        /// then Update repaints immediately.
        /// </summary>
        public void MoveHorizScrollBar(int amount)
        {
            GridHScrolled(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, amount));
            Update();
        }

        #endregion /* [Private Methods] */
    }
}
