/*
 * Static helpers that each take their arguments as object, cast them to a Windows Forms, drawing
 * or CCWin type, and forward one property read, property write or method call. The helpers share
 * no state and call each other nowhere; a wrong argument type ends in InvalidCastException at the
 * cast. Some must be used together: SetControlStyle before UpdateControlStyles,
 * SuspendControlLayout before ResumeControlLayout, and GetCreateParams before the two CreateParams
 * style helpers. NoInlining keeps each helper a separate call.
 */
namespace CCWin
{
    public partial class TalteNiaMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Forwards straight to Marshal.StructureToPtr. The attribute stops the JIT from inlining
        /// this body into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MarshalStructureToPtr(object structure, System.IntPtr ptr, bool deleteOld)
        {
            // When deleteOld is true, whatever structure is already at ptr is released before the
            // write; pass false if ptr holds uninitialized memory.
            System.Runtime.InteropServices.Marshal.StructureToPtr(structure, ptr, deleteOld);
        }

        /// <summary>
        /// Throws InvalidCastException unless form is a TalteNiaMain, because SetStyle is protected
        /// and only reachable through this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlStyle(object form, System.Windows.Forms.ControlStyles flag, bool value)
        {
            ((TalteNiaMain)form).SetStyle(flag, value);
        }

        /// <summary>
        /// Calling UpdateStyles makes the form act on ControlStyles flags already changed through
        /// SetControlStyle. The same protected-member rule applies, so form must be a TalteNiaMain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControlStyles(object form)
        {
            ((TalteNiaMain)form).UpdateStyles();
        }

        /// <summary>
        /// Only ContainerControl and its subclasses have AutoScaleMode, so a plain Control argument
        /// fails at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlRegion(object control)
        {
            // Returns the region as object. It is null when no region has been set on the control.
            return ((System.Windows.Forms.Control)control).Region;
        }

        /// <summary>
        /// Meant for a region that nothing uses any more. Disposing the region a control still
        /// holds leaves that control with a disposed region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeRegion(object region)
        {
            ((System.Drawing.Region)region).Dispose();
        }

        /// <summary>
        /// A null region passes the cast and clears the control's region. The old region is not
        /// disposed here, so callers can read it with GetControlRegion first and release it with
        /// DisposeRegion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlRegion(object control, object region)
        {
            ((System.Windows.Forms.Control)control).Region = (System.Drawing.Region)region;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateControlRegion(object control, System.Drawing.Rectangle bounds, int radius, CCWin.SkinClass.RoundStyle roundStyle)
        {
            // Hands the rectangle, corner radius and RoundStyle to RegionHelper.CreateRegion
            // unchanged, with no check on them.
            CCWin.SkinControl.RegionHelper.CreateRegion((System.Windows.Forms.Control)control, bounds, radius, roundStyle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = layout;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Padding GetDefaultPadding(object form)
        {
            // DefaultPadding is protected, so this cast to TalteNiaMain is what makes it reachable.
            return ((TalteNiaMain)form).DefaultPadding;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCreateParams(object form)
        {
            // Returned as object so the caller can pass it to GetCreateParamsStyle and
            // SetCreateParamsStyle below.
            return ((TalteNiaMain)form).CreateParams;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCreateParamsStyle(object createParams)
        {
            // Style holds the window style bits as an int. Read it here, change bits with masks
            // such as style & ~flag, then write it back with SetCreateParamsStyle.
            return ((System.Windows.Forms.CreateParams)createParams).Style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreateParamsStyle(object createParams, int style)
        {
            ((System.Windows.Forms.CreateParams)createParams).Style = style;
        }

        /// <summary>
        /// Must be matched by ResumeControlLayout on the same control. Until then the control keeps
        /// putting off layout passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// The controller must be a MdiClientController and form a Form, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMdiClientParentForm(object controller, object form)
        {
            ((CCWin.SkinControl.MdiClientController)controller).ParentForm = (System.Windows.Forms.Form)form;
        }

        /// <summary>
        /// The (string) cast lets null through, so a null name reaches the Name setter as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        /// <summary>
        /// Passing true for performLayout runs any layout request that was held back while layout
        /// was suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Handler signature for events that carry BackEventArgs.
        /// </summary>
        public delegate void BackEventHandler(object sender, BackEventArgs e);
        public delegate void SysBottomEventHandler(object sender, CCWin.SkinControl.SysButtonEventArgs e);
        public delegate void ThemeEventHandler(object sender, ThemeEventArgs e);
    }
}
