/*
 * Decides whether a price list applies at a given moment and carries the list's stored settings
 * and its related clients, commission items and prices. EstaVigente reads only the validity
 * fields: an always-on flag, then either a date range or a set of weekday flags, and finally an
 * optional daily hour window that can only narrow a positive result. All other properties are
 * plain data that the method does not touch.
 */
using System;
using System.Collections.Generic;


namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ListaDePrecios
{
    public bool EstaVigente(DateTime Fecha)
    {
        // Starts false, so when neither date mode nor weekday mode is enabled the list is not in
        // force and the hour window is never checked.
        bool Vigencia = false;
        // Always-on returns at once, so the hour window does not apply to such a list.
        if (VigenteSiempre.HasValue && VigenteSiempre == 1)
        {
            return true;
        }

        // Date mode is tested before weekday mode; when both flags are 1, the weekday flags are
        // ignored.
        if (VigentePorFecha.HasValue && VigentePorFecha == 1)
        {
            // The end is moved to midnight after FechaHasta, so the whole last day counts. If
            // either bound is null, the lifted comparison gives false.
            Vigencia = Fecha >= FechaDesde?.Date && Fecha < FechaHasta?.Date.AddDays(1);
        }
        else if (VigentePorDiaSemana.GetValueOrDefault() == 1)
        {
            // The flag is chosen from Fecha's own weekday, including for moments that fall in an
            // hour window begun the previous evening.
            switch (Fecha.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    Vigencia = DiaSemanaDomingo.HasValue && DiaSemanaDomingo == 1;
                    break;
                case DayOfWeek.Monday:
                    Vigencia = DiaSemanaLunes.HasValue && DiaSemanaLunes == 1;
                    break;
                case DayOfWeek.Tuesday:
                    Vigencia = DiaSemanaMartes.HasValue && DiaSemanaMartes == 1;
                    break;
                case DayOfWeek.Wednesday:
                    Vigencia = DiaSemanaMiercoles.HasValue && DiaSemanaMiercoles == 1;
                    break;
                case DayOfWeek.Thursday:
                    Vigencia = DiaSemanaJueves.HasValue && DiaSemanaJueves == 1;
                    break;
                case DayOfWeek.Friday:
                    Vigencia = DiaSemanaViernes.HasValue && DiaSemanaViernes == 1;
                    break;
                case DayOfWeek.Saturday:
                    Vigencia = DiaSemanaSabado.HasValue && DiaSemanaSabado == 1;
                    break;
                default:
                    break;
            }
        }

        // The hour window can only turn a true result into false, never the other way.
        if (Vigencia && VigentePorHora == 1)
        {
            DateTime Rango1Desde = Fecha.Date;
            Rango1Desde = Rango1Desde.AddHours(VigenteHoraHoraDesde);
            Rango1Desde = Rango1Desde.AddMinutes(VigenteHoraMinutoDesde);

            // The extra second makes the last second of the duration count, because the upper
            // bound is exclusive.
            DateTime Rango1Hasta = Rango1Desde.AddMinutes(VigenteHoraDuracionMinutos);
            Rango1Hasta = Rango1Hasta.AddSeconds(1);
            Vigencia = Fecha >= Rango1Desde && Fecha < Rango1Hasta;
            
            // Handles windows that cross midnight. With hour 22, minute 0 and 240 minutes, the
            // window is 22:00 to 02:00:01 the next day. At 01:00 the first test fails, so both
            // ends move back a day and the window becomes 22:00 yesterday to 02:00:01 today, which
            // matches.
            if (!Vigencia && Rango1Desde.Date < Rango1Hasta.Date)
            {
                Rango1Desde = Rango1Desde.AddDays(-1);
                Rango1Hasta = Rango1Hasta.AddDays(-1);

                Vigencia = Fecha >= Rango1Desde && Fecha < Rango1Hasta;
            }            
        }            

        return Vigencia;
    }

    public string IdLista { get; set; } = null!;

    public string? Descripcion { get; set; }

    public decimal? PorcentajeUtilidad { get; set; }

    public byte? IncluirImpuesto { get; set; }

    public byte? Redondear { get; set; }

    public decimal? RedondearA { get; set; }

    /// <summary>
    /// These byte flags count as enabled only when equal to 1; null or any other value means off.
    /// </summary>
    public byte? VigenteSiempre { get; set; }

    public byte? VigentePorFecha { get; set; }

    public DateTime? FechaDesde { get; set; }

    public DateTime? FechaHasta { get; set; }

    public byte? VigentePorDiaSemana { get; set; }

    public byte? DiaSemanaLunes { get; set; }

    public byte? DiaSemanaMartes { get; set; }

    public byte? DiaSemanaMiercoles { get; set; }

    public byte? DiaSemanaJueves { get; set; }

    public byte? DiaSemanaViernes { get; set; }

    public byte? DiaSemanaSabado { get; set; }

    public byte? DiaSemanaDomingo { get; set; }

    public decimal? SugerirDescuento { get; set; }

    public string? NombreCorto { get; set; }

    public byte? Virtual { get; set; }

    public int? VTipo { get; set; }

    public decimal? VFactor { get; set; }

    public string? VBasadoEn { get; set; }

    public decimal? ValorCero { get; set; }

    public byte? ComoDescuento { get; set; }

    public int? Autorizacion { get; set; }

    public int? Orden { get; set; }

    public int? ModoCalculo { get; set; }

    public byte? Automatico { get; set; }

    public byte? CalcularHuerfano { get; set; }

    public byte? MostrarEnHablador { get; set; }

    public decimal DescuentoMaximo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int NivelComercializacion { get; set; }

    public byte PrecisionDec { get; set; }

    public byte Primera { get; set; }

    public byte AweblistaBase { get; set; }

    /// <summary>
    /// Non-nullable, unlike the other mode flags, and compared directly with 1.
    /// </summary>
    public byte VigentePorHora { get; set; }

    public int VigenteHoraHoraDesde { get; set; }

    public int VigenteHoraMinutoDesde { get; set; }

    public int VigenteHoraDuracionMinutos { get; set; }

    public decimal RestarLuegoDeRedondear { get; set; }

    public bool RedondearBaseImponible { get; set; }

    public string? AplicaMonedaExtranjeraPorDefecto { get; set; }

    public string? AplicaMonedaExtranjeraPorDefectoMercado { get; set; }

    public bool MostrarSegundaPantalla { get; set; }

    public string? AutomaticoMonedaExt { get; set; }

    public bool MonedaExtranjeraRedondearIvaIncluido { get; set; }

    public bool RedondearEnMonedaLocal { get; set; }

    public bool? RestringidoPagoDivisas { get; set; }

    /// <summary>
    /// Navigation collections start as empty lists, so a newly built instance never has them null.
    /// </summary>
    public virtual ICollection<Clientes> Clientes { get; set; } = new List<Clientes>();

    public virtual ICollection<ItemsComisionesVentas> ItemsComisionesVentas { get; set; } = new List<ItemsComisionesVentas>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();

}
