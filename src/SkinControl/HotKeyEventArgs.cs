/*
 * Carries the data for a hot-key event: a modifier combination and a single key, both given to the
 * constructor and both replaceable afterwards through their properties.
 */
using System;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class HotKeyEventArgs : EventArgs
    {
        /// <summary>
        /// 按键修饰符
        /// </summary>
        private KeyModifiers _keyModifier;

        public KeyModifiers KeyModifier
        {
            get { return _keyModifier; }
            set { _keyModifier = value; }
        }

        /// <summary>
        /// 具体的按键
        /// </summary>
        private Keys _key;

        public Keys Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// The base EventArgs holds no state, so these two fields are the whole payload.
        /// </summary>
        public HotKeyEventArgs(KeyModifiers keyModifier, Keys key)
            : base()
        {
            _keyModifier = keyModifier;
            _key = key;
        }
    }
}
