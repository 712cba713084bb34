// Stand-in for the BCV web page (https://bcv.org.ve/) from which Bcv.Obtener (PribeBex.Feeds.Divisas) reads the
// official USD rate: GET / answers a page with the rate date in the content attribute of span.date-display-single
// and each rate of the settings, in the es-VE number format, in a strong under div#<currency> (the code reads
// div#dolar). Date and rates come from appsettings.json (Bcv:Fecha, Bcv:Tasas), read again on every request; a
// rate or date left empty is left out of the page.
using System.Globalization;
using System.Text;

var app = WebApplication.CreateBuilder(args).Build();
var culturaVe = new CultureInfo("es-VE");

app.MapGet("/", (IConfiguration configuracion) =>
{
    var html = new StringBuilder("<!DOCTYPE html>\n<html lang=\"es\"><head><meta charset=\"utf-8\"><title>Banco Central de Venezuela</title></head><body>\n");
    if (configuracion["Bcv:Fecha"] is { Length: > 0 } fecha)
        html.Append($"<div>Fecha Valor: <span class=\"date-display-single\" content=\"{fecha}\">{fecha}</span></div>\n");
    foreach (var moneda in configuracion.GetSection("Bcv:Tasas").GetChildren())
    {
        if (moneda.Get<decimal?>() is decimal tasa)
            html.Append($"<div id=\"{moneda.Key}\"><span>{moneda.Key.ToUpperInvariant()}</span> <strong> {tasa.ToString("F8", culturaVe)} </strong></div>\n");
    }
    return Results.Content(html.Append("</body></html>\n").ToString(), "text/html; charset=utf-8");
});

app.Run();
