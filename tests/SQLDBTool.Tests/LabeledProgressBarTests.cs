/*
 * Paints the bar straight into a white 200 by 20 bitmap and reads pixels: Value 30 of Maximum 100
 * gives a fill of 30/100 × 200 = 60 pixels, so pixel 59 is coloured and 61 stays white.
 */
using System.Drawing;
using System.Windows.Forms;
using LabeledProgressBarTool;
using Xunit;

namespace SQLDBTool.Tests
{
    public class LabeledProgressBarTests
    {
        [Fact]
        public void FillCoversValueOverMaximumOfTheWidth()
        {
            using (LabeledProgressBar bar = new LabeledProgressBar { Width = 200, Height = 20, Maximum = 100, Value = 30, LabelText = "30%" })
            using (Bitmap bmp = new Bitmap(200, 20))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                bar.OnLabelPaint(bar, new PaintEventArgs(g, new Rectangle(0, 0, 200, 20)));

                Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(59, 1).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(61, 1).ToArgb());

                // Only the right half uncovered: the fill still ends at 60.
                g.Clear(Color.White);
                // A fill measured from this area would cover 100 to 130, colouring pixel 110; it
                // staying white shows the fill is taken from the whole bar.
                g.SetClip(new Rectangle(100, 0, 100, 20));
                bar.OnLabelPaint(bar, new PaintEventArgs(g, new Rectangle(100, 0, 100, 20)));
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(110, 1).ToArgb());
            }
        }
    }
}
