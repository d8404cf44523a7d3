/*
 * A SplitContainer that paints its splitter bar green-yellow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Reptil.mycontrol
{
    public class CustomSplitContainer : SplitContainer
    {

        public CustomSplitContainer()
        {
            // UserPaint makes the control raise OnPaint, where the fill is drawn after the base
            // painting so the color stays on top.
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = this.SplitterRectangle;

            using (SolidBrush brush = new SolidBrush(Color.GreenYellow))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }
}
