/*
 * A WinForms DataGridView subclass adds grouped two-level column headers, column setup from
 * parallel lists, row add, remove and move helpers, optional drag-and-drop row reordering, and an
 * optional virtual mode backed by a DataTable. OnCellPainting draws the group captions from the
 * columnGroups map that AddColumnGroup fills. The mouse and drag handlers share
 * dragSourceRowIndex, dragOverRowIndex and dragOverHeader, and RowPostPaint reads them to draw the
 * drop marker. The row helpers keep the selection inside a window of visibleRowCount rows through
 * ScrollToSelected. Column setup works only on an instance built with the IContainer constructor,
 * because only that constructor first sets canInitColumns. Most methods catch and discard every
 * exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace welteno {
 /// <summary>
 /// Backing delegate for RowDragDropped; the drop handler raises it with the DragEventArgs after a
 /// row has been moved.
 /// </summary>
 class CustomDataGridView : DataGridView {private EventHandler rowDragDropped;
        private DataGridViewCellPaintingEventHandler customCellPainting;
        private PaintEventHandler customPaint;
        /// <summary>
        /// Read only by SetDoubleBuffered, which the IContainer constructor runs once, so changing
        /// DoubleBuffer later only repaints until SetDoubleBuffered is called again.
        /// </summary>
        private bool doubleBuffer = true;
        [Description("设置双缓存")]
        [Category("Custom")]
        [DefaultValue(true)]
        public bool DoubleBuffer
        {
            get
            {
                return this.doubleBuffer;
            }
            set
            {
                this.doubleBuffer = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// Number of rows the control is sized to show; AdjustColumnWidth and ScrollToSelected also
        /// use it as the size of the visible row window.
        /// </summary>
        private int visibleRowCount = 5;
        [DefaultValue(true)]
        [Category("Custom")]
        [Description("设置行的数量")]
        public int VisibleRowCount
        {
            get
            {
                return this.visibleRowCount;
            }
            set
            {
                this.visibleRowCount = value;
                // Height is 25 pixels for visible column headers, or 3 without them, plus 23 per
                // row, matching RowTemplate.Height; for example 5 rows with headers give 25 + 115
                // = 140. ColumnHeadersVisible is read only here, so changing it later does not
                // resize.
                base.Height = (this.ColumnHeadersVisible ? 25 : 3) + 23 * this.visibleRowCount;
                base.Invalidate();
            }
        }
        private bool headerCheckBoxVisible = true;
        [Description("表头复选框的可见性")]
        [DefaultValue(true)]
        [Category("Custom")]
        public bool HeaderCheckBoxVisible
        {
            get
            {
                return this.headerCheckBoxVisible;
            }
            set
            {
                this.headerCheckBoxVisible = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// Like headerCheckBoxVisible and headerCheckBoxChangeable, this is handed to a
        /// CheckBoxColumn only when InitColumns creates one; the setter itself just repaints.
        /// </summary>
        private CheckState headerCheckState = CheckState.Checked;
        [DefaultValue(true)]
        [Category("Custom")]
        [Description("表头复选框的默认状态")]
        public CheckState HeaderCheckState
        {
            get
            {
                return this.headerCheckState;
            }
            set
            {
                this.headerCheckState = value;
                base.Invalidate();
            }
        }
        private bool headerCheckBoxChangeable = true;
        [Category("Custom")]
        [DefaultValue(true)]
        [Description("表头复选框的状态改变")]
        public bool HeaderCheckBoxChangeable
        {
            get
            {
                return this.headerCheckBoxChangeable;
            }
            set
            {
                this.headerCheckBoxChangeable = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// Read only inside InitColumns, so turning it on after columns exist does not hook the
        /// drag handlers unless EnableRowDrag is called directly.
        /// </summary>
        private bool allowRowDrag = false;
        [Description("支持拖拉效果")]
        [Category("DragRow")]
        [DefaultValue(false)]
        public bool AllowRowDrag
        {
            get
            {
                return this.allowRowDrag;
            }
            set
            {
                this.allowRowDrag = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// Thickness in pixels of the drop marker that CustomDataGridView_RowPostPaint draws.
        /// </summary>
        private int dragLineHeight = 3;
        [Category("DragRow")]
        [Description("拖拉线条的高度")]
        [DefaultValue(3)]
        public int DragLineHeight
        {
            get
            {
                return this.dragLineHeight;
            }
            set
            {
                this.dragLineHeight = value;
                base.Invalidate();
            }
        }
        private Color dragLineColor = Color.Silver;
        [DefaultValue(3)]
        [Description("拖拉线条的颜色")]
        [Category("DragRow")]
        public Color DragLineColor
        {
            get
            {
                return this.dragLineColor;
            }
            set
            {
                this.dragLineColor = value;
                base.Invalidate();
            }
        }
        /// <summary>
        /// When true, InitVirtualMode builds no columns in virtualData and hooks no value handlers,
        /// leaving CellValueNeeded and CellValuePushed to the host.
        /// </summary>
        private bool externalVirtualMode = false;
        [Description("是否启动外置的虚拟模式")]
        [DefaultValue(false)]
        [Category("Custom")]
        public bool ExternalVirtualMode
        {
            get
            {
                return this.externalVirtualMode;
            }
            set
            {
                this.externalVirtualMode = value;
            }
        }
        /// <summary>
        /// Row under the mouse press; -1 means no drag source. The drop handler resets it after a
        /// move.
        /// </summary>
        private int dragSourceRowIndex = -1;
        private int dropTargetRowIndex = -1;
        /// <summary>
        /// Row whose lower edge carries the drop marker, or -1 for none; SetDragOverRow changes it
        /// and repaints the old and new rows.
        /// </summary>
        private int dragOverRowIndex = -1;
        /// <summary>
        /// Hit box of SystemInformation.DragSize centred on the mouse press; a drag starts only
        /// once the pointer leaves it, and Rectangle.Empty means no press is pending.
        /// </summary>
        private Rectangle dragBox = Rectangle.Empty;
        /// <summary>
        /// Set while the drag is over the column headers, so the marker is drawn at the top of row
        /// 0 instead of below a row.
        /// </summary>
        private bool dragOverHeader = false;
        /// <summary>
        /// Value store for the internal virtual mode; table column i holds the values of grid
        /// column i, and rows are addressed by grid row index.
        /// </summary>
        public DataTable virtualData = new DataTable();
        [Category("Custom")]
        [Description("自定义拖放完成后发生")]
        public event EventHandler RowDragDropped
        {
            // The add loop reads the current delegate, combines it with the new handler and stores
            // the result only if no other thread has changed the field meanwhile, retrying
            // otherwise; the remove accessor and the two events below use the same
            // compare-and-swap pattern.
            add
            {
                EventHandler eventHandler = this.rowDragDropped;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.rowDragDropped, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.rowDragDropped;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.rowDragDropped, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        [Category("Custom")]
        [Description("自定义单元格需要绘制时发生")]
        public event DataGridViewCellPaintingEventHandler CustomCellPainting
        {
            // Handlers run from OnCellPainting after the default background and content of a body
            // cell have been painted, so they draw on top of it.
            add
            {
                DataGridViewCellPaintingEventHandler dataGridViewCellPaintingEventHandler = this.customCellPainting;
                DataGridViewCellPaintingEventHandler dataGridViewCellPaintingEventHandler2;
                do
                {
                    dataGridViewCellPaintingEventHandler2 = dataGridViewCellPaintingEventHandler;
                    DataGridViewCellPaintingEventHandler value2 = (DataGridViewCellPaintingEventHandler)Delegate.Combine(dataGridViewCellPaintingEventHandler2, value);
                    dataGridViewCellPaintingEventHandler = System.Threading.Interlocked.CompareExchange<DataGridViewCellPaintingEventHandler>(ref this.customCellPainting, value2, dataGridViewCellPaintingEventHandler2);
                }
                while (dataGridViewCellPaintingEventHandler != dataGridViewCellPaintingEventHandler2);
            }
            remove
            {
                DataGridViewCellPaintingEventHandler dataGridViewCellPaintingEventHandler = this.customCellPainting;
                DataGridViewCellPaintingEventHandler dataGridViewCellPaintingEventHandler2;
                do
                {
                    dataGridViewCellPaintingEventHandler2 = dataGridViewCellPaintingEventHandler;
                    DataGridViewCellPaintingEventHandler value2 = (DataGridViewCellPaintingEventHandler)Delegate.Remove(dataGridViewCellPaintingEventHandler2, value);
                    dataGridViewCellPaintingEventHandler = System.Threading.Interlocked.CompareExchange<DataGridViewCellPaintingEventHandler>(ref this.customCellPainting, value2, dataGridViewCellPaintingEventHandler2);
                }
                while (dataGridViewCellPaintingEventHandler != dataGridViewCellPaintingEventHandler2);
            }
        }
        [Description("自定义单元格绘制结束时发生")]
        [Category("Custom")]
        public event PaintEventHandler CustomPaint
        {
            // Raised from OnPaint after the base grid has painted, so handlers draw over the
            // finished grid.
            add
            {
                PaintEventHandler paintEventHandler = this.customPaint;
                PaintEventHandler paintEventHandler2;
                do
                {
                    paintEventHandler2 = paintEventHandler;
                    PaintEventHandler value2 = (PaintEventHandler)Delegate.Combine(paintEventHandler2, value);
                    paintEventHandler = System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref this.customPaint, value2, paintEventHandler2);
                }
                while (paintEventHandler != paintEventHandler2);
            }
            remove
            {
                PaintEventHandler paintEventHandler = this.customPaint;
                PaintEventHandler paintEventHandler2;
                do
                {
                    paintEventHandler2 = paintEventHandler;
                    PaintEventHandler value2 = (PaintEventHandler)Delegate.Remove(paintEventHandler2, value);
                    paintEventHandler = System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref this.customPaint, value2, paintEventHandler2);
                }
                while (paintEventHandler != paintEventHandler2);
            }
        }
        /// <summary>
        /// The setter does not repaint; the new color shows on the next header repaint, for example
        /// after InvalidateColumnGroups.
        /// </summary>
        [Browsable(true)]
        [Description("二维表头的背景颜色")]
        [Category("二维表头")]
        public Color GroupHeaderBackColor
        {
            get
            {
                return this.groupHeaderBackColor;
            }
            set
            {
                this.groupHeaderBackColor = value;
            }
        }
        [Category("二维表头")]
        [Description("二维表头的字体颜色")]
        [Browsable(true)]
        public Color GroupHeaderForeColor
        {
            get
            {
                return this.groupHeaderForeColor;
            }
            set
            {
                this.groupHeaderForeColor = value;
            }
        }
        // The windows set the properties above under these names too.
        public bool Boolean_4 { get => this.ExternalVirtualMode; set => this.ExternalVirtualMode = value; }
        /// <summary>
        /// These four names, like Boolean_4, read and write ExternalVirtualMode, so setting any of
        /// them changes whether InitVirtualMode builds the internal table.
        /// </summary>
        public bool ShowHeaderCheckBox { get => this.ExternalVirtualMode; set => this.ExternalVirtualMode = value; }
        public bool HeaderCheckVisible { get => this.ExternalVirtualMode; set => this.ExternalVirtualMode = value; }
        public bool ShowLine { get => this.ExternalVirtualMode; set => this.ExternalVirtualMode = value; }
        public bool HeadVisualStyles { get => this.ExternalVirtualMode; set => this.ExternalVirtualMode = value; }
        /// <summary>
        /// Both go through the HeaderCheckState setter, so they store the state and repaint.
        /// </summary>
        public CheckState CheckState_0 { get => this.HeaderCheckState; set => this.HeaderCheckState = value; }
        public CheckState HeadCheckBoxState { get => this.HeaderCheckState; set => this.HeaderCheckState = value; }
        /// <summary>
        /// All of these set DragLineColor, the brush color of the drop marker.
        /// </summary>
        public Color Color_0 { get => this.DragLineColor; set => this.DragLineColor = value; }
        public Color BorderLineColor { get => this.DragLineColor; set => this.DragLineColor = value; }
        public Color GridBorderColor { get => this.DragLineColor; set => this.DragLineColor = value; }
        public Color LineColor { get => this.DragLineColor; set => this.DragLineColor = value; }
        public Color El1 { get => this.DragLineColor; set => this.DragLineColor = value; }
        /// <summary>
        /// These write the group header field directly, so no repaint follows.
        /// </summary>
        public Color Color_1 { get => this.groupHeaderBackColor; set => this.groupHeaderBackColor = value; }
        public Color HeaderBackColor { get => this.groupHeaderBackColor; set => this.groupHeaderBackColor = value; }
        public Color RowHeadColor { get => this.groupHeaderBackColor; set => this.groupHeaderBackColor = value; }
        public Color Color_2 { get => this.groupHeaderForeColor; set => this.groupHeaderForeColor = value; }
        public Color HeaderForeColor { get => this.groupHeaderForeColor; set => this.groupHeaderForeColor = value; }
        public Color RowHeadFontColor { get => this.groupHeaderForeColor; set => this.groupHeaderForeColor = value; }
        /// <summary>
        /// Each of these goes through the VisibleRowCount setter, so assigning one also resizes the
        /// control; for example CheckBoxSize = 16 with headers visible sets Height to 25 + 23 * 16
        /// = 393.
        /// </summary>
        public int Int32_0 { get => this.VisibleRowCount; set => this.VisibleRowCount = value; }
        public int CheckBoxSize { get => this.VisibleRowCount; set => this.VisibleRowCount = value; }
        public int HeaderCheckSize { get => this.VisibleRowCount; set => this.VisibleRowCount = value; }
        public int ScrollBarWidth { get => this.VisibleRowCount; set => this.VisibleRowCount = value; }
        public int RowHeadHeight { get => this.VisibleRowCount; set => this.VisibleRowCount = value; }
        /// <summary>
        /// method_0, Init and SetColumns pass their lists unchanged to InitColumns.
        /// </summary>
        public void method_0(List<int> pType, List<string> pText, List<int> pWidth, List<bool> pRead = null, List<bool> pVis = null, List<int> pSort = null) => this.InitColumns(pType, pText, pWidth, pRead, pVis, pSort);
        public void Init(List<int> pType, List<string> pText, List<int> pWidth, List<bool> pRead = null, List<bool> pVis = null, List<int> pSort = null) => this.InitColumns(pType, pText, pWidth, pRead, pVis, pSort);
        public void SetColumns(List<int> pType, List<string> pText, List<int> pWidth, List<bool> pRead = null, List<bool> pVis = null, List<int> pSort = null) => this.InitColumns(pType, pText, pWidth, pRead, pVis, pSort);
        public void method_15() => this.RefreshHeaderCheckBox();
        /// <summary>
        /// Guard for InitColumns and InitImageButtonColumns: false before the IContainer
        /// constructor runs and while either method is working, so nested calls return at once;
        /// both methods set it back to true at the end even after an exception.
        /// </summary>
        private bool canInitColumns = false;
        public bool Available = true;
        /// <summary>
        /// Indexes of columns that the sort handler compares as numbers; other columns compare as
        /// strings.
        /// </summary>
        private List<int> numericSortColumns;
        private Color groupHeaderBackColor = SystemColors.Control;
        private Color groupHeaderForeColor = Color.Black;
        /// <summary>
        /// One entry per column index in each group. Position 1 marks the first column, 3 the last
        /// and 2 those between; a later AddColumnGroup overwrites the entries of any index it
        /// covers.
        /// </summary>
        private Dictionary<int, CollumnGroup> columnGroups = new Dictionary<int, CollumnGroup>();
        /// <summary>
        /// Stays null because neither constructor assigns it, so Dispose only forwards to the base
        /// class.
        /// </summary>
        private readonly IContainer components = null;
        /// <summary>
        /// This constructor neither enables double buffering nor sets canInitColumns, so
        /// InitColumns and InitImageButtonColumns return without adding columns on an instance
        /// built with it.
        /// </summary>
        public CustomDataGridView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Registers the grid with the container before setting it up; a null container throws
        /// here.
        /// </summary>
        public CustomDataGridView(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.SetDoubleBuffered();
            this.canInitColumns = true;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.customPaint != null)
            {
                this.customPaint(this, e);
            }
        }
        /// <summary>
        /// Header cells in a group are drawn by hand and marked handled; header cells outside any
        /// group keep the default painting. Body cells are always painted here and marked handled,
        /// so base.OnCellPainting raises the public CellPainting event with Handled already true.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    if (this.columnGroups.ContainsKey(e.ColumnIndex))
                    {
                        // The top edge is moved down by 2 pixels. The cell is then split at its
                        // vertical middle: the upper half gets the group fill and caption, the
                        // lower half the column's own header text.
                        Graphics graphics = e.Graphics; e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border); int num = e.CellBounds.Left; int num2 = e.CellBounds.Top + 2; int num3 = e.CellBounds.Right; int num4 = e.CellBounds.Bottom;
                        switch (this.columnGroups[e.ColumnIndex].Position)
                        {
                            // The first and last columns of a group are inset by 2 pixels on their
                            // outer side, so the fill leaves the border between neighbouring
                            // groups visible.
                            case 1: { num += 2; break; }
                            case 3: { num3 -= 2; break; }
                        }
                        // Example: with bounds from y=0 to y=40, num2 is 2, so the fill is 19
                        // pixels high starting at y=2, and the divider line is drawn at y=21.
                        graphics.FillRectangle(new SolidBrush(this.groupHeaderBackColor), num, num2, num3 - num, (num4 - num2) / 2);
                        graphics.DrawLine(new Pen(this.GridColor), num, (num2 + num4) / 2, num3, (num2 + num4) / 2);
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.Alignment=StringAlignment.Center; stringFormat.LineAlignment=StringAlignment.Center; 
                        SolidBrush solidBrush = new SolidBrush(this.groupHeaderForeColor);
                        graphics.DrawString(e.Value + "", e.CellStyle.Font, solidBrush, new Rectangle(num, (num2 + num4) / 2, num3 - num, (num4 - num2) / 2), stringFormat);
                        // The caption rectangle runs across the whole group, from the start
                        // column's left edge to the end column's right edge, so each cell of the
                        // group draws the same centred text. A column that is not displayed gives
                        // an empty rectangle, so the edge turns negative and falls back below.
                        num = base.GetColumnDisplayRectangle(this.columnGroups[e.ColumnIndex].StartColumn, true).Left - 2;
                        if (num < 0)
                        {
                            // With the start column scrolled out of view, the caption starts after
                            // the width of the top-left header cell.
                            num = base.GetCellDisplayRectangle(-1, -1, true).Width;
                        }
                        num3 = base.GetColumnDisplayRectangle(this.columnGroups[e.ColumnIndex].EndColumn, true).Right - 2;
                        if (num3 < 0)
                        {
                            // With the end column scrolled out of view, the caption extends to the
                            // control's width, centring it on the visible part of the group.
                            num3 = this.Width;
                        }
                        graphics.DrawString(this.columnGroups[e.ColumnIndex].Text, e.CellStyle.Font, solidBrush, new Rectangle(num, num2, num3 - num, (num4 - num2) / 2), stringFormat);
                        e.Handled = true;
                    }
                }
                else
                {
                    // Body cells get the default background and content first, then the
                    // CustomCellPainting handlers; setting Handled stops the grid from painting
                    // the cell again over them.
                    e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                    if (this.customCellPainting != null)
                    {
                        this.customCellPainting(this, e);
                    }
                    e.Handled = true;
                }
                base.OnCellPainting(e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the columns from parallel lists. pType gives one entry per column: 0 a
        /// CheckBoxColumn, 1 text, 2 Class17, 3 combo, 4 image; any other value adds nothing. Later
        /// passes index the lists by position in Columns, so columns already in the grid consume
        /// entries too.
        /// </summary>
        public void InitColumns(List<int> pType, List<string> pText, List<int> pWidth, List<bool> pRead = null, List<bool> pVis = null, List<int> pSort = null)
        {
            int j = 0;
            if (!this.canInitColumns)
            {
                return;
            }
            try
            {
                this.canInitColumns = false;
                foreach (int current in pType)
                {
                    switch (current)
                    {
                        // The header check box is refreshed after each check box column is added,
                        // so it starts enabled only when rows already exist.
                        case 0: { this.Columns.Add(new CheckBoxColumn(this.headerCheckBoxVisible, this.headerCheckState, this.headerCheckBoxChangeable)); this.RefreshHeaderCheckBox(); break; }
                        case 1: { this.Columns.Add(new DataGridViewTextBoxColumn()); break; }
                        case 2: { this.Columns.Add(new Class17()); break; }
                        case 3: { this.Columns.Add(new DataGridViewComboBoxColumn()); break; }
                        case 4: { this.Columns.Add(new DataGridViewImageColumn()); break; }
                    }
                }
                j = 0;
                // All columns are renamed Column0, Column1 and so on in grid order, replacing any
                // earlier names.
                foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
                {
                    dataGridViewColumn.Name = "Column" + j;
                    j++;
                }
                j = 0;
                // Check box columns get an empty header and use no pText entry, so pText holds
                // only the other columns; with pType {0, 1, 1}, pText needs 2 entries while pWidth
                // needs 3.
                foreach (DataGridViewColumn dataGridViewColumn2 in this.Columns)
                {
                    if (dataGridViewColumn2 is DataGridViewCheckBoxColumn)
                    {
                        dataGridViewColumn2.HeaderText = "";
                    }
                    else
                    {
                        dataGridViewColumn2.HeaderText = pText[j];
                        j++;
                    }
                }
                j = 0;
                foreach (DataGridViewColumn dataGridViewColumn3 in this.Columns)
                {
                    // The width is also kept in Tag as the base width that AdjustColumnWidth
                    // starts from.
                    dataGridViewColumn3.Width = pWidth[j];
                    dataGridViewColumn3.Tag = pWidth[j];
                    j++;
                }
                // pRead and pVis are optional, but when given they need one entry per column; a
                // short list throws, which ends the setup at that point.
                if (pRead != null)
                {
                    j = 0;
                    foreach (DataGridViewColumn dataGridViewColumn4 in this.Columns)
                    {
                        dataGridViewColumn4.ReadOnly = pRead[j];
                        j++;
                    }
                }
                if (pVis != null)
                {
                    j = 0;
                    foreach (DataGridViewColumn dataGridViewColumn5 in this.Columns)
                    {
                        dataGridViewColumn5.Visible = pVis[j];
                        j++;
                    }
                }
                this.numericSortColumns = pSort;
                if (this.numericSortColumns != null)
                {
                    // The handler is subscribed on every call that passes pSort, so calling
                    // InitColumns again adds another subscription.
                    this.SortCompare += new DataGridViewSortCompareEventHandler(this.CustomDataGridView_SortCompare);
                }
                if (this.allowRowDrag)
                {
                    this.EnableRowDrag();
                }
                // The internal virtual table is built only when VirtualMode is already on at this
                // point.
                if (base.VirtualMode)
                {
                    this.InitVirtualMode();
                }
            }
            catch
            {
            }
            this.canInitColumns = true;
        }
        /// <summary>
        /// Adds columnCount DataGridViewButtonImageColumn columns and then sizes every column in
        /// the grid as a fixed square. With imageSize 16, rows are 20 pixels high and each column
        /// is 20 pixels wide.
        /// </summary>
        public void InitImageButtonColumns(int columnCount, Image normalImage, Image hoverImage, Image pressedImage, int imageSize)
        {
            int j = 0;
            if (!this.canInitColumns)
            {
                return;
            }
            try
            {
                this.canInitColumns = false;
                for (int i = 0; i < columnCount; i++)
                {
                    this.Columns.Add(new DataGridViewButtonImageColumn(normalImage, hoverImage, pressedImage, imageSize));
                }
                j = 0;
                foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
                {
                    dataGridViewColumn.Name = "Column" + j;
                    j++;
                }
                // Headers are hidden and cell selection is used, so each square acts as a separate
                // button rather than a part of a row.
                this.ColumnHeadersVisible = false;
                this.SelectionMode = DataGridViewSelectionMode.CellSelect;
                this.AllowUserToResizeColumns = false;
                this.RowTemplate.Height = imageSize + 4;
                j = 0;
                foreach (DataGridViewColumn dataGridViewColumn2 in this.Columns)
                {
                    dataGridViewColumn2.Width = imageSize + 4;
                    j++;
                }
                j = 0;
                foreach (DataGridViewColumn dataGridViewColumn3 in this.Columns)
                {
                    dataGridViewColumn3.ReadOnly = true;
                    j++;
                }
                j = 0;
                foreach (DataGridViewColumn dataGridViewColumn4 in this.Columns)
                {
                    dataGridViewColumn4.Visible = true;
                    j++;
                }
            }
            catch
            {
            }
            this.canInitColumns = true;
        }
        /// <summary>
        /// The group's end column is startColumn + columnCount - 1. With startColumn 2 and
        /// columnCount 3 the end is 4, so column 2 gets Position 1, column 3 Position 2 and column
        /// 4 Position 3. A one-column group writes its only entry twice and ends with Position 3.
        /// Nothing is repainted here.
        /// </summary>
        public void AddColumnGroup(int startColumn, int columnCount, string text)
        {
            int num = startColumn + columnCount - 1;
            this.columnGroups[startColumn] = new CollumnGroup(text, 1, startColumn, num);
            this.columnGroups[num] = new CollumnGroup(text, 3, startColumn, num);
            for (int i = startColumn + 1; i < num; i++)
            {
                this.columnGroups[i] = new CollumnGroup(text, 2, startColumn, num);
            }
        }
        /// <summary>
        /// Removes every group entry; the headers change only on their next repaint.
        /// </summary>
        public void ClearColumnGroups()
        {
            this.columnGroups.Clear();
        }
        /// <summary>
        /// Repaints only the header cells of grouped columns, for example after AddColumnGroup or a
        /// change of the group colors.
        /// </summary>
        public void InvalidateColumnGroups()
        {
            try
            {
                foreach (int current in this.columnGroups.Keys)
                {
                    base.Invalidate(base.GetCellDisplayRectangle(current, -1, true));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set through reflection. This
        /// only turns buffering on, never off.
        /// </summary>
        public void SetDoubleBuffered()
        {
            try
            {
                if (this.DoubleBuffer)
                {
                    Type type = this.GetType(); PropertyInfo property = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic); property.SetValue(this, true, null);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds one pixel per column, hidden ones included, and takes one off for the last column;
        /// widths 50 and 60 give 51 + 61 - 1 = 111. With no columns the result is -1.
        /// </summary>
        public int GetColumnsWidth()
        {
            int num = 0;
            try
            {
                foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
                {
                    num += dataGridViewColumn.Width + 1;
                }
            }
            catch
            {
            }
            return num - 1;
        }
        /// <summary>
        /// index -1 appends. values fill the cells from the left; more values than cells throws
        /// before the insert, so no row is added.
        /// </summary>
        public void AddRow(object[] values = null, int resizeColumn = -1, bool select = true, int index = -1)
        {
            try
            {
                if (index == -1)
                {
                    index = this.Rows.Count;
                }
                DataGridViewRow dataGridViewRow = new DataGridViewRow(); dataGridViewRow.CreateCells(this);
                if (values != null)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        dataGridViewRow.Cells[i].Value = values[i];
                    }
                }
                this.Rows.Insert(index, dataGridViewRow);
                // Single-select grids replace the selection by themselves, so the selection is
                // cleared only when MultiSelect is on.
                if (this.MultiSelect)
                {
                    this.ClearSelection();
                }
                if (select)
                {
                    this.Rows[index].Selected = true;
                }
                if (resizeColumn != -1)
                {
                    this.AdjustColumnWidth(resizeColumn);
                }
                // Scrolls so the selected row sits at the bottom of the visible window; with
                // select false and no selection, ScrollToSelected fails inside its own catch.
                this.ScrollToSelected(false);
                this.RefreshHeaderCheckBox();
            }
            catch
            {
            }
        }
        public void RemoveRow(int rowIndex, int resizeColumn = -1)
        {
            try
            {
                // After the removal, the row that slid into the freed index is selected. If the
                // last row was removed, the new last row is selected instead; with 5 rows,
                // removing row 4 selects row 3.
                int index = this.Rows[rowIndex].Index; this.Rows.RemoveAt(index);
                if (this.Rows.Count != 0)
                {
                    if (index != this.Rows.Count)
                    {
                        this.Rows[index].Selected = true;
                    }
                    else
                    {
                        this.Rows[this.Rows.Count - 1].Selected = true;
                    }
                    if (resizeColumn != -1)
                    {
                        this.AdjustColumnWidth(resizeColumn);
                    }
                    this.ScrollToSelected(true);
                }
                // Runs even when the grid is now empty, so the header check box can be disabled.
                this.RefreshHeaderCheckBox();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves the first selected row up one place and keeps it selected. Returns true only if it
        /// can still move further; moving row 1 to row 0 returns false. An empty selection throws,
        /// and the method returns false.
        /// </summary>
        public bool MoveRowUp()
        {
            bool result = false;
            try
            {
                int num = this.SelectedRows[0].Index;
                if (num > 0)
                {
                    DataGridViewRow dataGridViewRow = this.Rows[num];
                    this.Rows.RemoveAt(num); num--;
                    this.Rows.Insert(num, dataGridViewRow);
                    this.Rows[num].Selected = true;
                    this.ScrollToSelected(true);
                    result = (num > 0);
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Mirror of MoveRowUp. With 3 rows, moving row 1 to row 2 returns false because it is now
        /// last.
        /// </summary>
        public bool MoveRowDown()
        {
            bool result = false;
            try
            {
                int num = this.SelectedRows[0].Index;
                if (num != this.Rows.Count - 1 && num != -1)
                {
                    DataGridViewRow dataGridViewRow = this.Rows[num];
                    this.Rows.RemoveAt(num); num++;
                    this.Rows.Insert(num, dataGridViewRow);
                    this.Rows[num].Selected = true;
                    this.ScrollToSelected(false);
                    result = (num != this.Rows.Count - 1);
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// The width starts from the base width saved in Tag by InitColumns and is 17 pixels
        /// narrower once rows outnumber visibleRowCount; Tag 120 with 6 rows and visibleRowCount 5
        /// gives 103.
        /// </summary>
        public void AdjustColumnWidth(int columnIndex)
        {
            try
            {
                int tag = Convert.ToInt32(this.Columns[columnIndex].Tag);
                this.Columns[columnIndex].Width = ((this.Rows.Count > this.visibleRowCount) ? (tag - 17) : tag);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The visible window is the visibleRowCount rows starting at
        /// FirstDisplayedScrollingRowIndex. It moves only when the first selected row is outside
        /// it: when moving up the row becomes the top row, otherwise the bottom row.
        /// </summary>
        public void ScrollToSelected(bool movingUp)
        {
            try
            {
                if (movingUp)
                {
                    if (base.FirstDisplayedScrollingRowIndex > this.SelectedRows[0].Index || this.SelectedRows[0].Index - base.FirstDisplayedScrollingRowIndex >= this.visibleRowCount)
                    {
                        base.FirstDisplayedScrollingRowIndex = this.SelectedRows[0].Index;
                    }
                }
                else
                {
                    if (this.SelectedRows[0].Index - base.FirstDisplayedScrollingRowIndex >= this.visibleRowCount || base.FirstDisplayedScrollingRowIndex > this.SelectedRows[0].Index)
                    {
                        // Example with visibleRowCount 5: selected row 7 makes row 3 first, so
                        // rows 3 to 7 show; selected row 3 gives a negative start, so row 0 is
                        // first.
                        base.FirstDisplayedScrollingRowIndex = ((this.SelectedRows[0].Index - this.visibleRowCount >= 0) ? (this.SelectedRows[0].Index - this.visibleRowCount + 1) : 0);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enables every control in the list while the grid has rows and disables all of them when
        /// it is empty.
        /// </summary>
        public void SetControlsEnabled(List<Control> pControl)
        {
            try
            {
                bool enabled = this.Rows.Count > 0;
                foreach (Control current in pControl)
                {
                    current.Enabled = enabled;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns on drop handling and single full-row selection, so a drag always carries one whole
        /// row. Handlers are added, not replaced, so each call adds another subscription of every
        /// one.
        /// </summary>
        public void EnableRowDrag()
        {
            try
            {
                this.AllowDrop = true;
                this.MultiSelect = false;
                this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.MouseDown += new MouseEventHandler(this.CustomDataGridView_MouseDown);
                this.MouseUp += new MouseEventHandler(this.CustomDataGridView_MouseUp);
                this.MouseMove += new MouseEventHandler(this.CustomDataGridView_MouseMove);
                this.DragDrop += new DragEventHandler(this.CustomDataGridView_DragDrop);
                this.DragOver += new DragEventHandler(this.CustomDataGridView_DragOver);
                this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.CustomDataGridView_RowPostPaint);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Acts only on the first CheckBoxColumn found: its header check box is enabled while rows
        /// exist and the column is told that rows changed.
        /// </summary>
        public void RefreshHeaderCheckBox()
        {
            foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
            {
                if (dataGridViewColumn is CheckBoxColumn)
                {
                    (dataGridViewColumn as CheckBoxColumn).GetHeaderCell().CheckBoxEnabled = (this.Rows.Count > 0);
                    (dataGridViewColumn as CheckBoxColumn).OnRowsChanged(null, null);
                    break;
                }
            }
        }
        private void CustomDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                if (this.numericSortColumns.Contains(e.Column.Index))
                {
                    e.SortResult = ((Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0.0) ? 1 : ((Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0.0) ? -1 : 0));
                }
                else
                {
                    // string.Compare here is culture-sensitive text comparison, so "10" sorts
                    // before "9".
                    e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
                }
                e.Handled = true;
            }
            catch
            {
            }
        }
        private void CustomDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a press on a body cell records a drag source; presses elsewhere leave the
                // previous drag state in place.
                DataGridView.HitTestInfo hitTestInfo = base.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    this.dragSourceRowIndex = hitTestInfo.RowIndex;
                    if (this.dragSourceRowIndex > -1)
                    {
                        Size dragSize = SystemInformation.DragSize; this.dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
                    }
                    else
                    {
                        this.dragBox = Rectangle.Empty;
                    }
                }
            }
            catch
            {
            }
        }
        private void CustomDataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragBox = Rectangle.Empty;
        }
        private void CustomDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag starts only with the left button held, after a press on a cell, once the
                // pointer has left the hit box.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.dragBox != Rectangle.Empty && !this.dragBox.Contains(e.X, e.Y) && this.dragSourceRowIndex >= 0)
                {
                    // DoDragDrop returns only when the drag ends, and the drop marker row is
                    // cleared afterwards.
                    DataGridViewRow value = this.Rows[this.dragSourceRowIndex]; base.DoDragDrop(value, DragDropEffects.All); this.SetDragOverRow(-1);
                }
            }
            catch
            {
            }
        }
        private void CustomDataGridView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // A previous header marker is cleared first, and set again below if the pointer is
                // still over the headers. Screen coordinates from the drag event are converted to
                // client coordinates before the hit test.
                this.ClearHeaderDropMarker(); Point point = base.PointToClient(new Point(e.X, e.Y)); DataGridView.HitTestInfo hitTestInfo = base.HitTest(point.X, point.Y);
                // A client Y of exactly 1 also counts as over the headers, as does any column
                // header hit.
                this.dragOverHeader = (hitTestInfo.Type == DataGridViewHitTestType.ColumnHeader || point.Y == 1);
                if (hitTestInfo.Type != DataGridViewHitTestType.Cell && !this.dragOverHeader)
                {
                    e.Effect = DragDropEffects.None; this.SetDragOverRow(-1);
                }
                else
                {
                    // Over a header the hit row index is -1, so no row marker is set and
                    // RowPostPaint draws the header marker at the top of row 0 instead.
                    e.Effect = DragDropEffects.Move; this.SetDragOverRow(hitTestInfo.RowIndex);
                }
            }
            catch
            {
            }
        }
        private void CustomDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.ClearHeaderDropMarker(); Point point = base.PointToClient(new Point(e.X, e.Y)); DataGridView.HitTestInfo hitTestInfo = base.HitTest(point.X, point.Y);
                // The row lands below the target row. Dropping on the source row or on the row
                // just above it would leave the order unchanged, so nothing moves.
                if (hitTestInfo.RowIndex != this.dragSourceRowIndex && hitTestInfo.RowIndex != this.dragSourceRowIndex - 1)
                {
                    // Example: dragging row 1 onto row 4 removes row 1, so row 4 becomes index 3
                    // and the dragged row goes in at index 4, right below it. Dropping on the
                    // header gives target -1 and inserts at index 0.
                    this.dropTargetRowIndex = hitTestInfo.RowIndex; DataGridViewRow value = this.Rows[this.dragSourceRowIndex]; this.Rows.RemoveAt(this.dragSourceRowIndex); if (this.dragSourceRowIndex < this.dropTargetRowIndex)
                    {
                        this.dropTargetRowIndex--;
                    } this.Rows.Insert(this.dropTargetRowIndex + 1, value);
                    this.Rows[this.dropTargetRowIndex + 1].Selected = true;
                    this.dragSourceRowIndex = -1;
                    this.ScrollToSelected(false);
                    if (this.rowDragDropped != null)
                    {
                        this.rowDragDropped(this, e);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The marker for a drag over the headers is a bar along the top of row 0. For a drop row
        /// it is a bar starting 3 pixels above the row's bottom; with row height 23 and
        /// dragLineHeight 3 it covers the last three pixel lines.
        /// </summary>
        private void CustomDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                Brush brush = new SolidBrush(this.dragLineColor);
                if (e.RowIndex == 0 && this.dragOverHeader)
                {
                    e.Graphics.FillRectangle(brush, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, this.dragLineHeight);
                }
                else
                {
                    if (e.RowIndex == this.dragOverRowIndex)
                    {
                        int num = this.Rows[e.RowIndex].Height - 3; e.Graphics.FillRectangle(brush, e.RowBounds.X, e.RowBounds.Y + num, e.RowBounds.Width, this.dragLineHeight);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Repaints only when the row changes: the old row to erase its marker and the new row to
        /// draw one, skipping -1 in either case.
        /// </summary>
        private void SetDragOverRow(int rowIndex)
        {
            try
            {
                if (this.dragOverRowIndex != rowIndex)
                {
                    int num = this.dragOverRowIndex; this.dragOverRowIndex = rowIndex;
                    if (num > -1)
                    {
                        base.InvalidateRow(num);
                    }
                    if (rowIndex > -1)
                    {
                        base.InvalidateRow(rowIndex);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Repaints row 0 only when the header marker was set, so it gets erased.
        /// </summary>
        private void ClearHeaderDropMarker()
        {
            try
            {
                if (this.dragOverHeader)
                {
                    this.dragOverHeader = false; base.InvalidateRow(0);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds one table column for each grid column in the same order, so column indexes match
        /// in CellValueNeeded and CellValuePushed. Text box columns are named by their header text,
        /// so two with the same text make Add throw, which stops the loop before the handlers are
        /// hooked. Each call adds more table columns and more handler subscriptions.
        /// </summary>
        public void InitVirtualMode()
        {
            try
            {
                if (!this.ExternalVirtualMode)
                {
                    foreach (DataGridViewColumn dataGridViewColumn in this.Columns)
                    {
                        if (dataGridViewColumn is DataGridViewCheckBoxColumn)
                        {
                            this.virtualData.Columns.Add("", typeof(bool));
                        }
                        else
                        {
                            // Combo and image columns get an untyped table column with a default
                            // name, so every grid column keeps a table column at the same index.
                            if (dataGridViewColumn is DataGridViewTextBoxColumn)
                            {
                                this.virtualData.Columns.Add(dataGridViewColumn.HeaderText, typeof(string));
                            }
                            else
                            {
                                this.virtualData.Columns.Add("", typeof(object));
                            }
                        }
                    }
                    base.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CustomDataGridView_CellValueNeeded);
                    base.CellValuePushed += new DataGridViewCellValueEventHandler(this.CustomDataGridView_CellValuePushed);
                }
            }
            catch
            {
            }
        }
        private void CustomDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // A missing table row or column throws here and is discarded, so the cell shows no
                // value.
                e.Value = this.virtualData.Rows[e.RowIndex][e.ColumnIndex];
            }
            catch
            {
            }
        }
        private void CustomDataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Unlike the read handler, this one catches nothing, so a missing table row makes the
            // exception reach the grid.
            this.virtualData.Rows[e.RowIndex][e.ColumnIndex] = e.Value;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the default look. Row height 23 matches the per-row figure in VisibleRowCount, and
        /// single full-row selection is the default that EnableRowDrag also sets.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ((ISupportInitialize)this).BeginInit();
            base.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("Tahoma", 9f);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridColor = Color.Silver;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(222, 232, 252);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.RowTemplate.Height = 23;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// One header cell's place in a column group: the group caption plus the group's first and
        /// last column indexes, which OnCellPainting uses to span the caption.
        /// </summary>
        private struct CollumnGroup
        {
            public string Text;
            /// <summary>
            /// 1 for the group's first column, 2 for a middle column, 3 for its last;
            /// OnCellPainting insets the fill only for 1 and 3.
            /// </summary>
            public int Position;
            public int StartColumn;
            public int EndColumn;
            public CollumnGroup(string text, int position, int startColumn, int endColumn)
            {
                this.Text = text;
                this.Position = position;
                this.StartColumn = startColumn;
                this.EndColumn = endColumn;
            }
        }
    }
}
