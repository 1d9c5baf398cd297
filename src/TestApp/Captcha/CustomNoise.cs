/*
 * Scatters tiny grey specks over the canvas, drawing one small ellipse per ten pixels of area with
 * the confetti brush.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using XCaptcha;

namespace TestApp.Captcha
{
    public class CustomNoise : Noise
    {
        public CustomNoise()
            : base(new HatchBrush(HatchStyle.SmallConfetti, Color.Gray, Color.Gray))
        {
        }

        public override void Create(Graphics graphics, ICanvas canvas)
        {
            var rand = new Random();
            // A 150 by 50 canvas gets 7500 / 10 = 750 specks.
            for (var i = 0; i < canvas.Width * canvas.Height / 10; i++)
            {
                var x = rand.Next(canvas.Width);
                var y = rand.Next(canvas.Height);

                // Sizes are 0, 1 or 2 pixels, so some specks have no area.
                var w = rand.Next(3);
                var h = rand.Next(3);

                graphics.FillEllipse(Brush, x, y, w, h);
            }
        }
    }
}
