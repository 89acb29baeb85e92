/*
 * Renders one MudBlazor grid item per entry in DailyData, each an elevated paper showing the day's
 * local date, summary, high and low in °C. The nested render fragments capture the loop's day, and
 * AddText writes each line as a MudText.
 */
using BuccaneersWeatherWatch.Web.Models;
using BuccaneersWeatherWatch.Web.Utils;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace BuccaneersWeatherWatch.Web.Components;

public class DailyComponent : ComponentBase
{
  [Parameter]
  public List<DataPoint> DailyData { get; set; }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // A null DailyData throws here, and an empty list renders nothing.
    foreach (var day in DailyData)
    {
      builder.OpenComponent<MudItem>(0);
      // On MudBlazor's 12-column grid, this is full width on extra small screens, half on small
      // and a quarter from medium up.
      builder.AddAttribute(1, "xs", 12);
      builder.AddAttribute(2, "sm", 6);
      builder.AddAttribute(3, "md", 3);
      builder.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
      {
        item.OpenComponent<MudPaper>(0);
        item.AddAttribute(1, "Elevation", 5);
        item.AddAttribute(2, "Class", "pa-5");
        item.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
        {
          AddText(paper, TimeConversion.UnixToLocalTime(day.Time).ToShortDateString());
          AddText(paper, day.Summary);
          AddText(paper, $"High: {day.TemperatureHigh} °C");
          AddText(paper, $"Low: {day.TemperatureLow} °C");
        }));
        item.CloseComponent();
      }));
      builder.CloseComponent();
    }
  }

  private static void AddText(RenderTreeBuilder paper, string content)
  {
    paper.OpenComponent<MudText>(0);
    paper.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, content)));
    paper.CloseComponent();
  }
}
