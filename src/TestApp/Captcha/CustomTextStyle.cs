/*
 * Sets captcha text to 36-point Consolas with a grey hatch brush, starting 10 pixels from the left
 * and centred vertically.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using XCaptcha;

namespace TestApp.Captcha
{
    public class CustomTextStyle : TextStyle
    {
        public CustomTextStyle()
            : base(new Font("Consolas", 36.0f, FontStyle.Regular), new HatchBrush(HatchStyle.Percent50, Color.LightGray, Color.Gray))
        {
        }

        public override PointF CalcStartPoint(Graphics graphics, ICanvas canvas, string text)
        {
            SizeF textSize = graphics.MeasureString(text, Font);

            int paddingLeft = 10;
            // Text measured 40 pixels high on a 50-pixel canvas starts at y 5; text taller than
            // the canvas starts above it.
            float startY = ((canvas.Height - textSize.Height) / 2);

            return new PointF(paddingLeft, startY);
        }
    }
}
