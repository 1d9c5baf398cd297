/*
 * ImageBuilder fills the path that Create returns, not the text path it passed in.
 */
using System.Drawing.Drawing2D;

namespace XCaptcha
{
    public abstract class Distort
    {
        public abstract GraphicsPath Create(GraphicsPath path, ICanvas canvas);
    }
}
