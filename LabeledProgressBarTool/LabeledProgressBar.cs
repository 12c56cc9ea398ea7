/*
 * Paints a ProgressBar by hand: a horizontal light-cyan-to-blue gradient fills the share of the
 * client width set by Value over Maximum, and LabelText is drawn centred on top. Changing
 * LabelText repaints the control.
 */
namespace LabeledProgressBarTool
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class LabeledProgressBar : ProgressBar
    {
        string labelText;

        public string LabelText
        {
            get
            {
                return labelText;
            }
           set
            {
                labelText = value;
                // Invalidating queues a repaint, so new text shows without waiting for Value to
                // change.
                this.Invalidate();
            }
        }

        public LabeledProgressBar() : base()
        {
            this.Width = 1;
            this.Height = 1;

            // With UserPaint and AllPaintingInWmPaint set, the Paint handler subscribed below
            // draws both the bar and the label.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.Paint += new PaintEventHandler(OnLabelPaint);
        }

        public void OnLabelPaint(object sender, PaintEventArgs e)
        {
            // This Graphics only measures the label; all drawing goes to e.Graphics.
            using (Graphics g = this.CreateGraphics())
            {
                string pString = LabelText;

                LinearGradientBrush brush =
                    new LinearGradientBrush(this.ClientRectangle,
                                            Color.LightCyan,
                                            Color.Blue,
                                            LinearGradientMode.Horizontal);

                // Multiplying before dividing keeps the integer fill width exact enough; a control
                // 200 wide with Value 30 and Maximum 100 gives 200 * 30 / 100 = 60 pixels.
                e.Graphics.FillRectangle(brush,
                                         this.ClientRectangle.X,
                                         this.ClientRectangle.Y,
                                         this.ClientRectangle.Width * this.Value / this.Maximum,
                                         this.ClientRectangle.Height);
                brush.Dispose();

                // The origin is half the control size minus half the measured text size; a control
                // 200 wide with text 40 wide gives x = 100 - 20 = 80.
                e.Graphics.DrawString(pString,
                                      SystemFonts.DefaultFont,
                                      Brushes.Black,
                                      new PointF(this.Width / 2 -
                                                 (g.MeasureString(
                                                   pString, SystemFonts.DefaultFont).Width) / 2.0F,
                                                 this.Height / 2 -
                                                 (g.MeasureString(
                                                  pString, SystemFonts.DefaultFont).Height) / 2.0F));
            }
        }
    }
}
