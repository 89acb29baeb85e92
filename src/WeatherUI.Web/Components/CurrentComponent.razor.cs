/*
 * Renders a current-weather panel followed by a daily forecast, building the Blazor render tree in
 * code rather than Razor markup. BuildRenderTree nests a full-width MudItem, an elevated MudPaper
 * and a MudGrid, and hands the grid's content to BuildGrid. BuildGrid adds one labelled reading
 * per cell through AddGridItem. All readings come from WeatherData.Currently, while DailyComponent
 * receives WeatherData.Daily.Data.
 */
using BuccaneersWeatherWatch.Web.Extensions;
using BuccaneersWeatherWatch.Web.Utils;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace BuccaneersWeatherWatch.Web.Components;

public class CurrentComponent : ComponentBase
{
  [Parameter]
  public BuccaneersWeatherWatch.Web.Models.WeatherData WeatherData { get; set; }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Until the parameter is set, nothing is rendered, neither the panel nor the daily forecast.
    if (WeatherData == null)
      return;

    builder.OpenComponent<MudItem>(0);
    builder.AddAttribute(1, "xs", 12);
    // Sequence numbers inside each ChildContent lambda restart at 0 because the child component
    // renders that fragment into its own tree.
    builder.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
    {
      item.OpenComponent<MudPaper>(0);
      item.AddAttribute(1, "Elevation", 5);
      item.AddAttribute(2, "Class", "pa-5");
      item.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
      {
        paper.OpenComponent<MudGrid>(0);
        paper.AddAttribute(1, "ChildContent", (RenderFragment)BuildGrid);
        paper.CloseComponent();
      }));
      item.CloseComponent();
    }));
    builder.CloseComponent();

    // Sequences 3 and 4 follow the panel's 0 to 2, so every frame in this builder keeps a distinct
    // position for diffing.
    builder.OpenComponent<DailyComponent>(3);
    builder.AddAttribute(4, "DailyData", WeatherData.Daily.Data);
    builder.CloseComponent();
  }

  private void BuildGrid(RenderTreeBuilder grid)
  {
    // Each call adds one grid cell, and cells appear in call order, twelve in all.
    AddGridItem(grid, text =>
    {
      text.AddContent(0, TimeConversion.UnixToLocalTime(WeatherData.Currently.Time));
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, WeatherData.Currently.Summary);
      text.AddContent(1, " - ");
      text.AddContent(2, WeatherData.Currently.PrecipType.CapitalizeFirstLetter());
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Temperature: ");
      text.AddContent(1, WeatherData.Currently.Temperature);
      text.AddContent(2, " °C");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Feels Like: ");
      text.AddContent(1, WeatherData.Currently.ApparentTemperature);
      text.AddContent(2, " °C");
    });
    AddGridItem(grid, text =>
    {
      // Direction comes first, then speed and gust joined by a dash, so speed 12 and gust 20 read
      // as "<direction> 12 - 20km/h".
      text.AddContent(0, WindBearing.GetDirectionFromDegree(WeatherData.Currently.WindBearing));
      text.AddContent(1, " ");
      text.AddContent(2, WeatherData.Currently.WindSpeed);
      text.AddContent(3, " - ");
      text.AddContent(4, WeatherData.Currently.WindGust);
      text.AddContent(5, "km/h");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Humidity: ");
      // Multiplying by 100 shows the fraction as a percentage, so 0.65 renders as 65%.
      text.AddContent(1, WeatherData.Currently.Humidity * 100d);
      text.AddContent(2, "%");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Cloud Cover: ");
      text.AddContent(1, WeatherData.Currently.CloudCover * 100d);
      text.AddContent(2, "%");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Visibility: ");
      text.AddContent(1, WeatherData.Currently.Visibility);
      text.AddContent(2, " km");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Dew Point: ");
      text.AddContent(1, WeatherData.Currently.DewPoint);
      text.AddContent(2, " °C");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Pressure: ");
      text.AddContent(1, WeatherData.Currently.Pressure);
      text.AddContent(2, " hPa");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Ozone: ");
      text.AddContent(1, WeatherData.Currently.Ozone);
      text.AddContent(2, " DU");
    });
    AddGridItem(grid, text =>
    {
      text.AddContent(0, "Uv Index: ");
      text.AddContent(1, WeatherData.Currently.UvIndex);
    });
  }

  /// <summary>
  /// On MudBlazor's 12-column grid these breakpoints give two cells per row on extra-small and
  /// small screens, three on medium and four on large.
  /// </summary>
  private static void AddGridItem(RenderTreeBuilder grid, RenderFragment content)
  {
    grid.OpenComponent<MudItem>(0);
    grid.AddAttribute(1, "xs", 6);
    grid.AddAttribute(2, "sm", 6);
    grid.AddAttribute(3, "md", 4);
    grid.AddAttribute(4, "lg", 3);
    grid.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
    {
      item.OpenComponent<MudText>(0);
      item.AddAttribute(1, "ChildContent", content);
      item.CloseComponent();
    }));
    grid.CloseComponent();
  }
}
