/*
 * Image dimensions and background brush, which ImageBuilder passes to each Distort and Noise.
 */
using System.Drawing;

namespace XCaptcha
{
    public interface ICanvas
    {
        int Width { get; }
        int Height { get; }
        Brush Background { get; }
    }
}
