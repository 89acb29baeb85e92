/*
 * Hosts the Razor components app and reads the weather JSON once at startup into a singleton
 * WeatherData.
 */
using System.Text.Json;
using BuccaneersWeatherWatch.Web.Components;
using BuccaneersWeatherWatch.Web.Models;
using MudBlazor.Services;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents();
builder.Services.AddMudServices();
// A missing WeatherFile setting or an unreadable or invalid file throws here and stops startup.
var weatherFile = Path.Combine(builder.Environment.ContentRootPath, builder.Configuration["WeatherFile"]);
builder.Services.AddSingleton(JsonSerializer.Deserialize<WeatherData>(File.ReadAllText(weatherFile), JsonSerializerOptions.Web));

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>();
app.Run();
