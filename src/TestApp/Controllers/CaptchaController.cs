/*
 * Serves the captcha form, the captcha image and a success page. Image renders a new captcha and
 * stores its solution in session. The form post reads and removes that solution, compares it
 * case-insensitively with the attempt, and either redirects to Success or sends the cleared form
 * back to Index through TempData so the error can be shown.
 */
using System.Web.Mvc;
using TestApp.Captcha;
using TestApp.Models;
using XCaptcha;

namespace TestApp.Controllers
{
    public class CaptchaController : Controller
    {

        /// <summary>
        /// Whether this TempData entry is present is what tells Index that the last attempt failed.
        /// </summary>
        private const string TempDataKey = "CaptchaData";
        private const string SessionKey = "CaptchaSolution";

        [HttpGet]
        public ActionResult Success(CaptchaData captchaData)
        {
            return View(captchaData);
        }

        [HttpGet]
        public ActionResult Index()
        {
            var captchaData = TempData[TempDataKey] as CaptchaData;

            if (captchaData == null)
            {
                captchaData = new CaptchaData();
            }
            else
            {
                ModelState.AddModelError("Attempt", "Incorrect");
            }

            return View(captchaData);
        }

        [HttpPost]
        public ActionResult Index(CaptchaData captchaData)
        {
            var solution = Session[SessionKey];
            // Removing the solution before any check means each image allows one post; a new image
            // must be requested before trying again.
            Session.Remove(SessionKey);

            // Posts without a submit field redisplay the form, but the solution is already gone.
            if (Request.Form["submit"] == null)
            {
                return View(captchaData);
            }

            // A missing solution, such as on a repeated post, always fails.
            if (solution != null && string.Compare(solution.ToString(), captchaData.Attempt, true) == 0)
            {
                return RedirectToAction("Success", captchaData);
            }
            else
            { 
                captchaData.Attempt = string.Empty;
                TempData.Add(TempDataKey, captchaData);
                return RedirectToAction("Index");
            }

        }

        public ActionResult Image()
        {
            var imageBuilder = new ImageBuilder(4, new CustomCanvas(), new CustomTextStyle(), new CustomDistort(), new CustomNoise());
            var result = imageBuilder.Create();

            // Add overwrites any earlier solution, so only the most recently served image can be
            // solved.
            Session.Add(SessionKey, result.Solution);

            return new FileContentResult(result.Image, result.ContentType);
        }
    }
}
