/*
 * Opens the gauge form on temporary XML config files and checks, through reflection on its private
 * members, how it computes, formats, sizes, paints and moves. Config and Static assemble the
 * Appearance, Numerator and Denominator elements, and Show writes them to a temp file before
 * opening the form. Some tests change the stored numerator and then call CheckTargetValue or wait
 * for the timer to see a refresh. The last two cover a config file locked with the immutable
 * attribute and one that cannot be parsed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MpMon;
using Xunit;

namespace Tests
{
    public class MpMonFormTests
    {
        /// <summary>
        /// Attributes are pasted in as raw text, so each argument must already be well-formed
        /// attribute syntax or empty.
        /// </summary>
        internal static string Config(string appearance, string numerator, string denominator)
        {
            return "<MpMonConfig><Appearance " + appearance + " /><Numerator " + numerator + " /><Denominator " + denominator + " /></MpMonConfig>";
        }

        internal static string Static(long value)
        {
            return "Type=\"StaticValue\" Value=\"" + value + "\"";
        }

        internal static MpMonForm Show(string config)
        {
            return Open(Ui.TempFile(config));
        }

        internal static MpMonForm Open(string path)
        {
            MpMonForm form = new MpMonForm(path);
            form.Show();
            return form;
        }

        static int? Percentage(MpMonForm form)
        {
            return Ui.Get<int?>(form, "percentage");
        }

        static void SetNumerator(MpMonForm form, long value)
        {
            // Writes straight into the loaded configuration's static numerator, so the next
            // refresh sees the new value without rereading the file.
            Ui.Get<MpMon.MpMonConfig>(form, "mmc").numerator.staticValue = value;
        }

        [Fact]
        public void M1_StaticValuesShowPercentageAndValues()
        {
            using (MpMonForm form = Show(Config("ShowValue=\"true\"", Static(37), Static(100)))) {
                Assert.Equal(37, Percentage(form));
                Assert.Equal("37", Ui.Get<string>(form, "numeratorString"));
                Assert.Equal("100", Ui.Get<string>(form, "denominatorString"));
                Assert.Equal(new Size(268, 48), form.Size);
            }
        }

        /// <summary>
        /// Reverse maps p to 100 − p; 150/100 shows 101 and −5/100 shows −1, so reversed they give
        /// 100 − 101 = −1 and 100 − (−1) = 101. A zero denominator gives no percentage at all.
        /// </summary>
        [Theory]
        [InlineData(37, 100, false, 37)]
        [InlineData(37, 100, true, 63)]
        [InlineData(150, 100, false, 101)]
        [InlineData(-5, 100, false, -1)]
        [InlineData(150, 100, true, -1)]
        [InlineData(-5, 100, true, 101)]
        [InlineData(5, 0, false, null)]
        public void M3_PercentageRules(long numerator, long denominator, bool reverse, int? expected)
        {
            using (MpMonForm form = Show(Config("Reverse=\"" + reverse.ToString().ToLower() + "\"", Static(numerator), Static(denominator)))) {
                Assert.Equal(expected, Percentage(form));
            }
        }

        /// <summary>
        /// A non-numeric value, a CIMV2 path with only class and property, a non-numeric index and
        /// a missing Value each leave the numerator unavailable, shown as NA.
        /// </summary>
        [Theory]
        [InlineData("Type=\"StaticValue\" Value=\"abc\"")]
        [InlineData("Type=\"CIMV2\" Value=\"Win32_OperatingSystem\\FreePhysicalMemory\"")]
        [InlineData("Type=\"CIMV2\" Value=\"Win32_OperatingSystem\\FreePhysicalMemory\\x\"")]
        [InlineData("Type=\"StaticValue\"")]
        public void M3_MalformedTargetIsNotAvailable(string numerator)
        {
            using (MpMonForm form = Show(Config("", numerator, Static(100)))) {
                Assert.Null(Percentage(form));
                Assert.Equal("NA", Ui.Get<string>(form, "numeratorString"));
            }
        }

        [Fact]
        public void M3_MinimumAndMaximumKeptAcrossRefreshes()
        {
            // After 37, then 80, then 50 percent, the current value follows the last refresh while
            // the minimum and maximum keep 37 and 80.
            using (MpMonForm form = Show(Config("", Static(37), Static(100)))) {
                SetNumerator(form, 80);
                Ui.Call(form, "CheckTargetValue");
                SetNumerator(form, 50);
                Ui.Call(form, "CheckTargetValue");
                Assert.Equal(50, Percentage(form));
                Assert.Equal(37, Ui.Get<int?>(form, "minPercentage"));
                Assert.Equal(80, Ui.Get<int?>(form, "maxPercentage"));
            }
        }

        /// <summary>
        /// OnPaint draws onto an offscreen bitmap whose untouched pixels stay fully transparent,
        /// ARGB 0, so any nonzero pixel shows that something was drawn there.
        /// </summary>
        static Bitmap Paint(MpMonForm form)
        {
            Bitmap bmp = new Bitmap(form.Width, form.Height);
            using (Graphics g = Graphics.FromImage(bmp)) {
                Ui.Call(form, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, form.Size)));
            }
            return bmp;
        }

        [Fact]
        public void M3_ReverseMarkAndTitle()
        {
            using (MpMonForm plain = Show(Config("", Static(37), Static(100))))
            using (MpMonForm marked = Show(Config("Reverse=\"true\" ShowTitle=\"true\" Title=\"CPU\"", Static(37), Static(100)))) {
                ////　"R" の印は反転のときだけ描く
                Assert.Equal(0, Paint(plain).GetPixel(222, 6).ToArgb());
                // With a title the bar moves down 16 pixels, so the same mark pixel is probed at y
                // = 22.
                Assert.NotEqual(0, Paint(marked).GetPixel(222, 6 + 16).ToArgb());
                ////　タイトルの分だけ高くなる
                Assert.Equal(20, plain.Height);
                Assert.Equal(36, marked.Height);
                Assert.True(Ui.Get<float>(marked, "titleWidth") > 0);
            }
        }

        [Fact]
        public void M4_RefreshEveryInterval()
        {
            using (MpMonForm form = Show(Config("Interval=\"100\"", Static(37), Static(100))))
            using (MpMonForm byDefault = Show(Config("Interval=\"0\"", Static(37), Static(100)))) {
                // An interval of zero falls back to a 10000 ms timer.
                Assert.Equal(10000, Ui.Get<Timer>(byDefault, "timer").Interval);
                SetNumerator(form, 70);
                // The short interval refreshes soon enough for pumping to see 70 within the
                // ten-second limit.
                Ui.PumpUntil(() => Percentage(form) == 70);
            }
        }

        [Fact]
        public void M5_PlacementAndDrag()
        {
            using (MpMonForm form = Show(Config("PosX=\"40\" PosY=\"50\" TopMost=\"false\"", Static(37), Static(100)))) {
                Assert.Equal(new Point(40, 50), form.Location);
                Assert.False(form.TopMost);
                // Pressing at (10, 5) and dragging to (30, 25) moves the form by (20, 20), from
                // (40, 50) to (60, 70); the move after the button is released must not shift it.
                Ui.Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Ui.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
                Ui.Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 25, 0));
                Ui.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
                Assert.Equal(new Point(60, 70), form.Location);
            }
        }

        [Fact]
        public void M6_OpacityOnMouseEnterAndLeave()
        {
            using (MpMonForm onEnter = Show(Config("OnMouseOpacity=\"0.5\"", Static(37), Static(100))))
            using (MpMonForm onLeave = Show(Config("OnMouseOpacity=\"0.5\" ReverseOnMouseOpacity=\"true\"", Static(37), Static(100)))) {
                // Without the reverse flag the form starts opaque and takes 0.5 only while the
                // mouse is over it; with the flag the two states swap.
                Assert.Equal(1, onEnter.Opacity);
                Assert.Equal(0.5, onLeave.Opacity);
                Ui.Call(onEnter, "OnMouseEnter", EventArgs.Empty);
                Ui.Call(onLeave, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(0.5, onEnter.Opacity);
                Assert.Equal(1, onLeave.Opacity);
                Ui.Call(onEnter, "OnMouseLeave", EventArgs.Empty);
                Ui.Call(onLeave, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(1, onEnter.Opacity);
                Assert.Equal(0.5, onLeave.Opacity);
            }
        }

        [Fact]
        public void M7_ContextMenu()
        {
            using (MpMonForm form = Show(Config("PosX=\"40\" PosY=\"50\"", Static(37), Static(100)))) {
                ToolStripItemCollection items = form.ContextMenuStrip.Items;
                Assert.StartsWith("  MpMon Version ", items[0].Text);
                Assert.Equal(new Size(16, 16), items[0].Image.Size);
                form.Location = new Point(70, 80);
                // The position item is refreshed when the menu opens, so it shows the location set
                // just before.
                form.ContextMenuStrip.Show(form, Point.Empty);
                Assert.Equal("表示位置 : X = 70, Y = 80", items[1].Text);
                form.ContextMenuStrip.Close();
                Assert.Equal("終了", items[3].Text);
                // The exit item stops the timer and the form ends up disposed.
                items[3].PerformClick();
                Assert.False(Ui.Get<Timer>(form, "timer").Enabled);
                Assert.True(Ui.Exited(form));
            }
        }

        /// <summary>
        /// Runs the chattr tool and requires exit code 0, so these tests need a file system and
        /// permissions that allow the immutable attribute.
        /// </summary>
        static void Chattr(string flag, string path)
        {
            using (Process p = Process.Start(new ProcessStartInfo("chattr", flag + " " + path) { UseShellExecute = false })) {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void M8_ReadOnlyConfigIsRead()
        {
            ////　root でも書き込めないファイル（変更不可属性）
            string path = Ui.TempFile(Config("", Static(37), Static(100)));
            Chattr("+i", path);
            try {
                using (MpMonForm form = new MpMonForm(path)) {
                    // A config file that cannot be written must raise no message box and still be
                    // read.
                    Assert.Empty(Ui.AnswerMessageBoxes(form.Show, DialogResult.OK));
                    Assert.Equal(37, Percentage(form));
                }
            } finally {
                // The attribute is cleared in finally, otherwise the temp file could not be
                // changed or deleted afterwards.
                Chattr("-i", path);
            }
        }

        [Fact]
        public void M8_UnreadableConfigShowsMessageAndNoGauge()
        {
            // The XML is cut off, so loading fails; after the single message box is answered the
            // form has exited.
            MpMonForm form = new MpMonForm(Ui.TempFile("<MpMonConfig><Appearance"));
            string message = Assert.Single(Ui.AnswerMessageBoxes(form.Show, DialogResult.OK));
            Assert.StartsWith("設定ファイルの読み込みに失敗しました。", message);
            Assert.True(Ui.Exited(form));
        }
    }
}
