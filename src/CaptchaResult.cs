/*
 * Holds the captcha response, whose value InputWeb passes to the code prompt.
 */
namespace IntelligentPlanning
{
  public class CaptchaResult
  {
    public bool success { get; set; }

    public string value { get; set; }
  }
}
