/*
 * Base class for overlays that ImageBuilder draws after the text; the base only stores Brush for
 * subclasses to paint with.
 */
using System.Drawing;

namespace XCaptcha
{
    public abstract class Noise
    {
        protected Noise(Brush brush)
        {
            Brush = brush;
        }

        public Brush Brush { get; }

        public abstract void Create(Graphics graphics, ICanvas canvas);
    }
}
