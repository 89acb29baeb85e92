/*
 * Integration tests fetch the home page through WebApplicationFactory and check it for current and
 * daily values from the configured weather file. Unit tests cover wind bearing and capitalization.
 */
using BuccaneersWeatherWatch.Web.Extensions;
using BuccaneersWeatherWatch.Web.Utils;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace WeatherUI.Web.Tests;

public class WeatherTests
{
  /// <summary>
  /// Because this field is static, the page is requested once when the class is first used and then
  /// shared by the tests, with .Result blocking until it arrives.
  /// </summary>
  private static readonly string Page =
    new WebApplicationFactory<Program>().CreateClient().GetStringAsync("/").Result;

  [Fact]
  public void PageShowsCurrentConditions()
  {
    Assert.Contains(TimeConversion.UnixToLocalTime(1765440000).ToString(), Page);
    Assert.Contains("Drizzle - Rain", Page);
    // The rendered page encodes ° as &#xB0;, and interpolating the double uses the current
    // culture, which matches how the page formats numbers.
    Assert.Contains($"Temperature: {8.4} &#xB0;C", Page);
    Assert.Contains($"S {14.8} - {29.5}km/h", Page);
    Assert.Contains("Humidity: 50%", Page);
    Assert.Contains($"Uv Index: {1.45}", Page);
  }

  [Fact]
  public void PageShowsEachDay()
  {
    foreach (var (time, summary, high, low) in new[] {
      (1765411200, "Rain until evening", 10.2, 4.7), (1765497600, "Clear all day", 7.6, 1.3) })
    {
      Assert.Contains(TimeConversion.UnixToLocalTime(time).ToShortDateString(), Page);
      Assert.Contains(summary, Page);
      Assert.Contains($"High: {high} &#xB0;C", Page);
      Assert.Contains($"Low: {low} &#xB0;C", Page);
    }
  }

  [Fact]
  public void WindBearingGivesNearestCompassPoint()
  {
    Assert.Equal("E", WindBearing.GetDirectionFromDegree(90));
    // 355 / 22.5 + 0.5 is 16.28, and index 16 wraps to 0, which is N.
    Assert.Equal("N", WindBearing.GetDirectionFromDegree(355));
    Assert.Equal("NNE", WindBearing.GetDirectionFromDegree(30));
  }

  [Fact]
  public void CapitalizeFirstLetterLeavesEmptyTextAsItIs()
  {
    Assert.Equal("Snow", "snow".CapitalizeFirstLetter());
    Assert.Equal("", "".CapitalizeFirstLetter());
    Assert.Null(((string)null).CapitalizeFirstLetter());
  }
}
