/*
 * Warps a text path in perspective so each canvas corner moves inward by a random amount, giving
 * every captcha a different skew.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using XCaptcha;

namespace TestApp.Captcha
{
    public class CustomDistort : Distort
    {
        public override GraphicsPath Create(GraphicsPath path, ICanvas canvas)
        {
            var rand = new Random();

            var rect = new Rectangle(0, 0, canvas.Width, canvas.Height);

            // Corners are ordered top-left, top-right, bottom-left, bottom-right, as perspective
            // warping expects; each moves inward by at most an eighth of the canvas size, so on
            // 150 by 50 the top-left lands within 0 to 18.6 across and 0 to 6.1 down.
            var destPoints = new[]
            {
                new PointF(rand.Next(rect.Width)/ 8f, rand.Next(rect.Height)/ 8f),
                new PointF(rect.Width  - rand.Next(rect.Width)/ 8f, rand.Next(rect.Height)/ 8f),
                new PointF(rand.Next(rect.Width)/ 8f, rect.Height  - rand.Next(rect.Height)/ 8f),
                new PointF(rect.Width - rand.Next(rect.Width)/ 8f, rect.Height- rand.Next(rect.Height)/ 8f),
            };

            var matrix = new Matrix();
            matrix.Translate(0F, 0F);

            // Warp changes the path itself, so the same instance is returned.
            path.Warp(destPoints, rect, matrix, WarpMode.Perspective, 0F);
            return path;
        }
    }
}
