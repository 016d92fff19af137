/*
 * Gives a WinForms ListView a skinned look by turning on owner drawing and painting column
 * headers, items, sub-items, the outer border and the empty header strip itself.
 * OnDrawColumnHeader, OnDrawItem and OnDrawSubItem all go through shared helpers: DrawGradient
 * makes the glossy fill for headers and selections, GetFormatFlags turns column alignment into
 * text flags, and RowBackColor1 and RowBackColor2 alternate by item index. WndProc sends
 * window-position and non-client paint messages to WmNcPaint, which lets default handling run and
 * then repaints the frame in BorderColor. Once the handle exists, OnHandleCreated attaches a
 * scroll bar skin helper and a HeaderWindow that subclasses the native header control, and
 * OnHandleDestroyed disposes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using CCWin.Win32;
using CCWin.Win32.Struct;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Skinned list view whose look comes from the owner-draw overrides below, so its painting
    /// depends on OwnerDraw staying true.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.ListView))]
    public class SkinListView : ListView
    {
        #region 构造函数

        /// <summary>
        /// OwnerDraw makes the control raise the DrawColumnHeader, DrawItem and DrawSubItem events
        /// that the overrides handle. The double-buffer styles cut flicker from the many separate
        /// fills per item, and UpdateStyles applies the changed styles.
        /// </summary>
        public SkinListView()
        {
            InitializeComponent();
            OwnerDraw = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            UpdateStyles();
        }

        #endregion

        #region 属性
        /// <summary>
        /// Read only by WmNcPaint when it paints the one-pixel outer frame. The setter invalidates
        /// child controls too.
        /// </summary>
        private Color borderColor = Color.FromArgb(55, 126, 168);
        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(Color), "55, 126, 168")]
        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// Background for rows whose index is even (0, 2, 4, ...). RowBackColor2 covers odd rows.
        /// Both are used in Details and List views only.
        /// </summary>
        private Color rowBackColor1 = Color.White;
        /// <summary>
        /// Item渐变行颜色1
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(Color), "White")]
        [Description("Item渐变行颜色1")]
        public Color RowBackColor1
        {
            get { return rowBackColor1; }
            set
            {
                rowBackColor1 = value;
                Invalidate();
            }
        }

        private Color rowBackColor2 = Color.FromArgb(254, 216, 249);
        /// <summary>
        /// Item渐变行颜色2
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(Color), "254, 216, 249")]
        [Description("Item渐变行颜色2")]
        public Color RowBackColor2
        {
            get { return rowBackColor2; }
            set
            {
                rowBackColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Base colour of the gradient drawn behind selected items in every view.
        /// </summary>
        private Color selectedColor = Color.FromArgb(75, 188, 254);
        /// <summary>
        /// Item选中颜色
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(Color), "75, 188, 254")]
        [Description("Item选中颜色")]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Used for the column header gradient and, through HeaderWindow, for the empty header
        /// strip to the right of the last column.
        /// </summary>
        private Color headColor = Color.FromArgb(75, 188, 254);
        /// <summary>
        /// 标题颜色
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(Color), "75, 188, 254")]
        [Description("标题颜色")]
        public Color HeadColor
        {
            get { return headColor; }
            set
            {
                headColor = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// Sends LVM_GETHEADER on every read instead of caching the result. Reading Handle creates
        /// the list view's handle if it does not exist yet.
        /// </summary>
        private IntPtr HeaderHandle
        {
            get
            {
                return new IntPtr(CCWin.Win32.NativeMethods.SendMessage(Handle, LVM_GETHEADER, 0, 0));
            }
        }

        /// <summary>
        /// Number of header items as reported by the header control. It is queried afresh on every
        /// read and can change when columns are added or removed.
        /// </summary>
        private int HeaderCount
        {
            get
            {
                return NativeMethods.SendMessage(HeaderHandle, HDM_GETITEMCOUNT, 0, 0);
            }
        }

        #endregion

        #region 处理事件

        /// <summary>
        /// Paints one column header cell: a glossy gradient fill, then an optional column image,
        /// then the header text laid out with the column's alignment.
        /// </summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            base.OnDrawColumnHeader(e);
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;   // Rectangle is a struct and will be copied
            Color color = HeadColor, gradTop = HeadColor, gradBottom = Color.FromArgb(150, 255, 255, 255);
            TextFormatFlags flags;

            // Adjust bounds to align with subitems
            if (e.ColumnIndex != 0)
            {
                // Widening non-first cells one pixel to the left lets the fill cover the divider
                // pixel shared with the previous column.
                r.X -= 1;
                r.Width += 1;
            }

            // With ratio 0.45 on a 24-pixel-high cell, drawBorder first shrinks the cell to 23
            // pixels, so the colour break and the white overlay fall at (int)(23 * 0.45) = 10
            // pixels from the top.
            DrawGradient(g, r, color, gradTop, gradBottom, 0.45f, true, LinearGradientMode.Vertical);

            if (e.ColumnIndex != 0)
            {
                // The widening is undone so that the image and text are placed relative to the
                // cell's own bounds.
                r.X += 1;
                r.Width -= 1;
            }

            // Left alignment adds no horizontal flag, so text is left-aligned by default.
            flags = GetFormatFlags(e.Header.TextAlign);

            // Prepare a cell rectangle with which to draw the text
            Rectangle cellRect = new Rectangle(r.X + 3, r.Y, r.Width - 6, r.Height);

            // Set up image drawing if necessary
            Image columnImg = null;
            // Only ImageIndex is consulted for headers. A column with ImageKey but no index is
            // drawn without an image.
            if (e.Header.ImageList != null)
            {
                if (e.Header.ImageIndex != -1)
                {
                    columnImg = e.Header.ImageList.Images[e.Header.ImageIndex];
                }
                else
                {
                    columnImg = null;
                }
            }

            if (columnImg != null)
            {
                // The image is a square of side r.Height - 4, inset 2 pixels from the top. For a
                // 24-pixel header this gives 20x20 at r.X + 3, so the text starts at r.X + 26 and
                // its width shrinks by 20.
                Rectangle imageRect = new Rectangle(r.X + 3, r.Y + 2, r.Height - 4, r.Height - 4);
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImage(columnImg, imageRect);
                cellRect.X = imageRect.Right + 3;
                cellRect.Width -= imageRect.Width;
            }

            // Draw the text
            TextRenderer.DrawText(g, e.Header.Text, e.Font, cellRect, e.ForeColor, flags);
        }


        /// <summary>
        /// DrawListViewItem returns at once in Details view, where each cell is painted through
        /// OnDrawSubItem instead.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            DrawListViewItem(e);
        }

        /// <summary>
        /// Sub-item painting applies only to Details view. An ItemIndex of -1 has no item to draw,
        /// so it is skipped.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);

            if (e.ItemIndex == -1)
            {
                return;
            }

            if (this.View == View.Details)
            {
                DrawSubItemDetails(e);
            }
        }

        #endregion



        /// <summary>
        /// Win32 list view and header message numbers, built as offsets from their range bases,
        /// plus window messages handled in WndProc and HeaderWindow. ILD_SELECTED makes
        /// ImageList_GetIcon return the image drawn in its selected state.
        /// </summary>
        const int LVM_FIRST = 0x1000;
        const int LVM_GETHEADER = LVM_FIRST + 31;
        const int HDM_FIRST = 0x1200;
        const int HDM_GETITEMCOUNT = HDM_FIRST + 0;
        const int HDM_GETITEM = HDM_FIRST + 3;
        const int HDM_GETITEMRECT = HDM_FIRST + 7;
        const int ILD_SELECTED = 0x0004;
        const int WM_PAINT = 0x000F;
        const int WM_WINDOWPOSCHANGED = 0x0047;
        const int WM_NCPAINT = 0x0085;

        /// <summary>
        /// Asks the header for item dwIndex with HDM_GETITEM and returns its iOrder, which is its
        /// display position. The mask tells the header which fields to fill, and only iOrder is
        /// read back. Each pass sends the same request and returns on the first non-zero reply.
        /// With no columns the loop never runs and the method returns 0.
        /// </summary>
        private int GetHeaderdw(int dwIndex)
        {
            NativeMethods.HDITEM hdItem = new NativeMethods.HDITEM();
            hdItem.mask = 0x80;

            for (int i = 0; i < HeaderCount; i++)
            {
                if (IntPtr.Zero != NativeMethods.SendMessage(HeaderHandle, HDM_GETITEM, dwIndex, ref hdItem))
                { return hdItem.iOrder; }
            }
            return 0;
        }

        /// <summary>
        /// Computes the strip of the header to the right of the last column, in header-relative
        /// coordinates, for HeaderWindow to paint.
        /// </summary>
        private Rectangle GetHeaderRect()
        {
            CCWin.Win32.Struct.RECT cellBounds = new CCWin.Win32.Struct.RECT();
            IntPtr ipHeader = HeaderHandle;

            NativeMethods.SendMessage(ipHeader, HDM_GETITEMRECT, GetHeaderdw(HeaderCount - 1), ref cellBounds);
            // The right edge of the last header item becomes the left edge of the strip.
            int left = cellBounds.Right;

            CCWin.Win32.NativeMethods.GetWindowRect(ipHeader, ref cellBounds);
            // GetWindowRect gives screen coordinates. Offsetting by the negated top-left moves the
            // rectangle to the origin. Example: a header 300 wide and 22 high whose last item ends
            // at 250 yields (250, 0, 300, 22).
            CCWin.Win32.NativeMethods.OffsetRect(ref cellBounds, -cellBounds.Left, -cellBounds.Top);
            cellBounds.Left = left;

            return Rectangle.FromLTRB(cellBounds.Left, cellBounds.Top, cellBounds.Right, cellBounds.Bottom);

        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, then lets ListView
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region 代码

        /// <summary>
        /// Only WM_WINDOWPOSCHANGED and WM_NCPAINT are intercepted, and WmNcPaint still passes each
        /// one to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WmNcPaint runs the default handling first, so the custom border is redrawn
                // after every move or resize without handling the message twice.
                case WM_WINDOWPOSCHANGED:
                    WmNcPaint(ref m);
                    break;
                case WM_NCPAINT:
                    WmNcPaint(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scroll bar skin attached to this handle. It is created only outside the designer.
        /// </summary>
        ScrollBarHelper scrollBarHelper;

        /// <summary>
        /// Subclasser for the native header window. It stays null until a header exists and is
        /// reset when the handle is destroyed.
        /// </summary>
        HeaderWindow headerReSubClasser;

        #endregion

        /// <summary>
        /// Calls the base first so that Handle and the header window exist before they are wrapped.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode)
            {
                InitScrollBarSkin();
            }
            // The null check keeps a second HeaderWindow from being attached to the same header.
            // The handle check skips the subclass when the list view reports no header window.
            if (headerReSubClasser == null && HeaderHandle != IntPtr.Zero)
            {
                headerReSubClasser = new HeaderWindow(this);
            }
        }

        //添加跟踪滚动条
        void InitScrollBarSkin()
        {
            // Hands the list view's window handle and the skin images to ScrollBarHelper. This
            // runs again each time the handle is created.
            scrollBarHelper = new ScrollBarHelper(
                Handle
                , ScrollBarDrawImage.ScrollHorzShaft
                , ScrollBarDrawImage.ScrollHorzArrow
                , ScrollBarDrawImage.ScrollHorzThumb
                , ScrollBarDrawImage.ScrollVertShaft
                , ScrollBarDrawImage.ScrollVertArrow
                , ScrollBarDrawImage.ScrollVertThumb
                , ScrollBarDrawImage.Fader
                );
        }


        /// <summary>
        /// Free up our resources when the handle is destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Cleanup runs inside try so that a failing Dispose cannot break handle destruction.
            // Any exception is swallowed.
            base.OnHandleDestroyed(e);
            try
            {
                if (DesignMode == false)
                {
                    if (scrollBarHelper != null)
                    {
                        scrollBarHelper.Dispose();
                    }
                }
                if (headerReSubClasser != null)
                {
                    headerReSubClasser.Dispose();

                    // Clearing the field lets OnHandleCreated build a new HeaderWindow if the
                    // control's handle is recreated.
                    headerReSubClasser = null;
                }

            }
            catch
            {
            }
        }


        #region 方法

        #region  私有方法

        /// <summary>
        /// Returns the area WmNcPaint must not paint over: the client area in window coordinates,
        /// widened and heightened to include any scroll bars. The style bits tested set hasVScroll
        /// and hasHScroll. Example: a client area of (2, 2, 198, 98) with a vertical scroll bar 17
        /// pixels wide becomes 213 wide.
        /// </summary>
        private Rectangle GetBorderRect()
        {
            var borderRect = GetDisplayRect();
            var hasVScroll = false;
            var hasHScroll = false;
            if ((CreateParams.Style & 0x00200000) != 0)
            {
                hasVScroll = true;
            }
            if ((CreateParams.Style & 0x00100000) != 0)
            {
                hasHScroll = true;
            }
            if (hasVScroll)
            {
                borderRect.Width += SystemInformation.VerticalScrollBarWidth;
            }
            if (hasHScroll)
            {
                borderRect.Height += SystemInformation.HorizontalScrollBarHeight;
            }
            return borderRect;
        }

        /// <summary>
        /// Finds where the client area sits inside the window. AdjustWindowRectEx on an empty RECT
        /// grows it by the frame, so Left and Top become minus the frame thickness. Negating them
        /// gives the client origin's offset, which is then added to the client rectangle from
        /// GetClientRect. Example: a 2-pixel frame and a 196x96 client area give (2, 2, 198, 98).
        /// </summary>
        private Rectangle GetDisplayRect()
        {
            var rect = new CCWin.Win32.Struct.RECT();
            var createParams = CreateParams;
            NativeMethods.AdjustWindowRectEx(ref rect,
                createParams.Style,
                false,
                createParams.ExStyle);
            int offsetLeft = -rect.Left,
                offsetTop = -rect.Top;
            NativeMethods.GetClientRect(Handle, ref rect);
            rect.Left = rect.Left + offsetLeft;
            rect.Right = rect.Right + offsetLeft;
            rect.Top = rect.Top + offsetTop;
            rect.Bottom = rect.Bottom + offsetTop;
            var displayRect = Rectangle.FromLTRB(rect.Left,
                rect.Top,
                rect.Right,
                rect.Bottom);
            return displayRect;
        }

        /// <summary>
        /// Lets the default handler draw the standard frame and scroll bars first, then paints over
        /// the frame ring with BackColor and draws a one-pixel BorderColor outline. With no border
        /// style there is no frame to repaint.
        /// </summary>
        private void WmNcPaint(ref Message m)
        {
            base.WndProc(ref m);
            if (BorderStyle == BorderStyle.None)
            {
                return;
            }

            // GetWindowDC covers the whole window, non-client area included, so drawing can start
            // at (0, 0) of the window rather than of the client area.
            IntPtr dc = NativeMethods.GetWindowDC(m.HWnd);
            if (dc == IntPtr.Zero)
            {
                throw new Win32Exception();
            }
            try
            {
                Color backColor = this.BackColor;
                Color borderColor = this.borderColor;

                Rectangle rectForm = new Rectangle(0, 0, Width, Height);

                Graphics g = Graphics.FromHdc(dc);
                try
                {
                    Region rgn;
                    using (rgn = new Region(rectForm))
                    {
                        // Excluding the client area and scroll bars leaves only the frame ring to
                        // be filled, so list content and scroll bars are not overwritten.
                        rgn.Exclude(GetBorderRect());
                        using (var brush = new SolidBrush(backColor))
                        {
                            g.FillRegion(brush, rgn);
                        }
                    }
                    // Draws the outermost pixel ring of the window in the border colour, on top of
                    // the fill.
                    ControlPaint.DrawBorder(g, rectForm, borderColor, ButtonBorderStyle.Solid);

                }
                finally
                {
                    g.Dispose();
                }
            }
            finally
            {
                // The DC from GetWindowDC is released even when drawing throws.
                NativeMethods.ReleaseDC(m.HWnd, dc);
            }

            m.Result = IntPtr.Zero;
        }

        /// <summary>
        /// Draws an item's image for non-Details views, centred inside the icon bounds whenever
        /// those bounds are larger than the list's ImageSize. The caller ensures item.ImageList is
        /// not null.
        /// </summary>
        private void DrawItemImage(Graphics g, ListViewItem item, bool selected)
        {
            ImageList imageList = item.ImageList;
            Size imageSize = imageList.ImageSize;
            Rectangle imageRect = item.GetBounds(ItemBoundsPortion.Icon);

            if (imageRect.Width > imageSize.Width)
            {
                // Centring example: icon bounds 48 wide with a 32-pixel image move right by (48 -
                // 32) / 2 = 8 and shrink to 32.
                imageRect.X += (imageRect.Width - imageSize.Width) / 2;
                imageRect.Width = imageSize.Width;
            }
            if (imageRect.Height > imageSize.Height)
            {
                imageRect.Y += (imageRect.Height - imageSize.Height) / 2;
                imageRect.Height = imageSize.Height;
            }

            // ImageIndex wins over ImageKey. A key not found in the list gives -1, and nothing is
            // drawn.
            int imageIndex = item.ImageIndex != -1
                ? item.ImageIndex
                : imageList.Images.IndexOfKey(item.ImageKey);
            if (imageIndex == -1)
            {
                return;
            }

            if (selected)
            {
                // ImageList_GetIcon creates a new icon handle, so it is destroyed right after
                // drawing.
                IntPtr hIcon = NativeMethods.ImageList_GetIcon(imageList.Handle, imageIndex, ILD_SELECTED);
                g.DrawIcon(Icon.FromHandle(hIcon), imageRect);
                NativeMethods.DestroyIcon(hIcon);
            }
            else
            {
                Image image = imageList.Images[imageIndex];
                g.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Fills the label background: the gradient when selected, otherwise an alternating row
        /// colour in List view only. The other views keep the background already painted by
        /// DrawBackground.
        /// </summary>
        private void DrawRowBackground(Graphics g, int itemIndex, Rectangle bounds, bool selected)
        {
            View view = this.View;
            if (view == View.SmallIcon || view == View.List)
            {
                // A one-pixel inset on each side keeps neighbouring labels in SmallIcon and List
                // views from touching.
                bounds.Inflate(-1, 0);
            }

            if (selected)
            {
                DrawGradient(g, bounds, selectedColor, selectedColor, Color.FromArgb(150, 255, 255, 255), 0.45f, true, LinearGradientMode.Vertical);
            }
            else if (this.View == View.List)
            {
                Color rowColor = itemIndex % 2 == 0 ? rowBackColor1 : rowBackColor2;
                using (SolidBrush brush = new SolidBrush(rowColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
        }

        /// <summary>
        /// Draws the label text with a StringFormat chosen per view: near-aligned and vertically
        /// centred for SmallIcon, List and Tile, centred at the top for LargeIcon. All views trim
        /// long text with an ellipsis.
        /// </summary>
        private void DrawItemText(Graphics g, ListViewItem item, Rectangle bounds, bool selected)
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            switch (this.View)
            {
                case View.SmallIcon:
                case View.List:
                    bounds.Inflate(-1, 0);
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags &= ~StringFormatFlags.LineLimit;
                    break;
                case View.LargeIcon:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Near;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags &= ~StringFormatFlags.LineLimit;
                    if (selected)
                    {
                        // A selected large-icon label may wrap onto several lines to show more of
                        // its text.
                        format.FormatFlags &= ~StringFormatFlags.NoWrap;
                    }
                    break;
                case View.Tile:
                    bounds.Inflate(-2, 0);
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    break;
            }

            // A tile with sub-items stacks one line per sub-item from the top of the label area.
            // Each line is as tall as its text measures.
            if (this.View == View.Tile && item.SubItems.Count != 1)
            {
                string text = "A";
                bool clipped = false;
                Rectangle lineRect = bounds;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    if (!string.IsNullOrEmpty(subItem.Text))
                    {
                        // An empty sub-item is measured with the last non-empty text, or "A" when
                        // there is none yet, so every line gets a non-zero height.
                        text = subItem.Text;
                    }
                    int lineHeight = TextRenderer.MeasureText(g, text, subItem.Font).Height;
                    lineRect.Height = lineHeight;
                    // The first line that would pass the bottom is cut to the remaining height and
                    // is the last one drawn. Example: a 40-pixel area with 16-pixel lines puts
                    // lines at 0 and 16, and the third line, at 32, is cut to 8 pixels.
                    if (lineRect.Bottom > bounds.Bottom)
                    {
                        lineRect.Height = bounds.Bottom - lineRect.Y;
                        clipped = true;
                    }
                    using (Brush brush = new SolidBrush(subItem.ForeColor))
                    {
                        g.DrawString(subItem.Text, subItem.Font, brush, lineRect, format);
                    }
                    lineRect.Y += lineHeight;
                    if (clipped)
                    {
                        break;
                    }
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(item.ForeColor))
                {
                    g.DrawString(item.Text, item.Font, brush, bounds, format);
                }
            }
            // The StringFormat was created here and is disposed here. It is not released if a draw
            // call throws.
            format.Dispose();
        }

        /// <summary>
        /// Paints one Details-view cell: the selection gradient and outline or an alternating row
        /// colour, the item image in column 0, then the cell text.
        /// </summary>
        private void DrawSubItemDetails(DrawListViewSubItemEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            ListViewItemStates itemState = e.ItemState;
            Graphics g = e.Graphics;
            ListViewItem item = e.Item;
            bool selected = (itemState & ListViewItemStates.Selected) != 0;
            bool hasImage = false;
            bool firstColumn = false;
            int imageIndex = -1;

            if (e.ColumnIndex == 0)
            {
                firstColumn = true;
                // Only column 0 can carry the item image, chosen by ImageIndex first and then by
                // ImageKey.
                if (item.ImageList != null)
                {
                    if (item.ImageIndex != -1)
                    {
                        imageIndex = item.ImageIndex;
                    }
                    else if (!string.IsNullOrEmpty(item.ImageKey))
                    {
                        imageIndex = item.ImageList.Images.IndexOfKey(item.ImageKey);
                    }
                    if (imageIndex != -1)
                    {
                        hasImage = true;
                    }
                }
            }

            Rectangle backRect = bounds;
            Rectangle imageRect = Rectangle.Empty;
            if (hasImage)
            {
                imageRect = item.GetBounds(ItemBoundsPortion.Icon);
                // When there is an image, the background starts at the label bounds plus 2 pixels,
                // so it does not run under the icon.
                backRect = item.GetBounds(ItemBoundsPortion.Label);
                backRect.X += 2;
                backRect.Width -= 2;
            }

            // Without FullRowSelect only the first cell shows the selection. With it, every cell
            // of a selected row does.
            if (selected && (FullRowSelect || firstColumn))
            {
                // Taking one pixel off the height keeps the outline's bottom line inside the cell.
                backRect.Height -= 1;
                Color baseColor = selectedColor;
                Color lineColor = selectedColor;
                DrawGradient(g, backRect, baseColor, lineColor, Color.FromArgb(150, 255, 255, 255), 0.45f, false, LinearGradientMode.Vertical);

                // A closed outline around the first cell alone. The width is reduced while drawing
                // so that the right edge falls inside the cell.
                if (!FullRowSelect && firstColumn)
                {
                    backRect.Width -= 1;
                    using (Pen pen = new Pen(lineColor))
                    {
                        g.DrawRectangle(pen, backRect);
                    }
                    backRect.Width += 1;
                }
                else
                {
                    Point[] points = new Point[4];
                    points[0] = new Point(backRect.X, backRect.Y);
                    points[1] = new Point(backRect.Right, backRect.Y);
                    points[2] = new Point(backRect.Right, backRect.Bottom);
                    points[3] = new Point(backRect.X, backRect.Bottom);
                    using (Pen pen = new Pen(lineColor))
                    {
                        // With FullRowSelect the cells form one shared outline: the first cell
                        // adds the left edge, the last cell adds the right edge pulled in one
                        // pixel, and every cell draws top and bottom.
                        if (firstColumn)
                        {
                            g.DrawLine(pen, points[0], points[1]);
                            g.DrawLine(pen, points[0], points[3]);
                            g.DrawLine(pen, points[2], points[3]);
                        }
                        if (e.ColumnIndex == HeaderCount - 1)
                        {
                            points[1].X -= 1;
                            points[2].X -= 1;
                            g.DrawLine(pen, points[0], points[1]);
                            g.DrawLine(pen, points[1], points[2]);
                            g.DrawLine(pen, points[2], points[3]);
                        }
                        else
                        {
                            g.DrawLine(pen, points[0], points[1]);
                            g.DrawLine(pen, points[2], points[3]);
                        }
                    }
                }
            }
            else
            {
                // Unselected cells, and unselected columns of a selected row without
                // FullRowSelect, get the even/odd row colour.
                Color rowColor = e.ItemIndex % 2 == 0 ? rowBackColor1 : rowBackColor2;
                using (SolidBrush brush = new SolidBrush(rowColor))
                {
                    g.FillRectangle(brush, backRect);
                }
            }

            TextFormatFlags flags = GetFormatFlags(e.Header.TextAlign);
            if (hasImage)
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                if (selected)
                {
                    IntPtr hIcon = NativeMethods.ImageList_GetIcon(item.ImageList.Handle, imageIndex, ILD_SELECTED);
                    g.DrawIcon(Icon.FromHandle(hIcon), imageRect);
                    NativeMethods.DestroyIcon(hIcon);
                }
                else
                {
                    Image image = item.ImageList.Images[imageIndex];
                    g.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                }

                // Beside the image, column 0 draws item.Text from 3 pixels right of the icon to
                // the cell's right edge.
                Rectangle textRect = new Rectangle(imageRect.Right + 3, bounds.Y, bounds.Right - imageRect.Right - 3, bounds.Height);
                TextRenderer.DrawText(g, item.Text, item.Font, textRect, item.ForeColor, flags);
            }
            else
            {
                // Cells without an image draw their own sub-item text, shifted 3 pixels right.
                bounds.X += 3;
                TextRenderer.DrawText(g, e.SubItem.Text, e.SubItem.Font, bounds, e.SubItem.ForeColor, flags);
            }
        }

        /// <summary>
        /// Adds signed offsets to each channel of colorBase and clamps each result to 0..255.
        /// Example: (75, 188, 254) plus (35, 24, 9) gives (110, 212, 255), because 263 is clamped.
        /// </summary>
        private Color GetColor(Color colorBase, int alpha, int red, int green, int blue)
        {
            int baseA = colorBase.A, baseR = colorBase.R, baseG = colorBase.G, baseB = colorBase.B;
            if (baseA + alpha > 255)
            {
                baseA = 255;
            }
            else
            {
                baseA = Math.Max(baseA + alpha, 0);
            }
            if (baseR + red > 255)
            {
                baseR = 255;
            }
            else
            {
                baseR = Math.Max(baseR + red, 0);
            }
            if (baseG + green > 255)
            {
                baseG = 255;
            }
            else
            {
                baseG = Math.Max(baseG + green, 0);
            }
            if (baseB + blue > 255)
            {
                baseB = 255;
            }
            else
            {
                baseB = Math.Max(baseB + blue, 0);
            }
            return Color.FromArgb(baseA, baseR, baseG, baseB);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Draws one item in non-Details views: the default background, then the image, then the
        /// label background and text. An item with no text gets only its image.
        /// </summary>
        internal void DrawListViewItem(DrawListViewItemEventArgs e)
        {
            if (this.View == View.Details)
            {
                return;
            }

            Graphics g = e.Graphics;
            ListViewItem item = e.Item;
            ListViewItemStates itemState = e.State;
            ImageList imageList = item.ImageList;
            e.DrawBackground();

            // hasImage only checks that an index or key is set. DrawItemImage still returns
            // without drawing when the key is not found.
            bool hasImage = imageList != null
                && (item.ImageIndex != -1 || !string.IsNullOrEmpty(item.ImageKey));
            bool selected = (itemState & ListViewItemStates.Selected) != 0;
            if (hasImage)
            {
                DrawItemImage(g, item, selected);
            }

            if (string.IsNullOrEmpty(item.Text))
            {
                return;
            }

            Rectangle textRect = item.GetBounds(ItemBoundsPortion.Label);
            DrawRowBackground(g, e.ItemIndex, textRect, selected);
            DrawItemText(g, item, textRect, selected);
        }

        /// <summary>
        /// Every alignment gets end-ellipsis trimming and vertical centring. Centre and Right add
        /// their horizontal flag, and Left uses the default left placement.
        /// </summary>
        protected TextFormatFlags GetFormatFlags(HorizontalAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            switch (align)
            {
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            return flags;
        }

        /// <summary>
        /// Draws the glossy fill used for headers and selections. ratio is the fraction of the
        /// height (or width) where the colour changes. ColorBlend positions must rise from 0 to 1,
        /// so ratio must lie between 0 and 0.95. With drawBorder a two-line outline is added:
        /// startColor outside, endColor one pixel inside.
        /// </summary>
        internal void DrawGradient(Graphics graphics, Rectangle bounds,
            Color baseColor, Color startColor, Color endColor, float ratio, bool drawBorder,
            LinearGradientMode linearGradientMode)
        {
            // DrawRectangle covers Width + 1 by Height + 1 pixels, so shrinking by one keeps the
            // outline inside the original bounds. A size that becomes zero or negative draws
            // nothing.
            if (drawBorder)
            {
                bounds.Width -= 1;
                bounds.Height -= 1;
            }

            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            // The brush's two colours are replaced by InterpolationColors, so Transparent only
            // sets up the gradient rectangle and direction.
            using (LinearGradientBrush brushBg = new LinearGradientBrush(bounds, Color.Transparent, Color.Transparent, linearGradientMode))
            {
                // Four stops: a lightened base at the start, a slightly lighter base at ratio, the
                // base itself just after ratio, and a much lighter base at the end. For (75, 188,
                // 254) they are (110, 212, 255), (88, 196, 255), (75, 188, 254) and (143, 255,
                // 255).
                Color[] colors = { GetColor(baseColor, 0, 35, 24, 9), GetColor(baseColor, 0, 13, 8, 3),
                    baseColor, GetColor(baseColor, 0, 68, 69, 54) };
                ColorBlend colorBlend = new ColorBlend();
                colorBlend.Positions = new[] { 0f, ratio, ratio + 0.05f, 1.0f };
                colorBlend.Colors = colors;
                brushBg.InterpolationColors = colorBlend;
                graphics.FillRectangle(brushBg, bounds);
            }

            // Only fairly opaque base colours get the translucent white highlight over the first
            // ratio part of the height, or of the width for non-vertical modes.
            if (baseColor.A > 80)
            {
                Rectangle rect = bounds;
                if (linearGradientMode == LinearGradientMode.Vertical)
                {
                    rect.Height = (int)(rect.Height * ratio);
                }
                else
                {
                    rect.Width = (int)(bounds.Width * ratio);
                }
                using (SolidBrush brushWhiteAlpha = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                {
                    graphics.FillRectangle(brushWhiteAlpha, rect);
                }
            }

            if (drawBorder)
            {
                using (Pen penLine = new Pen(startColor))
                {
                    graphics.DrawRectangle(penLine, bounds);
                }
                // The inner outline sits one pixel inside the outer one.
                bounds.Inflate(-1, -1);
                using (Pen penLine2 = new Pen(endColor))
                {
                    graphics.DrawRectangle(penLine2, bounds);
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Subclasses the list view's native header so that, after the header paints itself, the
        /// strip to the right of the last column is repainted with the header gradient.
        /// </summary>
        private class HeaderWindow : NativeWindow, IDisposable
        {
            private SkinListView owner;

            public HeaderWindow(SkinListView owner)
            {
                this.owner = owner;
                // AssignHandle routes the header's messages through WndProc below until
                // ReleaseHandle is called.
                AssignHandle(owner.HeaderHandle);
            }

            protected override void WndProc(ref Message m)
            {
                // The default handler paints the header first, and the gradient is then drawn over
                // the empty strip.
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT || m.Msg == WM_WINDOWPOSCHANGED)
                {
                    IntPtr hdc = NativeMethods.GetDC(m.HWnd);
                    try
                    {
                        using (Graphics g = Graphics.FromHdc(hdc))
                        {
                            Rectangle bounds = owner.GetHeaderRect();
                            Color baseColor = owner.HeadColor;
                            Color startColor = owner.HeadColor;
                            Color endColor = Color.FromArgb(150, 255, 255, 255);
                            // Once columns exist, the strip starts one pixel further left to cover
                            // the last column's right divider.
                            if (owner.HeaderCount > 0)
                            {
                                bounds.X -= 1;
                                bounds.Width += 1;
                            }
                            owner.DrawGradient(g, bounds, baseColor, startColor, endColor, 0.45f, true, LinearGradientMode.Vertical);
                        }
                    }
                    finally
                    {
                        NativeMethods.ReleaseDC(m.HWnd, hdc);
                    }
                }
            }

            public void Dispose()
            {
                // ReleaseHandle gives the header back its original window procedure, and dropping
                // owner ends the reference to the list view.
                ReleaseHandle();
                owner = null;
            }
        }
    }
}
