/*
 * Font and brush for the captcha text; subclasses decide where the text starts, given the
 * graphics, the canvas and the string to measure.
 */
using System.Drawing;

namespace XCaptcha
{
    public abstract class TextStyle
    {
        protected TextStyle(Font font, Brush brush)
        {
            Font = font;
            Brush = brush;
        }

        public Font Font { get; }
        public Brush Brush { get; }

        public abstract PointF CalcStartPoint(Graphics graphics, ICanvas canvas, string text);
    }
}
