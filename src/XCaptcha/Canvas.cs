/*
 * Immutable ICanvas that holds the image size in pixels and the brush ImageBuilder paints over the
 * whole background first.
 */
using System.Drawing;

namespace XCaptcha
{
    public class Canvas : ICanvas
    {
        public Canvas(int width, int height, Brush background)
        {
            Width = width;
            Height = height;
            Background = background;
        }

        public int Width { get; }
        public int Height { get; }
        public Brush Background { get; }
    }
}
