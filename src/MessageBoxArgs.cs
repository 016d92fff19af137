/*
 * Holds the six settings for showing a message box (owner window, text, caption, button set, icon
 * image and default button) in one mutable object. Values come from the full constructor or the
 * setters and are stored as given, with no checks, so null text, caption, owner or icon pass
 * through unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// Message box arguments
    /// </summary>
    public class MessageBoxArgs
    {

        /// <summary>
        /// With the parameterless constructor these keep their defaults: null for owner, text,
        /// caption and icon, and the zero value of each enum, which is OK for the buttons.
        /// </summary>
        IWin32Window m_Owner;
        string m_Text;
        string m_Caption;
        MessageBoxButtons m_Buttons;
        /// <summary>
        /// A System.Drawing.Icon image rather than a MessageBoxIcon value; only the reference is
        /// stored, and this class never disposes it.
        /// </summary>
        Icon m_Icon;
        MessageBoxDefaultButton m_Defaultbutton;

        /// <summary>
        /// Message box arguments
        /// </summary>
        public MessageBoxArgs() { }

        /// <summary>
        /// Message box arguments
        /// </summary>
        public MessageBoxArgs(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, Icon icon, MessageBoxDefaultButton defaultButton)
        {
            m_Owner = owner;
            m_Text = text;
            m_Caption = caption;
            m_Buttons = buttons;
            m_Icon = icon;
            m_Defaultbutton = defaultButton;
        }

        /// <summary>
        /// Owner
        /// </summary>
        public IWin32Window Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// Caption
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }
        /// <summary>
        /// Buttons
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get { return m_Buttons; }
            set { m_Buttons = value; }
        }
        /// <summary>
        /// Icon
        /// </summary>
        public Icon Icon
        {
            get { return m_Icon; }
            set { m_Icon = value; }
        }
        /// <summary>
        /// DefaultButton
        /// </summary>
        public MessageBoxDefaultButton DefaultButton
        {
            get { return m_Defaultbutton; }
            set { m_Defaultbutton = value; }
        }
    }
}
