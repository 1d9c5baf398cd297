/*
 * Builds a captcha by picking a random solution of uppercase letters and digits, drawing it as
 * text over the canvas background, reshaping it through the Distort and overlaying the Noise. The
 * result is encoded as PNG and returned with the solution, so the caller can store the answer. The
 * order matters: the background comes first, then the text, and the noise is drawn last so it sits
 * on top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace XCaptcha
{
    public class ImageBuilder
    {
        private const string Characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        private readonly int length;
        private readonly ICanvas canvas;
        private readonly TextStyle textStyle;
        private readonly Distort distort;
        private readonly Noise noise;

        public ImageBuilder(int length, ICanvas canvas, TextStyle textStyle, Distort distort, Noise noise)
        {
            this.length = length;
            this.canvas = canvas;
            this.textStyle = textStyle;
            this.distort = distort;
            this.noise = noise;
        }

        public (string Solution, byte[] Image, string ContentType) Create()
        {
            var rand = new Random();
            // Each of the length characters is drawn on its own from the 36 symbols, so repeats
            // can occur; a length of zero gives an empty solution.
            var solution = new string(Enumerable.Range(0, length).Select(i => Characters[rand.Next(Characters.Length)]).ToArray());

            using (var bitmap = new Bitmap(canvas.Width, canvas.Height))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var path = new GraphicsPath())
            using (var stream = new MemoryStream())
            {
                graphics.FillRectangle(canvas.Background, 0, 0, canvas.Width, canvas.Height);

                var font = textStyle.Font;
                var start = textStyle.CalcStartPoint(graphics, canvas, solution);
                // AddString takes the em size in device units, so the font's points are converted
                // to pixels: for example, 12 pt at 96 DPI gives 16.
                path.AddString(solution, font.FontFamily, (int)font.Style, graphics.DpiY * font.SizeInPoints / 72, start, StringFormat.GenericDefault);
                graphics.FillPath(textStyle.Brush, distort.Create(path, canvas));

                noise.Create(graphics, canvas);

                bitmap.Save(stream, ImageFormat.Png);
                return (solution, stream.ToArray(), "image/png");
            }
        }
    }
}
