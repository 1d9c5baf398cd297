/*
 * xUnit tests of the captcha image and of the CaptchaController form flow. The test class itself
 * acts as the controller's HttpContext and returns in-memory session and form fakes, so each test
 * can call actions directly and then inspect the session. Post seeds a known solution and a submit
 * value before it calls Index.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TestApp.Captcha;
using TestApp.Controllers;
using TestApp.Models;
using XCaptcha;
using Xunit;

namespace Tests
{
    public class CaptchaTests : HttpContextBase
    {
        /// <summary>
        /// Session backed by a Hashtable, where reading a missing key gives null instead of
        /// throwing; the last test depends on that.
        /// </summary>
        private class FakeSession : HttpSessionStateBase
        {
            private readonly Hashtable values = new Hashtable();

            public override object this[string name] { get => values[name]; set => values[name] = value; }
            public override void Add(string name, object value) => values.Add(name, value);
            public override void Remove(string name) => values.Remove(name);
        }

        private class FakeRequest : HttpRequestBase
        {
            public override NameValueCollection Form { get; } = new NameValueCollection();
        }

        /// <summary>
        /// Returns the path unchanged, so the text pixels come out exactly in the text style's
        /// brush.
        /// </summary>
        private class PlainDistort : Distort
        {
            public override GraphicsPath Create(GraphicsPath path, ICanvas canvas) => path;
        }

        private class NoNoise : Noise
        {
            /// <summary>
            /// Passes a null brush, which is never used because Create draws nothing.
            /// </summary>
            public NoNoise() : base(null) { }

            public override void Create(Graphics graphics, ICanvas canvas) { }
        }

        private readonly CaptchaController controller = new CaptchaController();

        public CaptchaTests()
        {
            // Makes this object the controller's HttpContext, so the Session and Request below are
            // the ones it reads.
            controller.ControllerContext = new ControllerContext { HttpContext = this };
        }

        public override HttpSessionStateBase Session { get; } = new FakeSession();
        public override HttpRequestBase Request { get; } = new FakeRequest();

        private ActionResult Post(string attempt, string submit)
        {
            // Each post starts from the same known solution, which the answers are checked
            // against.
            Session["CaptchaSolution"] = "AB1C";
            Request.Form["submit"] = submit;
            return controller.Index(new CaptchaData { Attempt = attempt, Name = "Ann", Comment = "Hi" });
        }

        [Fact]
        public void ImageIsPngOfCanvasSizeAndSolutionIsKept()
        {
            // Image is expected to return a 150 by 50 PNG and to store a four-character solution
            // in the session.
            var result = (FileContentResult)controller.Image();

            var image = Image.FromStream(new MemoryStream(result.FileContents));
            Assert.Equal(new Size(150, 50), image.Size);
            Assert.Equal(ImageFormat.Png, image.RawFormat);
            Assert.Equal("image/png", result.ContentType);
            Assert.Equal(4, Session["CaptchaSolution"].ToString().Length);
        }

        [Fact]
        public void TextIsFilledWithTextStyleBrush()
        {
            // With no distortion or noise, at least one pixel must exactly match Color.Gray, which
            // the test treats as the text brush colour.
            var result = new ImageBuilder(4, new CustomCanvas(), new CustomTextStyle(), new PlainDistort(), new NoNoise()).Create();

            var bitmap = new Bitmap(new MemoryStream(result.Image));
            // Scans all 7500 pixels, mapping index i to x = i % 150 and y = i / 150; for example,
            // 151 maps to (1, 1).
            Assert.Contains(Enumerable.Range(0, 150 * 50), i => bitmap.GetPixel(i % 150, i / 150).ToArgb() == Color.Gray.ToArgb());
        }

        [Fact]
        public void RightAnswerInOtherCaseGoesToSuccess()
        {
            // The lowercase answer ab1c against the stored AB1C is expected to succeed, so the
            // check must ignore case; Name and Comment travel on as route values.
            var result = (RedirectToRouteResult)Post("ab1c", "Submit");

            Assert.Equal("Success", result.RouteValues["action"]);
            Assert.Equal("Ann", result.RouteValues["Name"]);
            Assert.Equal("Hi", result.RouteValues["Comment"]);
        }

        [Fact]
        public void WrongAnswerComesBackToFormWithIncorrect()
        {
            var result = (RedirectToRouteResult)Post("zzzz", "Submit");
            Assert.Equal("Index", result.RouteValues["action"]);

            // Follows the redirect by calling the GET Index, which should rebuild the form with
            // Attempt cleared and an Incorrect error.
            var view = (ViewResult)controller.Index();

            var model = (CaptchaData)view.Model;
            Assert.Equal(new[] { "", "Ann", "Hi" }, new[] { model.Attempt, model.Name, model.Comment });
            Assert.Equal("Incorrect", view.ViewData.ModelState["Attempt"].Errors[0].ErrorMessage);
        }

        [Fact]
        public void NewImageShowsFormAgainAndDropsSolution()
        {
            // With a null submit value, Index is expected to show the form again with the input
            // kept and to clear the stored solution.
            var model = (CaptchaData)((ViewResult)Post("ab", null)).Model;

            Assert.Equal(new[] { "ab", "Ann", "Hi" }, new[] { model.Attempt, model.Name, model.Comment });
            Assert.Null(Session["CaptchaSolution"]);
        }
    }
}
