namespace CCWin
{
    public partial class TalteNiaMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// NoInlining keeps this wrapper a real call, so it appears as its own frame in stack
        /// traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MarshalStructureToPtr(object a, System.IntPtr b, bool c)
        {
            // When c is true, whatever structure is already at b is released before the write;
            // pass false if b holds uninitialized memory.
            System.Runtime.InteropServices.Marshal.StructureToPtr(a, b, c);
        }

        /// <summary>
        /// Throws InvalidCastException unless a is a TalteNiaMain, because SetStyle is protected and
        /// only reachable through this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlStyle(object a, System.Windows.Forms.ControlStyles b, bool c)
        {
            ((TalteNiaMain)a).SetStyle(b, c);
        }

        /// <summary>
        /// Call after SetControlStyle so the new style flags reach an existing window handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControlStyles(object a)
        {
            ((TalteNiaMain)a).UpdateStyles();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlRegion(object a)
        {
            // May be null when no custom region has been set.
            return ((System.Windows.Forms.Control)a).Region;
        }

        /// <summary>
        /// Dispose only a region that is no longer assigned to a control, or one that control has
        /// already released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeRegion(object a)
        {
            ((System.Drawing.Region)a).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlRegion(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Region = (System.Drawing.Region)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateControlRegion(object a, System.Drawing.Rectangle bounds, int radius, CCWin.SkinClass.RoundStyle roundStyle)
        {
            // The outline follows bounds, radius and roundStyle; call again after a resize, or the
            // region keeps the old size.
            CCWin.SkinControl.RegionHelper.CreateRegion((System.Windows.Forms.Control)a, bounds, radius, roundStyle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object a, System.Windows.Forms.ImageLayout b)
        {
            ((System.Windows.Forms.Control)a).BackgroundImageLayout = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Padding GetDefaultPadding(object a)
        {
            // DefaultPadding is protected, so this cast to TalteNiaMain is what makes it reachable.
            return ((TalteNiaMain)a).DefaultPadding;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCreateParams(object a)
        {
            // CreateParams builds a new object on every read, so changes to it do not reach the
            // window by themselves.
            return ((TalteNiaMain)a).CreateParams;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCreateParamsStyle(object a)
        {
            // Style holds the window style bits as a signed int; a high bit being set makes the
            // value negative.
            return ((System.Windows.Forms.CreateParams)a).Style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreateParamsStyle(object a, int b)
        {
            ((System.Windows.Forms.CreateParams)a).Style = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMdiClientParentForm(object a, object b)
        {
            ((CCWin.SkinControl.MdiClientController)a).ParentForm = (System.Windows.Forms.Form)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// Raised when a skinned window's background changes.
        /// </summary>
        public delegate void BackEventHandler(object sender, BackEventArgs e);
        /// <summary>
        /// Raised when a system button on a skinned window is clicked.
        /// </summary>
        public delegate void SysBottomEventHandler(object sender, CCWin.SkinControl.SysButtonEventArgs e);
        /// <summary>
        /// Raised when the theme of a skinned window changes.
        /// </summary>
        public delegate void ThemeEventHandler(object sender, ThemeEventArgs e);
    }
}
