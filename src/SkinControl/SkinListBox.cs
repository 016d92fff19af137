/*
 * Owner-drawn ListBox that paints its own background image, alternating row colors, hover and
 * selection highlights with optional gradient glass, per-item icons and text, and a one-pixel
 * border over the window frame. Items are reached through a SkinListBoxItemCollection wrapper,
 * while BaseItems exposes the underlying ObjectCollection within the assembly. OnPaint walks every
 * item and hands hovered or selected rows to RenderBackgroundInternal. Mouse handlers keep the
 * hovered item in MouseItem and the _mouseover flag, and every change calls Invalidate so OnPaint
 * redraws from that shared state. GDISetRgn rebuilds the window region but caches the last size,
 * radius and corner style, so its repeated calls from paint and property setters do nothing unless
 * one of those changed.
 */
using CCWin.Properties;
using CCWin.SkinClass;
using CCWin.Win32;
using CCWin.Win32.Struct;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
namespace CCWin.SkinControl
{
    /// <summary>
    /// 自定义的ListBox
    /// </summary>
    [ToolboxBitmap(typeof(ListBox))]
    public partial class SkinListBox : ListBox
    {
        #region 自定义属性

        /// <summary>
        /// 是否右键选中行
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [Category("Skin")]
        [Description("是否右键选中行")]
        public bool RightSelect
        {
            get
            {
                return Rght_Select;
            }
            set
            {
                if (Rght_Select != value)
                {
                    Rght_Select = value;
                }
            }
        }
      
        #endregion
        /// <summary>
        /// Backing field for RightSelect; true by default, so a right click selects the row under
        /// the pointer unless turned off.
        /// </summary>
        bool Rght_Select = true;
        /// <summary>
        /// Colors for rows that are neither hovered nor selected: OnPaint gives odd indexes
        /// _rowbackcolor1 and even indexes, including row 0, _rowbackcolor2.
        /// </summary>
        Color _rowbackcolor1 = Color.White;
        Color _rowbackcolor2 = Color.FromArgb(254, 216, 249);
        Color _selectedcolor = Color.FromArgb(102, 206, 255);
        Color _mousecolor = Color.Red;
        /// <summary>
        /// Wrapper collection returned by the Items property, which hides ListBox.Items; it is
        /// created in the constructor with this control as its owner.
        /// </summary>
        SkinListBoxItemCollection ItemCol;
        /// <summary>
        /// 如果初始化完成后不改变值 默认为圆角是 8
        /// </summary>
        int _Radius = 8;
        /// <summary>
        /// Corner style for the window region; None makes GDISetRgn use a plain rectangle.
        /// </summary>
        RoundStyle _roundStyle = RoundStyle.None;
        bool _Palace = false;
        /// <summary>
        /// Stored by BackRectangle and passed to the nine-grid drawing in OnPaint through
        /// Rectangle.FromLTRB, so its X, Y, Width and Height are used as left, top, right and
        /// bottom.
        /// </summary>
        Rectangle _RectangleBack = new Rectangle(10, 10, 10, 10);
        Image _back;
        RoundStyle _itemRoundStyle = RoundStyle.None;
        int _itemRadius = 8;
        bool _itemImageLayout = true;
        bool _itemImagePoint = true;
        bool _imageVisble = true;
        bool _itemBorderVisble = true;
        bool _itemGlassVisble = true;
        bool _itemHoverGlassVisble = false;
        Color _borderColor = Color.FromArgb(55, 126, 168);
        /// <summary>
        /// Item last found under the pointer by OnMouseMove; it is not cleared when the pointer
        /// leaves a row or the control, which is why OnPaint also checks _mouseover before painting
        /// the hover look.
        /// </summary>
        SkinListBoxItem MouseItem;
        /// <summary>
        /// Cache of the size, radius and corner style the current Region was built from; the
        /// nullable fields start null so the first GDISetRgn call always builds a region.
        /// </summary>
        Rectangle _gdiRectangle = Rectangle.Empty;
        int? _gdiRadius = null;
        RoundStyle? _gdiRoundStyle = null;
        /// <summary>
        /// True while the pointer is inside the control; set by OnMouseEnter and OnMouseLeave and
        /// read by OnPaint to gate the hover highlight.
        /// </summary>
        bool _mouseover = true;
        /// <summary>
        /// Scroll bar skinning helper bound to the current window handle; created in
        /// OnHandleCreated, disposed in OnHandleDestroyed, and left null in design mode.
        /// </summary>
        ScrollBarHelper helper;
        /// <summary>
        /// 初始化
        /// </summary>
        public SkinListBox() : base()
        {
            InitializeListBox(this);
            ItemCol = new SkinListBoxItemCollection(this);
            // OwnerDrawFixed gives every row the same height, and OnPaint lays rows out from
            // GetItemRectangle for each index.
            DrawMode = DrawMode.OwnerDrawFixed;
            // UserPaint routes painting of the client area to OnPaint, so it must draw every row
            // itself; the double-buffer styles reduce flicker and ResizeRedraw repaints on every
            // size change.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true );
        }

        /// <summary>
        /// 圆角大小
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(int), "8")]
        [Description("圆角大小")]
        public int Radius
        {
            get
            {
                return _Radius;
            }
            set
            {
                if (Radius != value)
                {
                    // Values below 4 are raised to 4, so setting 2 stores 4. The check compares
                    // the incoming value, so setting 2 while the radius is already 4 still runs
                    // GDISetRgn and Invalidate, but GDISetRgn then sees no change and keeps the
                    // region.
                    _Radius = value < 4 ? 4 : value;
                    // Rebuilds the window region before repainting so the new radius shapes the
                    // control's outline.
                    GDISetRgn();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 设置或获取按钮圆角的样式
        /// </summary>
        [Category("Skin")]
        [Description("设置或获取按钮圆角的样式")]
        [DefaultValue(typeof(RoundStyle), "0")]
        public RoundStyle RoundStyle
        {
            get
            {
                return _roundStyle;
            }
            set
            {
                if (_roundStyle != value)
                {
                    _roundStyle = value;
                    // The corner style is part of the region, so it is rebuilt here; None makes
                    // GDISetRgn fall back to a plain rectangle.
                    GDISetRgn();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 是否开启九宫绘图
        /// </summary>
        [Category("Skin")]
        [Description("是否开启九宫绘图")]
        [DefaultValue(typeof(bool), "false")]
        public bool Palace
        {
            get
            {
                return _Palace;
            }
            set
            {
                if (_Palace != value)
                {
                    _Palace = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 九宫绘画区域
        /// </summary>
        [Category("Skin")]
        [Description("九宫绘画区域")]
        [DefaultValue(typeof(Rectangle), "10,10,10,10")]
        public Rectangle BackRectangle
        {
            get
            {
                return _RectangleBack;
            }
            set
            {
                if (_RectangleBack != value)
                {
                    _RectangleBack = value;
                }
                // Invalidates even when the value is unchanged.
                Invalidate();
            }
        }

        /// <summary>
        /// 背景
        /// </summary>
        [Category("Skin")]
        [Description("背景")]
        public Image Back
        {
            get
            {
                return _back;
            }
            set
            {
                if (_back != value)
                {
                    _back = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取边框内的ListBox。ObjectCollection类特有的项存储集合。
        /// </summary>
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        public SkinListBoxItemCollection Items
        {
            get
            {
                // Returns the wrapper rather than base.Items; code needing the native
                // ObjectCollection goes through BaseItems.
                return this.ItemCol;
            }
        }

        /// <summary>
        /// 设置或获取Item圆角的样式
        /// </summary>
        [Category("Item")]
        [Description("设置或获取Item圆角的样式")]
        [DefaultValue(typeof(RoundStyle), "0")]
        public RoundStyle ItemRoundStyle
        {
            get
            {
                return _itemRoundStyle;
            }
            set
            {
                if (_itemRoundStyle != value)
                {
                    _itemRoundStyle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Item圆角大小
        /// </summary>
        [Category("Item")]
        [Description("Item圆角大小")]
        [DefaultValue(typeof(int), "8")]
        public int ItemRadius
        {
            get
            {
                return _itemRadius;
            }
            set
            {
                if (_itemRadius != value)
                {
                    // Clamped like Radius, but only used for item painting in
                    // RenderBackgroundInternal, not for the window region, so no region rebuild
                    // follows.
                    _itemRadius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Item图标局中绘制还是拉升绘制。（true:局中 false:拉伸）
        /// </summary>
        [Category("Item")]
        [Description("Item图标局中绘制还是拉升绘制。（true:局中 false:拉伸）")]
        [DefaultValue(typeof(bool), "true")]
        public bool ItemImageLayout
        {
            get
            {
                return _itemImageLayout;
            }
            set
            {
                // This and the setters below store and invalidate unconditionally, even when the
                // value does not change.
                _itemImageLayout = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item图标绘制在左还是右。（true:左 false:右）
        /// </summary>
        [Category("Item")]
        [Description("Item图标绘制在左还是右。（true:左 false:右）")]
        [DefaultValue(typeof(bool), "true")]
        public bool ImagePoint
        {
            get
            {
                return _itemImagePoint;
            }
            set
            {
                _itemImagePoint = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item是否需要Image图标
        /// </summary>
        [Category("Item")]
        [Description("Item是否需要Image图标")]
        [DefaultValue(typeof(bool), "true")]
        public bool ImageVisble
        {
            get
            {
                return _imageVisble;
            }
            set
            {
                _imageVisble = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item选中与悬浮时是否需要边框效果
        /// </summary>
        [Category("Item")]
        [Description("Item选中与悬浮时是否需要边框效果")]
        [DefaultValue(typeof(bool), "true")]
        public bool ItemBorderVisble
        {
            get
            {
                return _itemBorderVisble;
            }
            set
            {
                _itemBorderVisble = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item选中时是否需要Glass填充
        /// </summary>
        [Category("Item")]
        [Description("Item选中时是否需要Glass填充")]
        [DefaultValue(typeof(bool), "true")]
        public bool ItemGlassVisble
        {
            get
            {
                return _itemGlassVisble;
            }
            set
            {
                _itemGlassVisble = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item悬浮时是否需要Glass填充
        /// </summary>
        [Category("Item")]
        [Description("Item悬浮时是否需要Glass填充")]
        [DefaultValue(typeof(bool), "false")]
        public bool ItemHoverGlassVisble
        {
            get
            {
                return _itemHoverGlassVisble;
            }
            set
            {
                _itemHoverGlassVisble = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item渐变行颜色1
        /// </summary>
        [Category("Item")]
        [Description("Item渐变行颜色1")]
        [DefaultValue(typeof(Color), "White")]
        public Color RowBackColor1
        {
            get
            {
                return _rowbackcolor1;
            }
            set
            {
                _rowbackcolor1 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item渐变行颜色2
        /// </summary>
        [Category("Item")]
        [Description("Item渐变行颜色2")]
        [DefaultValue(typeof(Color), "254, 216, 249")]
        public Color RowBackColor2
        {
            get
            {
                return _rowbackcolor2;
            }
            set
            {
                _rowbackcolor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item选中后颜色
        /// </summary>
        [Category("Item")]
        [Description("Item选中后颜色")]
        [DefaultValue(typeof(Color), "102, 206, 255")]
        public Color SelectedColor
        {
            get
            {
                return _selectedcolor;
            }
            set
            {
                _selectedcolor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Item悬浮时颜色
        /// </summary>
        [Category("Item")]
        [Description("Item悬浮时颜色")]
        [DefaultValue(typeof(Color), "Red")]
        public Color MouseColor
        {
            get
            {
                return _mousecolor;
            }
            set
            {
                _mousecolor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("Skin")]
        [Description("边框颜色")]
        [DefaultValue(typeof(Color), "55, 126, 168")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        internal ListBox.ObjectCollection BaseItems()
        {
            // Gives assembly-internal code the underlying ObjectCollection that the public Items
            // property hides.
            return base.Items;
        }
        private RECT GetBorderRectangle()
        {
            // AdjustWindowRectEx on an empty rectangle expands it by the frame for this style,
            // leaving Left and Top negative by the border thickness; negating them gives the
            // offset of the client area inside the window.
            CreateParams createParams = this.CreateParams;
            RECT rect = new RECT();
            NativeMethods.AdjustWindowRectEx(ref rect, createParams.Style, false, createParams.ExStyle);
            int offsetLeft = -rect.Left;
            int offsetTop = -rect.Top;
            NativeMethods.GetClientRect(this.Handle, ref rect);
            // Example: with a 2-pixel frame both offsets are 2, so a 100 by 50 client rectangle at
            // 0,0 becomes 2,2 to 102,52 in window coordinates.
            rect.Left = rect.Left + offsetLeft;
            rect.Right = rect.Right + offsetLeft;
            rect.Top = rect.Top + offsetTop;
            rect.Bottom = rect.Bottom + offsetTop;
            return rect;
        }

        private Rectangle GetScrollBarRectangle()
        {
            // Starts from the client area in window coordinates and, for each scroll bar style bit
            // set, widens it by the system scroll bar size, so the result covers the client area
            // and its scroll bars; nonClientPaint excludes it to paint only the frame strip.
            RECT borderRect = this.GetBorderRectangle();
            CreateParams createParams = this.CreateParams;
            bool hasHScroll = (createParams.Style & 1048576) != 0;
            bool hasVScroll = (createParams.Style & 2097152) != 0;
            Rectangle rectangle = Rectangle.FromLTRB(borderRect.Left, borderRect.Top, borderRect.Right, borderRect.Bottom);
            if (hasHScroll)
            {
                rectangle.Height += SystemInformation.HorizontalScrollBarHeight;
            }
            if (hasVScroll)
            {
                rectangle.Width += SystemInformation.VerticalScrollBarWidth;
            }
            return rectangle;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Base handling runs first, so MouseDown handlers see the selection as it was before a
            // right click changes it.
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && this.RightSelect)
            {
                // The vertical AutoScrollOffset is added to the point before hit-testing; a miss
                // gives a negative index, which the range check below ignores.
                int index = this.IndexFromPoint(new Point(e.X, e.Y + AutoScrollOffset.Y));
                if (!(index < 0 || index >= this.Items.Count))
                {
                    // Setting SelectedIndex raises OnSelectedIndexChanged, which invalidates so
                    // the new selection repaints.
                    this.SelectedIndex = index;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle ItemRect;
            SkinListBoxItem item;
            Color color;
            SolidBrush brush;
            Image image;
            Rectangle imageRect;
            Rectangle TextRect;
            string text;
            TextFormatFlags flags;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            // The background image is painted first and rows are painted over it; with Palace set
            // it goes through the nine-grid routine with BackRectangle's four values, otherwise it
            // is stretched to the control size.
            if (Back != null)
            {
                if (Palace)
                {
                    ImageDrawRect.DrawRect(g, (Bitmap)Back, ClientRectangle, Rectangle.FromLTRB(BackRectangle.X, BackRectangle.Y, BackRectangle.Width, BackRectangle.Height), 1, 1);
                }
                else
                {
                    g.DrawImage(Back, 0, 0, Width, Height);
                }
            }
            // Walks every item, not only the visible ones; each row is placed wherever
            // GetItemRectangle reports it.
            for (int i = 0; i < this.Items.Count; i++)
            {
                ItemRect = this.GetItemRectangle(i);
                // Every entry must be a SkinListBoxItem; the Items indexer throws for anything else.
                item = this.Items[i];
                // Hover beats the plain row look but not selection: a hovered row gets MouseColor
                // only when it is not the selected item and the pointer is still inside the
                // control.
                if (MouseItem == this.Items[i] && MouseItem != this.SelectedItem && _mouseover)
                {
                    this.RenderBackgroundInternal(g, ItemRect, MouseColor, MouseColor, Color.FromArgb(200, 255, 255, 255), this.ItemRoundStyle, this.ItemRadius, 0.45f, this.ItemBorderVisble, this.ItemHoverGlassVisble, LinearGradientMode.Vertical);
                }
                else if (this.SelectedItem == this.Items[i])
                {
                    // The selected row takes the same path with SelectedColor for both fill and
                    // border; ItemGlassVisble picks gradient or flat fill here, where hover uses
                    // ItemHoverGlassVisble.
                    this.RenderBackgroundInternal(g, ItemRect, _selectedcolor, _selectedcolor, Color.FromArgb(200, 255, 255, 255), this.ItemRoundStyle, this.ItemRadius, 0.45f, this.ItemBorderVisble, this.ItemGlassVisble, LinearGradientMode.Vertical);
                }
                else
                {
                    // Odd indexes get RowBackColor1 and even ones, starting with row 0, get
                    // RowBackColor2.
                    if (i % 2 != 0)
                    {
                        color = _rowbackcolor1;
                    }
                    else
                    {
                        color = _rowbackcolor2;//行背景色二   
                    }
                    using (brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, ItemRect);//填充背景  
                    }
                }
                image = item.Image;
                // The icon box is a square inset 2 pixels whose side is the row height minus 4;
                // for a 20-pixel row at X 0 and Y 40 it is 2,42 sized 16 by 16.
                imageRect = new Rectangle(ItemRect.X + 2, ItemRect.Y + 2, ItemRect.Height - 4, ItemRect.Height - 4);
                // Text starts after the icon width when icons are visible and on the left,
                // otherwise at 0, and loses the icon width plus 2 pixels; a 200-wide row with a
                // 16-pixel icon gives X 16 and width 182. Its X is not offset by ItemRect.X.
                TextRect = new Rectangle(this.ImageVisble ? this.ImagePoint ? imageRect.Width : 0 : 0, ItemRect.Y, ItemRect.Width - (this.ImageVisble ? imageRect.Width : 0) - 2, ItemRect.Height);
                text = item.ToString();
                flags = TextFormatFlags.VerticalCenter;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    // Mirrors both boxes across the row for right-to-left layout: with the row
                    // spanning 0 to 200, an icon box at 2 to 18 moves to X 182.
                    imageRect.X = ItemRect.Right - imageRect.Right;
                    TextRect.X = ItemRect.Right - TextRect.Right;
                    flags = flags | TextFormatFlags.RightToLeft;
                    flags = flags | TextFormatFlags.Right;
                }
                if (image != null && this.ImageVisble)
                {
                    if (!this.ImagePoint)
                    {
                        // Places the icon on the right with the same mirroring formula; under
                        // right-to-left it mirrors the already mirrored box again, so 182 goes
                        // back to 2.
                        imageRect.X = ItemRect.Right - imageRect.Right;
                    }
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    if (this.ItemImageLayout)
                    {
                        // Centered mode draws the image at its own size around the box center
                        // without scaling, so a larger image spills outside the box; a 32-pixel
                        // image in a 16-pixel box starts 8 pixels before it.
                        g.DrawImage(image, imageRect.X + (imageRect.Width - image.Width) / 2, imageRect.Y + (imageRect.Height - image.Height) / 2);
                    }
                    else
                    {
                        // Stretch mode scales the whole source image into the box.
                        g.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                    }
                }
                // Text is drawn in ForeColor, vertically centered, with right alignment added
                // under right-to-left.
                TextRenderer.DrawText(g, text, this.Font, TextRect, this.ForeColor, flags);
            }
            // Re-checks the region after each paint; the cache in GDISetRgn makes this do nothing
            // unless size, radius or style changed, which catches resizes since ResizeRedraw
            // repaints.
            GDISetRgn();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Builds the initial region once the control exists, so rounded corners apply before
            // the first paint.
            GDISetRgn();
        }

        /// <summary>
        /// ResizeCore Method
        /// </summary>
        protected virtual void ResizeCore()
        {
            // Only rebuilds the region, and GDISetRgn does nothing when size, radius and style
            // match its cache.
            GDISetRgn();
        }

        private void GDISetRgn()
        {
            Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
            int radius = this.Radius;
            RoundStyle roundStyle = this.RoundStyle;
            // Proceeds when the cache is still empty or size, radius or style differ from it; a
            // resize from 200 by 100 to 200 by 120 changes the rectangle and forces a rebuild.
            if (rectangle != _gdiRectangle || !_gdiRadius.HasValue || radius != _gdiRadius.GetValueOrDefault() || !_gdiRoundStyle.HasValue || roundStyle != _gdiRoundStyle.GetValueOrDefault())
            {
                if (Region != null)
                {
                    // The current region is disposed before a replacement is made below.
                    Region.Dispose();
                }
                // A zero radius or no corner style gives a plain rectangular region; otherwise the
                // control, rectangle, _Radius and style are passed to RegionHelper.CreateRegion.
                if (Radius == 0 || RoundStyle == RoundStyle.None)
                {
                    Region = new Region(rectangle);
                }
                else
                {
                    RegionHelper.CreateRegion(this, rectangle, _Radius, this.RoundStyle);
                }
                // The cache is updated only after a rebuild, so the next call with the same values
                // skips the work.
                _gdiRectangle = rectangle;
                _gdiRadius = new int?(Radius);
                _gdiRoundStyle = new RoundStyle?(RoundStyle);
            }
        }

        /// <summary>
        /// 当鼠标离开控件的工作区时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the flag hides the hover highlight on the next paint without forgetting
            // MouseItem.
            _mouseover = false;
            Invalidate();
        }

        /// <summary>
        /// 鼠标进入触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Setting the flag again lets the remembered MouseItem show as hovered until
            // OnMouseMove finds a different row.
            _mouseover = true;
            Invalidate();
        }

        /// <summary>
        /// 鼠标移动时触发 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Tests every row's rectangle against the raw pointer position, with no scroll offset
            // added as in OnMouseDown, and repaints only when the hovered item changes; over no
            // row, MouseItem keeps its previous value.
            for (int i = 0; i < Items.Count; i++)
            {
                Rectangle itemRectangle = GetItemRectangle(i);
                if (itemRectangle.Contains(e.X, e.Y))
                {
                    if (Items[i] != MouseItem)
                    {
                        MouseItem = Items[i];
                        Invalidate();
                    }
                }
            }

        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The whole control is invalidated so both the old and the new selected rows repaint.
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // Message 133 skips the base call here and goes to nonClientPaint, which calls the
            // base itself before drawing over the frame.
            if (msg == 133)
            {
                nonClientPaint(ref m);
                return;
            }
            base.WndProc(ref m);
        }

        private void nonClientPaint(ref Message m)
        {
            // Default frame painting runs first so the fill and border drawn next end up on top of
            // it.
            base.WndProc(ref m);
            // With BorderStyle None only the default handling runs and m.Result stays as the base
            // set it.
            if (BorderStyle != System.Windows.Forms.BorderStyle.None)
            {
                IntPtr windowDC = NativeMethods.GetWindowDC(m.HWnd);
                if (windowDC == IntPtr.Zero)
                {
                    // A zero device context is reported as Win32Exception before any custom
                    // drawing.
                    throw new Win32Exception();
                }
                try
                {
                    Color backColor = BackColor;
                    // Covers the full window, frame included, because the window DC's origin is
                    // the window's top-left corner rather than the client area's.
                    Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
                    Graphics graphic = Graphics.FromHdc(windowDC);
                    try
                    {
                        Region region = new Region(rectangle);
                        try
                        {
                            // Excluding client area and scroll bars leaves only the frame strip,
                            // which is filled with BackColor over the default frame.
                            region.Exclude(GetScrollBarRectangle());
                            using (Brush solidBrush = new SolidBrush(backColor))
                            {
                                graphic.FillRegion(solidBrush, region);
                            }
                        }
                        finally
                        {
                            if (region != null)
                            {
                                region.Dispose();
                            }
                        }
                        // The one-pixel BorderColor outline is drawn last, on the outermost pixels
                        // of the window.
                        ControlPaint.DrawBorder(graphic, rectangle, _borderColor, ButtonBorderStyle.Solid);
                    }
                    finally
                    {
                        if (graphic != null)
                        {
                            graphic.Dispose();
                        }
                    }
                }
                finally
                {
                    // The DC is released on every path, after the Graphics built on it has been
                    // disposed.
                    NativeMethods.ReleaseDC(m.HWnd, windowDC);
                }
                // Setting Result to zero reports the message as processed.
                m.Result = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Paints a highlight background in rect: a four-stop gradient along mode or a flat fill
        /// when drawGlass is false, then an optional top sheen and elliptical glow, then an
        /// optional double border, with rounded or square corners chosen by style. OnPaint calls it
        /// for hovered and selected rows with basePosition 0.45.
        /// </summary>
        public void RenderBackgroundInternal(Graphics g, Rectangle rect,
            Color baseColor, Color borderColor, Color innerBorderColor,
            RoundStyle style, int roundWidth, float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {
            // Shrinks width and height by one so pen strokes on the right and bottom edges stay
            // inside the original rectangle.
            if (drawBorder)
            {
                rect.Width -= 1;
                rect.Height -= 1;
            }
            // A zero width or height returns here, so no gradient brush is built from a rectangle
            // with no area; a 1-pixel-wide rect with a border reaches this after the shrink above.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                // Colors run from a little lighter at the start, through baseColor just past
                // basePosition, to much lighter at the end; with SelectedColor 102,206,255 the
                // stops are 137,230,255, then 115,214,255, then the base, then 170,255,255, each
                // channel clamped at 255 by GetColor.
                Color[] colors = new Color[]{
					 GetColor(baseColor, 0, 35, 24, 9),
					 GetColor(baseColor, 0, 13, 8, 3),
					 baseColor,
                     GetColor(baseColor, 0, 68, 69, 54)
				};
                ColorBlend blend = new ColorBlend();
                // Positions pair with the four colors and must rise from 0 to 1; with basePosition
                // 0.45 they are 0, 0.45, 0.5 and 1, and keeping them in order needs basePosition
                // between 0 and 0.95.
                blend.Positions = new float[] { 0.0f, basePosition, basePosition + 0.05f, 1.0f };
                blend.Colors = colors;
                brush.InterpolationColors = blend;

                if (style != RoundStyle.None)
                {
                    using (GraphicsPath roundPath = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                    {
                        if (drawGlass)
                        {
                            g.FillPath(brush, roundPath);
                        }
                        else
                        {
                            using (SolidBrush solidBrush = new SolidBrush(baseColor))
                            {
                                g.FillPath(solidBrush, roundPath);
                            }
                        }
                    }
                    // The sheen covers the leading basePosition fraction of the rect with
                    // translucent white and is skipped when the base color's alpha is 80 or less.
                    if (drawGlass)
                    {
                        if (baseColor.A > 80)
                        {
                            Rectangle rectTop = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                // Example: a 19-pixel-high row with basePosition 0.45 gets a sheen
                                // 8 pixels high, the cast truncating 8.55.
                                rectTop.Height = (int)(rectTop.Height * basePosition);
                            }
                            else
                            {
                                rectTop.Width = (int)(rect.Width * basePosition);
                            }
                            // The sheen path rounds only the top corners, with the same
                            // roundWidth.
                            using (GraphicsPath pathTop = GraphicsPathHelper.CreatePath(rectTop, roundWidth, RoundStyle.Top, false))
                            {
                                using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                                {
                                    g.FillPath(solidBrush, pathTop);
                                }
                            }
                        }
                        // The glow ellipse starts at the basePosition line and is twice the
                        // remaining height, so its center lies on the rect's bottom edge; for
                        // height 19 and 0.45 it starts 8.55 down, is 20.9 high and centers at 19,
                        // leaving only its upper half over the rect.
                        RectangleF rga = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rga.Y = rect.Y + rect.Height * basePosition;
                            rga.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            rga.X = rect.X + rect.Width * basePosition;
                            rga.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        // Rounded items use a center alpha of 170 fading to 0 at the ellipse edge;
                        // square items use 200.
                        DrawTaskBarGradientEllipse(g, rga, 170, 0);
                    }
                    if (drawBorder)
                    {
                        // The outer border follows the same rounded path; the inner one is inset
                        // by one pixel to give a two-line edge.
                        using (GraphicsPath borderPath = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (Pen border = new Pen(borderColor))
                            {
                                g.DrawPath(border, borderPath);
                            }
                        }
                        rect.Inflate(-1, -1);
                        using (GraphicsPath innerBorderPath = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (Pen innerBorder = new Pen(innerBorderColor))
                            {
                                g.DrawPath(innerBorder, innerBorderPath);
                            }
                        }
                    }
                }
                else
                {
                    // Square-cornered branch: the same fill, sheen, glow and double border steps,
                    // using rectangles instead of paths.
                    if (drawGlass)
                    {
                        g.FillRectangle(brush, rect);
                    }
                    else
                    {
                        using (SolidBrush solidBrush = new SolidBrush(baseColor))
                        {
                            g.FillRectangle(solidBrush, rect);
                        }
                    }
                    if (drawGlass)
                    {
                        if (baseColor.A > 80)
                        {
                            Rectangle rectTop = rect;
                            if (mode == LinearGradientMode.Vertical)
                            {
                                rectTop.Height = (int)(rectTop.Height * basePosition);
                            }
                            else
                            {
                                rectTop.Width = (int)(rect.Width * basePosition);
                            }
                            using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                            {
                                g.FillRectangle(solidBrush, rectTop);
                            }
                        }
                        RectangleF rga = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            rga.Y = rect.Y + rect.Height * basePosition;
                            rga.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            rga.X = rect.X + rect.Width * basePosition;
                            rga.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        DrawTaskBarGradientEllipse(g, rga, 200, 0);
                    }
                    if (drawBorder)
                    {
                        using (Pen border = new Pen(borderColor))
                        {
                            g.DrawRectangle(border, rect);
                        }
                        rect.Inflate(-1, -1);
                        using (Pen innerBorder = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(innerBorder, rect);
                        }
                    }
                }
            }
        }

        private void DrawTaskBarGradientEllipse(Graphics g, RectangleF rect, int topAlpha, int bottomAlpha)
        {
            // Uses white as the glow color.
            DrawTaskBarGradientEllipse(g, rect, Color.White, topAlpha, bottomAlpha);
        }
        private void DrawTaskBarGradientEllipse(Graphics g, RectangleF rect, Color color, int topAlpha, int bottomAlpha)
        {
            // Fills the ellipse with a path gradient whose center color has topAlpha and whose
            // edge has bottomAlpha, centered on the ellipse's middle.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(rect);
                using (PathGradientBrush pthGrBrush = new PathGradientBrush(path))
                {
                    pthGrBrush.CenterColor = Color.FromArgb(topAlpha, color);
                    Color[] colors = { Color.FromArgb(bottomAlpha, color) };
                    pthGrBrush.SurroundColors = colors;
                    pthGrBrush.CenterPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    g.FillPath(pthGrBrush, path);
                }
            }
        }

        /// <summary>
        /// Adds a signed offset to each ARGB channel and clamps the result to 0 through 255; green
        /// 206 plus 69 gives 255, and an offset of -40 on 20 gives 0. Every call here passes 0 for
        /// alpha, so the base color's alpha is kept.
        /// </summary>
        private Color GetColor(Color color, int alpha, int red, int green, int blue)
        {
            int a = color.A;
            int r = color.R;
            int g = color.G;
            int b = color.B;
            int _a;
            if (alpha + a > 255)
            {
                _a = 255;
            }
            else
            {
                _a = Math.Max(alpha + a, 0);
            }
            int _r;
            if (red + r > 255)
            {
                _r = 255;
            }
            else
            {
                _r = Math.Max(red + r, 0);
            }
            int _g;
            if (green + g > 255)
            {
                _g = 255;
            }
            else
            {
                _g = Math.Max(green + g, 0);
            }
            int _b;
            if (blue + b > 255)
            {
                _b = 255;
            }
            else
            {
                _b = Math.Max(blue + b, 0);
            }
            return Color.FromArgb(_a, _r, _g, _b);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // In design mode no helper is created and helper stays null.
            if (!DesignMode)
            {
                // A new helper is built for each handle, so a recreated handle gets its own; the
                // images come from ScrollBarDrawImage.
                helper = new ScrollBarHelper(Handle,
                    ScrollBarDrawImage.ScrollHorzShaft,
                    ScrollBarDrawImage.ScrollHorzArrow,
                    ScrollBarDrawImage.ScrollHorzThumb,
                    ScrollBarDrawImage.ScrollVertShaft,
                    ScrollBarDrawImage.ScrollVertArrow,
                    ScrollBarDrawImage.ScrollVertThumb,
                    ScrollBarDrawImage.ScrollHorzArrow);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Disposes the helper for the handle being destroyed and discards any exception; the
            // field is not cleared, and OnHandleCreated replaces it when a new handle is made.
            if (!DesignMode)
            {
                try
                {
                    if (helper != null)
                        helper.Dispose();
                }
                catch { }
            }
        }
    }
}
