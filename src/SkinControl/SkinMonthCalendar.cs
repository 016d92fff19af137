/*
 * A month calendar that builds a row of weekday headers and a 6×7 grid of day labels in code, then
 * fills them for one month at a time. CreateLabels must run before ChangeCalendar, because
 * ChangeCalendar finds each day label again by its generated name. The field dc holds the first
 * day of the shown month; the four arrow handlers step it and pass its year and month back to
 * ChangeCalendar. cutDate and each label's Tag record the date in every cell. Hovering a day shows
 * its weekday and date in lb_date, and clicking one, when a picker owns the calendar, writes that
 * date to the picker and asks it to close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 月历控件
    /// </summary>
    [ToolboxBitmap(typeof(MonthCalendar))]
    public partial class SkinMonthCalendar : UserControl
    {
        #region 构造函数

        /// <summary>
        /// Parameterless constructor: it opens on the fixed month ChangeCalendar(2010, 2) rather
        /// than today, keeps lb_date's designer text, sets no arrow images and has no picker, so
        /// clicking a day changes nothing outside the control.
        /// </summary>
        public SkinMonthCalendar()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT keeps the background image from
            // flickering when the grid redraws, and ResizeRedraw repaints the whole control on
            // every resize.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.BackColor = Color.Transparent;
            this.btn_reset.BackgroundImage = Properties.Resources.reset;
            this.BackgroundImage = backImage;
            // CreateLabels has to come first: ChangeCalendar looks up each CutDataDayN label by
            // name and would dereference null otherwise.
            CreateLabels();
            ChangeCalendar(2010, 2);
        }

        /// <summary>
        /// Constructor that keeps the picker reference, so day clicks and the close button can
        /// reach the picker; it opens on today's month and fills lb_date with today's weekday and
        /// date.
        /// </summary>
        public SkinMonthCalendar(SkinDateTimePicker AlPicker)
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
            SkinTimerPicker = AlPicker;
            this.lb_YearMenuLeft.Image = Properties.Resources.YearLeft;
            this.lb_MonthMenuLeft.Image = Properties.Resources.MonthLeft;
            this.lb_MonthMenuRight.Image = Properties.Resources.MonthRight;
            this.lb_YearMenuRight.Image = Properties.Resources.YearRight;
            this.btn_reset.BackgroundImage = Properties.Resources.reset;
            this.BackgroundImage = backImage;

            // ChangeCalendar overwrites dc with the 1st of the month, so only its year and month
            // matter here.
            this.dc = DateTime.Today;
            CreateLabels();
            ChangeCalendar(dc.Year, dc.Month);
            // Texts is indexed by DayOfWeek, which counts Sunday as 0 and matches the array order;
            // year, month and day are joined with "/" and have no zero padding.
            this.lb_date.Text = Texts[(int)DateTime.Today.DayOfWeek] + " , " + DateTime.Today.Year + "/" + DateTime.Today.Month + "/" + DateTime.Today.Day;
        }

        #endregion

        #region 参数

        private Bitmap backImage = Properties.Resources.Calendar_bg;
        string[] Texts = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };

        /// <summary>
        /// One entry per grid cell, row by row: index = row * 7 + column, filled by ChangeCalendar.
        /// </summary>
        DateTime[] cutDate = new DateTime[42]; //对应显示的日期
        public SkinDateTimePicker SkinTimerPicker;

        /// <summary>
        /// The arrow handlers step this by a month or a year, and ChangeCalendar then resets it to
        /// day 1.
        /// </summary>
        DateTime dc;  //显示的日期

        /// <summary>
        /// StartDate and EndDate are the first and last dates in the 42-cell grid; only
        /// ChangeCalendar sets them.
        /// </summary>
        private DateTime StartDate { get; set; }

        private DateTime EndDate { get; set; }

        #endregion

        #region 事件

        #region 方法

        /// <summary>
        /// 创建星期标签和日期标签
        /// </summary>
        private void CreateLabels()
        {
            // Header row: seven weekday labels 25 px apart from x = 3 at y = 25; Sunday and
            // Saturday are then recoloured pink below.
            SkinLabel[] labs = new SkinLabel[7];
            string[] weekTexts = new string[] { "日", "一", "二", "三", "四", "五", "六" };
            for (int i = 0; i < 7; i++)
            {
                labs[i] = new SkinLabel();
                labs[i].ArtTextStyle = ArtTextStyle.None;
                labs[i].Text = weekTexts[i];
                labs[i].Width = 20;
                labs[i].Height = 16;
                labs[i].Font = new Font("微软雅黑", 9.5F);
                labs[i].Location = new Point(3 + i * 25, 25);
                labs[i].ForeColor = Color.FromArgb(44, 74, 137);
            }
            labs[0].ForeColor = Color.FromArgb(255, 128, 128);
            labs[6].ForeColor = Color.FromArgb(255, 128, 128);
            this.Controls.AddRange(labs);

            // 6 rows × 7 columns = 42 cells fit any month, since a 31-day month starting on
            // Saturday needs 6 + 31 = 37. Cell (j, i) sits at x = 1 + i*25, y = 47 + j*18, so the
            // last row ends at 137 + 14 = 151, above lb_date at y = 157, and the last column ends
            // at 151 + 23 = 174, inside the 180-px width.
            SkinLabel[] days = new SkinLabel[42];
            int tag = 0;
            for (int j = 0; j < 6; j++)
            {
                int setpY = 47 + j * 18;
                for (int i = 0; i < 7; i++)
                {
                    int setpX = 1 + i * 25;
                    days[tag] = new SkinLabel();
                    days[tag].ArtTextStyle = ArtTextStyle.None;
                    // This name, CutDataDay plus the cell index, is the only link ChangeCalendar
                    // uses to find the label again.
                    days[tag].Name = "CutDataDay" + tag.ToString();
                    days[tag].Width = 23;
                    days[tag].Height = 14;
                    days[tag].Font = new Font("微软雅黑", 8F);
                    days[tag].Location = new Point(setpX, setpY);
                    days[tag].TextAlign = ContentAlignment.MiddleRight;
                    // All 42 day labels share these three handlers, which tell cells apart only by
                    // sender and its Tag.
                    days[tag].MouseEnter += lab_Enter;
                    days[tag].MouseLeave += lab_Leave;
                    days[tag].MouseClick += lab_MouseClick;
                    tag++;
                }
            }
            this.Controls.AddRange(days);
        }

        /// <summary>
        /// 显示指定的月份：42 个日期标签从该月 1 日所在的星期日开始，逐行填入日期，
        /// 前后月份的日期以灰色区分。
        /// </summary>
        private void ChangeCalendar(int year, int month)
        {
            // Example: if the 1st is a Wednesday, DayOfWeek is 3, so StartDate is the Sunday three
            // days earlier and EndDate is StartDate plus 41 days; cells 0–2 then hold the previous
            // month's last three days.
            this.dc = new DateTime(year, month, 1);
            StartDate = dc.AddDays(-(int)dc.DayOfWeek);
            EndDate = StartDate.AddDays(cutDate.Length - 1);
            lb_year.Text = year + "年" + month + "月";
            for (int i = 0; i < cutDate.Length; i++)
            {
                cutDate[i] = StartDate.AddDays(i);
                // FindControl gives null if CreateLabels has not run, and the next line would then
                // throw.
                Control lab = FindControl("CutDataDay" + i);
                lab.Text = cutDate[i].Day.ToString();
                // Tag keeps the full date, so the hover and click handlers read it directly
                // instead of working it out from the cell index.
                lab.Tag = cutDate[i];
                lab.ForeColor = cutDate[i].Month == month ? Color.Black : Color.Silver;
            }
        }

        #region 象控件中添加内容

        /// <summary>
        /// 快速获取当前窗体中的某个控件
        /// </summary>
        /// <param name="ControlName"></param>
        /// <returns></returns>
        private Control FindControl(string ControlName)
        {
            // This matches the Name property, not the field name: lb_year is named "CutDataTime"
            // and btn_reset "CloseBtn". Only direct children are searched, and a missing name
            // gives null.
            return this.Controls[ControlName];
        }

        /// <summary>
        /// 递归查找控件.在父容器种查找子控件
        /// </summary>
        /// <param name="p_Control"></param>
        /// <param name="p_ControlName"></param>
        /// <returns></returns>
        public static Control FindControl(Control p_Control, string p_ControlName)
        {
            // Depth-first, testing the control itself before its children, so the first match in
            // that order wins; == is case-sensitive, unlike the keyed Controls indexer used by the
            // instance overload.
            if (p_Control.Name == p_ControlName)
            {
                return p_Control;
            }
            for (int a = 0; a < p_Control.Controls.Count; a++)
            {
                Control tmpCnt =
                    FindControl(p_Control.Controls[a], p_ControlName);
                if (tmpCnt != null) return tmpCnt;
            }
            return null;
        }
        #endregion
        #endregion

        /// <summary>
        /// 标签的移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_Leave(object sender, EventArgs e)
        {
            SkinLabel lab = (SkinLabel)sender;
            lab.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 标签的移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_Enter(object sender, EventArgs e)
        {
            SkinLabel lab = (SkinLabel)sender;
            // The same light blue as the arrow hovers; lab_Leave resets it to transparent.
            lab.BackColor = Color.FromArgb(168, 219, 255);
            if (lab.Tag != null)
            {
                // ChangeCalendar sets Tag on every day label, so the fallback to today is used
                // only for a label whose Tag was never set.
                DateTime chooseData = Convert.ToDateTime(lab.Tag);
                lb_date.Text = Texts[(int)chooseData.DayOfWeek] + " , " + chooseData.Year + "/" + chooseData.Month + "/" + chooseData.Day;
            }
            else
            {
                lb_date.Text = Texts[(int)DateTime.Today.DayOfWeek] + " , " + DateTime.Today.Year + "/" + DateTime.Today.Month + "/" + DateTime.Today.Day;
            }
        }


        /// <summary>
        /// 把选择的值传递到前面的文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_MouseClick(object sender, MouseEventArgs e)
        {
            SkinLabel lab = (SkinLabel)sender;
            if (SkinTimerPicker != null)
            {
                // The date comes from the label's Tag, so a day of the month before or after
                // gives its own month; the picker gets text like "2024-5-17".
                DateTime chooseData = Convert.ToDateTime(lab.Tag);
                SkinTimerPicker.text = chooseData.Year + "-" + chooseData.Month + "-" + chooseData.Day;
                SkinTimerPicker.SkinDropDownClose();
            }
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            // Without a picker, as after the parameterless constructor, the close button does
            // nothing.
            if (SkinTimerPicker != null)
            {
                SkinTimerPicker.SkinDropDownClose();
            }
        }

        /// <summary>
        /// 关闭按钮移入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reset_MouseEnter(object sender, EventArgs e)
        {
            // The hint takes the place of the hovered date; leaving clears lb_date to empty rather
            // than restoring a date, and a date comes back on the next hover over a day.
            lb_date.Text = "关闭";
        }

        /// <summary>
        /// 关闭按钮移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reset_MouseLeave(object sender, EventArgs e)
        {
            lb_date.Text = "";
        }

        /// <summary>
        /// 前一年切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_YearMenuLeft_Click(object sender, EventArgs e)
        {
            // dc is always the 1st after ChangeCalendar, so stepping by a month or a year never
            // has to clamp the day; AddYears and AddMonths throw ArgumentOutOfRangeException if
            // the result would fall before year 1 or after year 9999.
            this.dc = dc.AddYears(-1);
            ChangeCalendar(dc.Year, dc.Month);
        }

        /// <summary>
        /// 前一月切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MonthMenuLeft_Click(object sender, EventArgs e)
        {
            // Month steps roll over the year: one month back from January gives December of the
            // previous year.
            this.dc = dc.AddMonths(-1);
            ChangeCalendar(dc.Year, dc.Month);
        }

        /// <summary>
        /// 后一月切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MonthMenuRight_Click(object sender, EventArgs e)
        {
            this.dc = dc.AddMonths(1);
            ChangeCalendar(dc.Year, dc.Month);
        }

        /// <summary>
        /// 后一年切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_YearMenuRight_Click(object sender, EventArgs e)
        {
            this.dc = dc.AddYears(1);
            ChangeCalendar(dc.Year, dc.Month);
        }

        #region 表头切换动画


        /// <summary>
        /// 前一年按钮移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enterYearLeft(object sender, EventArgs e)
        {
            // Hover highlight for the arrow labels; each arrow has its own enter and leave pair,
            // and leaving resets it to transparent.
            lb_YearMenuLeft.BackColor = Color.FromArgb(168, 219, 255);
        }

        private void leaveYearLeft(object sender, EventArgs e)
        {
            lb_YearMenuLeft.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 前一月按钮移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enterMonthLeft(object sender, EventArgs e)
        {
            lb_MonthMenuLeft.BackColor = Color.FromArgb(168, 219, 255);
        }

        private void leaveMonthLeft(object sender, EventArgs e)
        {
            lb_MonthMenuLeft.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 后一月按钮移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enterMonthRight(object sender, EventArgs e)
        {
            lb_MonthMenuRight.BackColor = Color.FromArgb(168, 219, 255);
        }

        private void leaveMonthRight(object sender, EventArgs e)
        {
            lb_MonthMenuRight.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 后一年按钮移入移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void enterYearRight(object sender, EventArgs e)
        {
            lb_YearMenuRight.BackColor = Color.FromArgb(168, 219, 255);
        }

        private void leaveYearRight(object sender, EventArgs e)
        {
            lb_YearMenuRight.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; base.Dispose also disposes the child
            // controls, including the 49 labels added in CreateLabels.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
