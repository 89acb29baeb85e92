/*
 * Converts Unix seconds to a DateTime in the server's local time zone.
 */
namespace BuccaneersWeatherWatch.Web.Utils;

public static class TimeConversion
{
  public static DateTime UnixToLocalTime(long unixSeconds) =>
    DateTimeOffset.FromUnixTimeSeconds(unixSeconds).LocalDateTime;
}
