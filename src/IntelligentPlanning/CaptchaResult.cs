/*
 * Two-field result shape: a success flag and a string value.
 */
namespace IntelligentPlanning
{
    public class CaptchaResult
    {
        public bool success { get; set; }

        public string value { get; set; }
    }
}
