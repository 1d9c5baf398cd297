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

            var rectF = new Rectangle(0, 0, canvas.Width, canvas.Height);

            var pf_d = new[]
            {
                new PointF(rand.Next(rectF.Width)/ 8f, rand.Next(rectF.Height)/ 8f),
                new PointF(rectF.Width  - rand.Next(rectF.Width)/ 8f, rand.Next(rectF.Height)/ 8f),
                new PointF(rand.Next(rectF.Width)/ 8f, rectF.Height  - rand.Next(rectF.Height)/ 8f),
                new PointF(rectF.Width - rand.Next(rectF.Width)/ 8f, rectF.Height- rand.Next(rectF.Height)/ 8f),
            };

            var matrix = new Matrix();
            matrix.Translate(0F, 0F);

            path.Warp(pf_d, rectF, matrix, WarpMode.Perspective, 0F);
            return path;
        }
    }
}
