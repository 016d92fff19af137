/*
 * Drives a PassKey on-screen keyboard through simulated clicks while checking the bound TextBox
 * text and the key captions after each step. Keys are located by Tag, Text or Name among the
 * keyboard's 51 buttons. Caps and shift are checked as toggles that swap their NormlBack image
 * with DownBack while active. The close key is checked by watching the FormClosed event.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class PassKeyTests
    {
        [Fact]
        public void PassKeyTypesIntoItsTextBox()
        {
            using (Form owner = new Form())
            using (TextBox box = new TextBox { Parent = owner })
            using (PassKey keyboard = new PassKey(40, 60, box))
            {
                // Both windows are shown and pending messages pumped before Location is read, so
                // the assertion sees the position the keyboard takes once it has appeared.
                owner.Show();
                keyboard.Show(owner);
                Application.DoEvents();
                Assert.Equal(new Point(40, 60), keyboard.Location);
                SkinButton[] keys = keyboard.Controls.Cast<SkinButton>().ToArray();
                Assert.Equal(51, keys.Length);
                // Keys are grouped by Tag: 26 carry exactly "2" and 21 start with "1", such as
                // "1!1" and "1{[" used below. The remaining 4 of the 51 are found by Name.
                Assert.Equal(26, keys.Count(k => (string)k.Tag == "2"));
                Assert.Equal(21, keys.Count(k => ((string)k.Tag).StartsWith("1")));
                SkinButton a = keys.Single(k => k.Text == "a"), one = keys.Single(k => (string)k.Tag == "1!1");
                SkinButton caps = keys.Single(k => k.Name == "btnCapsLock"), shift = keys.Single(k => k.Name == "btnShift");
                SkinButton back = keys.Single(k => k.Name == "skinButton21"), close = keys.Single(k => k.Name == "skinButton23");

                // Backspace on an empty box must leave it empty rather than fail.
                back.PerformClick();
                Assert.Equal("", box.Text);
                a.PerformClick();
                one.PerformClick();
                Assert.Equal("a1", box.Text);

                Image normal = caps.NormlBack;
                caps.PerformClick();
                Assert.Equal("A", a.Text);
                Assert.Same(caps.DownBack, caps.NormlBack);
                a.PerformClick();
                caps.PerformClick();
                Assert.Equal("a", a.Text);
                Assert.Same(normal, caps.NormlBack);

                // While shift is down, the keys with "1" tags show their second character. A click
                // on such a key types that character before shift is released, so the box becomes
                // "a1A" plus "!", giving "a1A!".
                shift.PerformClick();
                Assert.Equal("A", a.Text);
                Assert.Equal("!", one.Text);
                Assert.Equal("{", keys.Single(k => (string)k.Tag == "1{[").Text);
                Assert.Same(shift.DownBack, shift.NormlBack);
                one.PerformClick();
                shift.PerformClick();
                Assert.Equal("1", one.Text);
                Assert.Equal("a", a.Text);
                Assert.Equal("a1A!", box.Text);

                back.PerformClick();
                Assert.Equal("a1A", box.Text);

                bool closed = false;
                keyboard.FormClosed += (s, e) => closed = true;
                close.PerformClick();
                Assert.True(closed);
            }
        }
    }
}
