/*
 * Form model holding the captcha attempt and the name and comment fields.
 */
namespace TestApp.Models
{
    public class CaptchaData
    {
        public string Attempt { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
    }
}
