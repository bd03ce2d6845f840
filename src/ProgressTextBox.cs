/*
 * A text box that paints a green progress bar behind its text. Setting Progress repaints at once,
 * and mouse moves and mouse leaves repaint again after the base handling.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    class ProgressTextBox : TextBox
    {
        private int progress;

        public int Progress
        {
            get { return progress; }
            set
            {
                // Stored before painting because OnPaint reads the field; the repaint draws
                // straight onto a new Graphics instead of waiting for an invalidation.
                progress = value;

                using (Graphics g = this.CreateGraphics())
                {
                    PaintEventArgs e = new PaintEventArgs(g, this.ClientRectangle);
                    this.OnPaint(e);
                }

            }
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            // Zero means no bar, so the stock text box painting is used.
            if (progress == 0) {
                base.OnPaint(e);
                return;
            }
            // The green width is the clip width times progress divided by 100, in integer math: a
            // 200-pixel box at 37 gives 74 pixels, and the rest is painted white.
            Rectangle r = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width * progress / 100, e.ClipRectangle.Height);

            Rectangle r1 = new Rectangle(r.Width, e.ClipRectangle.Y, e.ClipRectangle.Width - r.Width, e.ClipRectangle.Height);

            e.Graphics.FillRectangle(System.Drawing.Brushes.LightGreen, r);

            e.Graphics.FillRectangle(System.Drawing.Brushes.White, r1);

            // The text is drawn last, in black at the clip's top-left corner, so it sits on top of
            // both fills.
            e.Graphics.DrawString(this.Text, Font, System.Drawing.Brushes.Black, new System.Drawing.Point(e.ClipRectangle.Left,
                e.ClipRectangle.Top));

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            using (Graphics g = this.CreateGraphics())
                this.OnPaint(new PaintEventArgs(g, this.ClientRectangle));
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            using (Graphics g = this.CreateGraphics())
                this.OnPaint(new PaintEventArgs(g, this.ClientRectangle));
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
        }
    }
}
