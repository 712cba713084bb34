using System.Globalization;
using PribeBex.Prime.Models;

namespace PribeBex.Base.Tipos;

/// <summary>
/// Rango de fechas de un reporte o periodo.
/// </summary>
public class RangoFechas
{
    public RangoFechas()
    {
    }

    /// <param name="diasCompletos">Quita la hora de ambos extremos, de modo que el rango cubre días enteros.</param>
    public RangoFechas(DateTime desde, DateTime hasta, bool diasCompletos = true)
    {
        Desde = diasCompletos ? desde.Date : desde;
        Hasta = diasCompletos ? hasta.Date : hasta;
    }

    public DateTime Desde { get; set; }

    public DateTime Hasta { get; set; }

    /// <summary>
    /// Día siguiente a Hasta, para filtrar con "menor que".
    /// </summary>
    public DateTime HastaMas1 => Hasta.Date.AddDays(1);

    /// <summary>
    /// Días del rango contando ambos extremos: del 1 al 30 de un mes son 30.
    /// </summary>
    public int TotalDias => (Hasta.Date - Desde.Date).Days + 1;

    /// <summary>
    /// El rango va del primer al último día de un mismo mes.
    /// </summary>
    public bool EsTodoUnMes() => Desde.Date.Day == 1 && Desde.Year == Hasta.Year && Desde.Month == Hasta.Month
                               && Hasta.Date.Day == DateTime.DaysInMonth(Hasta.Year, Hasta.Month);

    /// <summary>
    /// La fecha cae entre Desde y el final del día Hasta.
    /// </summary>
    public bool FechaEstaDentroDelRango(DateTime fecha) => fecha >= Desde && fecha < HastaMas1;

    /// <summary>
    /// Hace del rango un solo día entero.
    /// </summary>
    public void EstablecerDia(DateTime dia)
    {
        Desde = dia.Date;
        Hasta = dia.Date;
    }

    /// <summary>
    /// "10/05/2024" para un día, "Mayo 2024" para un mes completo, "01/05/2024 al 15/05/2024" en otro caso.
    /// </summary>
    public string DescripcionPeriodo
    {
        get
        {
            if (Desde.Date == Hasta.Date) return Desde.ToString("dd/MM/yyyy");
            if (EsTodoUnMes())
            {
                var mes = Desde.ToString("MMMM yyyy", new CultureInfo("es-VE"));
                return char.ToUpper(mes[0]) + mes[1..];
            }
            return $"{Desde:dd/MM/yyyy} al {Hasta:dd/MM/yyyy}";
        }
    }

    public static explicit operator RangoFechasModel(RangoFechas rango) => new() { Desde = rango.Desde, Hasta = rango.Hasta };

    public override string ToString() => DescripcionPeriodo;
}
