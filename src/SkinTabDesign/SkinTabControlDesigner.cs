/*
 * Design-time support for a skinned tab control. It offers two designer verbs that create or
 * destroy tab pages through the designer host, wrapping each change in component-changing and
 * component-changed notifications. The second verb is enabled only while pages exist. The host and
 * selection services are fetched on first use and cached. Clicks reach the control at design time
 * only while it is the primary selection, decided by sending a hit-test message through an
 * unmanaged buffer.
 */
using CCWin.SkinControl;
using CCWin.Win32.Struct;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SkinTabDesign
{
	internal class SkinTabControlDesigner : ParentControlDesigner
	{
        private readonly DesignerVerbCollection verbs;
        public override SelectionRules SelectionRules
        {
            get
            {
                // A control docked with Fill gets no move or resize grips, only a visible
                // selection frame.
                if (this.Control.Dock != DockStyle.Fill)
                {
                    return base.SelectionRules;
                }
                return SelectionRules.Visible;
            }
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Index 1 is the removal verb, so it is disabled whenever the control has no tabs.
                if (verbs.Count == 2)
                {
                    SkinTabControl skinTabControl = (SkinTabControl)this.Control;
                    verbs[1].Enabled = skinTabControl.TabCount != 0;
                }
                return verbs;
            }
        }

        private IDesignerHost designerHost;

        /// <summary>
        /// The service is looked up on the first call and reused after that.
        /// </summary>
        public IDesignerHost DesignerHost()
        {
            if (designerHost == null)
            {
                designerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));
            }
            return designerHost;
        }

        private ISelectionService selectionService;

        public ISelectionService SelectionService()
        {
            if (selectionService == null)
            {
                selectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
            }
            return selectionService;
        }

        public SkinTabControlDesigner()
        {
            DesignerVerb designerVerb = new DesignerVerb("添加选项卡", this.OnAddTab);
            DesignerVerb designerVerb2 = new DesignerVerb("移除选项卡", this.OnRemoveTab);
            // The order matters because Verbs and UpdateVerbs treat index 1 as the removal verb.
            DesignerVerb[] value = new DesignerVerb[2] { designerVerb, designerVerb2 };
            this.verbs = new DesignerVerbCollection();
            this.verbs.AddRange(value);
        }

        private void OnAddTab(object sender, EventArgs e)
        {
            SkinTabControl skinTabControl = (SkinTabControl)this.Control;
            Control.ControlCollection controls = skinTabControl.Controls;
            // Raising the change notice before the mutation lets the designer record the old
            // TabPages value.
            this.RaiseComponentChanging(TypeDescriptor.GetProperties(skinTabControl)["TabPages"]);
            // The host creates a sited page with a generated name, which also becomes its caption.
            SkinTabPage skinTabPage = (SkinTabPage)this.DesignerHost().CreateComponent(typeof(SkinTabPage));
            skinTabPage.Text = skinTabPage.Name;
            skinTabControl.TabPages.Add(skinTabPage);
            this.RaiseComponentChanged(TypeDescriptor.GetProperties(skinTabControl)["TabPages"], controls, skinTabControl.TabPages);
            skinTabControl.SelectedTab = skinTabPage;
            this.UpdateVerbs();
        }

        private void OnRemoveTab(object sender, EventArgs e)
        {
            SkinTabControl skinTabControl = (SkinTabControl)this.Control;
            Control.ControlCollection controls = skinTabControl.Controls;
            // With no selected tab there is nothing to remove.
            if (skinTabControl.SelectedIndex < 0)
            {
                return;
            }
            this.RaiseComponentChanging(TypeDescriptor.GetProperties(skinTabControl)["TabPages"]);
            this.DesignerHost().DestroyComponent(skinTabControl.TabPages[skinTabControl.SelectedIndex]);
            this.RaiseComponentChanged(TypeDescriptor.GetProperties(skinTabControl)["TabPages"], controls, skinTabControl.TabPages);
            // The tab control itself is selected so that the selection does not stay on the
            // destroyed page.
            this.SelectionService().SetSelectedComponents(new IComponent[1] { skinTabControl }, SelectionTypes.Auto);
            this.UpdateVerbs();
        }

        private void UpdateVerbs()
        {
            SkinTabControl skinTabControl = (SkinTabControl)this.Control;
            if (skinTabControl.TabPages.Count != 0)
            {
                this.Verbs[1].Enabled = true;
            }
            else
            {
                this.Verbs[1].Enabled = false;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // This check must come after base.WndProc so that it replaces the result the base
            // produced.
            if (m.Msg == 132 && m.Result.ToInt32() == -1)
            {
                m.Result = (IntPtr)1;
            }
        }

        protected override bool GetHitTest(Point point)
        {
            // Clicks go to the designer unless the tab control is already the primary selection.
            if (this.SelectionService().PrimarySelection != this.Control)
            {
                return false;
            }
            TCHITTESTINFO hitTestInfo = default(TCHITTESTINFO);
            hitTestInfo.Point = this.Control.PointToClient(point);
            hitTestInfo.Flags = 0;
            Message message = default(Message);
            message.HWnd = this.Control.Handle;
            message.Msg = 4877;
            // The struct is copied into unmanaged memory because LParam must carry a pointer.
            IntPtr hitTestBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(hitTestInfo));
            Marshal.StructureToPtr(hitTestInfo, hitTestBuffer, false);
            message.LParam = hitTestBuffer;
            base.WndProc(ref message);
            // The buffer is freed only after the message has been handled, because the handler
            // reads it through LParam.
            Marshal.FreeHGlobal(hitTestBuffer);
            if (message.Result.ToInt32() == -1)
            {
                return false;
            }
            if (hitTestInfo.Flags != 1)
            {
                return true;
            }
            return false;
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            // This property is dropped from the property grid before the base filtering runs.
            properties.Remove("UseVisualStyleBackColor");
            base.PreFilterProperties(properties);
        }
	}
}
