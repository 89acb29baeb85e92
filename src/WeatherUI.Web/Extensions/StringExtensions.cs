/*
 * Uppercases a string's first character and returns null or empty input unchanged.
 */
namespace BuccaneersWeatherWatch.Web.Extensions;

public static class StringExtensions
{
  public static string CapitalizeFirstLetter(this string text) =>
    string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text[1..];
}
