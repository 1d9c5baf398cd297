/*
 * Defines a 150 by 50 canvas whose hatch brush uses light grey for both colours, so the background
 * is a single flat grey.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using XCaptcha;

namespace TestApp.Captcha
{
    public class CustomCanvas : Canvas
    {
        public CustomCanvas()
            : base(150, 50, new HatchBrush(HatchStyle.Percent50, Color.LightGray, Color.LightGray))
        {
        }
    }
}
