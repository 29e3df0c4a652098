/*
 * Each test paints or sizes an ExtProgressBar the way Windows Forms would, then checks pixels,
 * that painting returns, or that docking sets the bar's size.
 */
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ExtControls;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// The bar the window shows while the base station prints, painted as Windows Forms paints a
    /// control: on a Graphics clipped to the area to repaint.
    /// </summary>
    public class ExtProgressBarTests
    {
        /// <summary>
        /// OnPaint is protected, so it is called through reflection; the clip on a bar-sized bitmap
        /// confines drawing to area, like a partial repaint. The caller disposes the bitmap.
        /// </summary>
        private static Bitmap paint(ExtProgressBar bar, Rectangle area)
        {
            Bitmap bitmap = new Bitmap(bar.Width, bar.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SetClip(area);
                typeof(ExtProgressBar).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new PaintEventArgs(g, area) });
            }
            return bitmap;
        }

        [Fact]
        public void RepaintOfTheEmptyHalfLeavesItEmpty()
        {
            ExtProgressBar bar = new ExtProgressBar { Label = "", BarColor1 = Color.Red, Scrolling = ExtProgressBar.BarStyle.Smooth, Value = 50 };
            // The right half, as when a window that covered it goes away.
            using (Bitmap bitmap = paint(bar, new Rectangle(50, 0, 50, bar.Height)))
            {
                // The pixel at x 75 lies inside the repainted right half, so it must not take the
                // bar's colour.
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(75, bar.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void VerticalGridWithNoMinorLinesPaints()
        {
            ExtProgressBar bar = new ExtProgressBar { DrawVerticalGrid = true, MinorLineStep = 0 };
            // Painting runs on a task given ten seconds, so a paint that never returns fails the
            // test instead of hanging it.
            Assert.True(Task.Run(() => paint(bar, bar.ClientRectangle).Dispose()).Wait(10000));
        }

        [Fact]
        public void DockedBarFollowsItsParentsSize()
        {
            using (Form form = new Form())
            {
                ExtProgressBar bar = new ExtProgressBar();
                int resized = 0;
                bar.Resize += delegate { resized++; };
                form.Controls.Add(bar);
                bar.Dock = DockStyle.Fill;
                form.ClientSize = new Size(300, 40);

                Assert.Equal(form.ClientSize, bar.Size);
                // The Resize handler counts events, so at least one must have fired while the size
                // followed the form.
                Assert.NotEqual(0, resized);
            }
        }
    }
}
