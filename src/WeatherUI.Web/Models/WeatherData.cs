/*
 * Holds the weather JSON that Program deserializes: a current reading and a block of daily
 * readings, both in the DataPoint shape.
 */
namespace BuccaneersWeatherWatch.Web.Models;

public class WeatherData
{
  public DataPoint Currently { get; set; }
  public DataBlock Daily { get; set; }
}

public class DataBlock
{
  public List<DataPoint> Data { get; set; }
}

public class DataPoint
{
  /// <summary>
  /// Unix time in seconds, which TimeConversion turns into local time.
  /// </summary>
  public long Time { get; set; }
  public string Summary { get; set; }
  public string PrecipType { get; set; }
  public double Temperature { get; set; }
  public double ApparentTemperature { get; set; }
  /// <summary>
  /// The daily high and low, which DailyComponent shows in °C.
  /// </summary>
  public double TemperatureHigh { get; set; }
  public double TemperatureLow { get; set; }
  /// <summary>
  /// Degrees, which WindBearing maps to a compass point.
  /// </summary>
  public double WindBearing { get; set; }
  public double WindSpeed { get; set; }
  public double WindGust { get; set; }
  public double Humidity { get; set; }
  public double CloudCover { get; set; }
  public double Visibility { get; set; }
  public double DewPoint { get; set; }
  public double Pressure { get; set; }
  public double Ozone { get; set; }
  public double UvIndex { get; set; }
}
