/*
 * Maps degrees to the nearest of 16 compass points by adding half of a 22.5° sector, so 360 wraps
 * back to N.
 */
namespace BuccaneersWeatherWatch.Web.Utils;

public static class WindBearing
{
  private static readonly string[] Directions =
    ["N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW"];

  public static string GetDirectionFromDegree(double degrees) =>
    Directions[(int)(degrees / 22.5 + 0.5) % Directions.Length];
}
