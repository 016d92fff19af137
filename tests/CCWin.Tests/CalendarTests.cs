/*
 * Drives the month calendar and the date picker's drop-down the way a user would, by calling their
 * protected event methods through reflection. Child controls are found by name in the Controls
 * collection, and each day cell carries its date in Tag. The picker tests need a shown form, so
 * that the drop-down can become visible, and they read the drop-down from a private field.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// Finds Control's non-public instance method whose single parameter type matches e's
        /// runtime type exactly, so MouseEventArgs picks the MouseEventArgs overload; a name or
        /// type with no match leaves GetMethod null and fails on Invoke.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        private static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        private static void ClickDay(Control day)
        {
            Raise(day, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void MonthCalendarShowsFebruary2010AndStepsFromIt()
        {
            // A new calendar opens on February 2010, shown as a 42-cell grid named CutDataDay0 to
            // CutDataDay41.
            using (SkinMonthCalendar calendar = new SkinMonthCalendar())
            {
                Control.ControlCollection c = calendar.Controls;
                Assert.Equal("2010年2月", c["CutDataTime"].Text);
                // 1 February 2010 falls in cell 1, so cell 0 holds 31 January; cell 28 is 28
                // February, cell 29 is 1 March and cell 41 is 29 + 12, 13 March.
                Assert.Equal("31", c["CutDataDay0"].Text);
                Assert.Equal("1", c["CutDataDay1"].Text);
                Assert.Equal(new DateTime(2010, 2, 1), c["CutDataDay1"].Tag);
                Assert.Equal("28", c["CutDataDay28"].Text);
                Assert.Equal(new DateTime(2010, 3, 1), c["CutDataDay29"].Tag);
                Assert.Equal(new DateTime(2010, 3, 13), c["CutDataDay41"].Tag);
                // Days of the shown month share one text colour, and the spill-over days at both
                // ends use another.
                Color inMonth = c["CutDataDay1"].ForeColor;
                Assert.Equal(inMonth, c["CutDataDay28"].ForeColor);
                Assert.NotEqual(inMonth, c["CutDataDay0"].ForeColor);
                Assert.NotEqual(inMonth, c["CutDataDay29"].ForeColor);

                // Hovering over a day writes its weekday and date into lb_date.
                Raise(c["CutDataDay3"], "OnMouseEnter", EventArgs.Empty);
                Assert.Equal("星期三 , 2010/2/3", c["lb_date"].Text);

                // The year arrow keeps the month: February 2011 starts one weekday later, so its
                // first day moves to cell 2.
                Click(c["BtnYeayRight"]);
                Assert.Equal("2011年2月", c["CutDataTime"].Text);
                Assert.Equal(new DateTime(2011, 2, 1), c["CutDataDay2"].Tag);
                Click(c["BtnMonthRight"]);
                Assert.Equal("2011年3月", c["CutDataTime"].Text);
                Click(c["BtnMonthLeft"]);
                Click(c["BtnMonthLeft"]);
                Assert.Equal("2011年1月", c["CutDataTime"].Text);
                // Back to January 2010, whose first day lands in cell 5.
                Click(c["BtnYeayLeft"]);
                Assert.Equal("2010年1月", c["CutDataTime"].Text);
                Assert.Equal("1", c["CutDataDay5"].Text);
            }
        }

        /// <summary>
        /// Reads the picker's private dropDown field, since the drop-down is not exposed otherwise.
        /// </summary>
        private static ToolStripDropDown DropDownOf(SkinDateTimePicker picker)
        {
            return (ToolStripDropDown)typeof(SkinDateTimePicker).GetField("dropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
        }

        [Fact]
        public void DateTimePickerTakesTheDayClickedInItsCalendar()
        {
            using (Form form = new Form())
            using (SkinDateTimePicker picker = new SkinDateTimePicker { Parent = form })
            {
                // The form has to be shown so the click can open the drop-down and report it as
                // visible.
                form.Show();
                Click(picker);
                ToolStripDropDown dropDown = DropDownOf(picker);
                Assert.True(dropDown.Visible);
                Control.ControlCollection c = ((ToolStripControlHost)dropDown.Items[0]).Control.Controls;
                DateTime today = DateTime.Today;
                Assert.Equal(today.Year + "年" + today.Month + "月", c["CutDataTime"].Text);

                Control fifteenth = null;
                // Scans all 42 cells for the 15th of the current month, comparing Tag by value; a
                // cell with no Tag does not match.
                for (int i = 0; i < 42; i++)
                    if (new DateTime(today.Year, today.Month, 15).Equals(c["CutDataDay" + i].Tag)) fifteenth = c["CutDataDay" + i];
                ClickDay(fifteenth);
                // The picked date is written as year-month-day with no zero padding, and the
                // drop-down closes.
                Assert.Equal(today.Year + "-" + today.Month + "-15", picker.Text);
                Assert.False(dropDown.Visible);

                Click(picker);
                dropDown = DropDownOf(picker);
                c = ((ToolStripControlHost)dropDown.Items[0]).Control.Controls;
                // CloseBtn hides the drop-down without changing the date already chosen.
                Click(c["CloseBtn"]);
                Assert.False(dropDown.Visible);
                Assert.Equal(today.Year + "-" + today.Month + "-15", picker.Text);

                Click(picker);
                c = ((ToolStripControlHost)DropDownOf(picker).Items[0]).Control.Controls;
                // The last cell must belong to another month, and clicking it sets that date,
                // which shows spill-over days can be picked too.
                DateTime last = (DateTime)c["CutDataDay41"].Tag;
                Assert.NotEqual(today.Month, last.Month);
                ClickDay(c["CutDataDay41"]);
                Assert.Equal(last.Year + "-" + last.Month + "-" + last.Day, picker.Text);
            }
        }
    }
}
