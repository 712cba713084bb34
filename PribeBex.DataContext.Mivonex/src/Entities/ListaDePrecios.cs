/*
 * Describes one price list and decides, through EstaVigente, whether it applies at a given moment.
 * The byte? flags count as set only when they equal 1, so a null or any other value reads as off.
 * EstaVigente checks the always-valid flag first. Otherwise it uses either the date range or, if
 * that flag is off, the weekday flags. Only when one of those passes does it narrow the result to
 * a daily time window. The other scalar fields and the related-entity collections only carry data.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ListaDePrecios
{
    public string IdLista { get; set; }
    public string Descripcion { get; set; }
    public decimal? PorcentajeUtilidad { get; set; }
    public byte? IncluirImpuesto { get; set; }
    public byte? Redondear { get; set; }
    public decimal? RedondearA { get; set; }
    /// <summary>
    /// EstaVigente checks this first. When it equals 1 the list is valid at any moment, and the
    /// date, weekday and hour settings are never read.
    /// </summary>
    public byte? VigenteSiempre { get; set; }
    /// <summary>
    /// Takes precedence over VigentePorDiaSemana: when this equals 1, the weekday flags are
    /// ignored.
    /// </summary>
    public byte? VigentePorFecha { get; set; }
    public DateTime? FechaDesde { get; set; }
    /// <summary>
    /// Only the date part is used. EstaVigente adds one day to it, so the whole of that last day
    /// counts as valid.
    /// </summary>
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
    public string NombreCorto { get; set; }
    public byte? Virtual { get; set; }
    public int? VTipo { get; set; }
    public decimal? VFactor { get; set; }
    public string VBasadoEn { get; set; }
    public decimal? ValorCero { get; set; }
    public byte? ComoDescuento { get; set; }
    public int? Autorizacion { get; set; }
    public int? Orden { get; set; }
    public int? ModoCalculo { get; set; }
    public byte? Automatico { get; set; }
    public byte? CalcularHuerfano { get; set; }
    public byte? MostrarEnHablador { get; set; }
    public decimal DescuentoMaximo { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public int NivelComercializacion { get; set; }
    public byte PrecisionDec { get; set; }
    public byte Primera { get; set; }
    public byte AweblistaBase { get; set; }
    /// <summary>
    /// Non-nullable, unlike the other validity flags. The three int fields below are read only when
    /// this equals 1, and only after the date or weekday test has passed.
    /// </summary>
    public byte VigentePorHora { get; set; }
    public int VigenteHoraHoraDesde { get; set; }
    public int VigenteHoraMinutoDesde { get; set; }
    public int VigenteHoraDuracionMinutos { get; set; }
    public decimal RestarLuegoDeRedondear { get; set; }
    public bool RedondearBaseImponible { get; set; }
    public string AplicaMonedaExtranjeraPorDefecto { get; set; }
    public string AplicaMonedaExtranjeraPorDefectoMercado { get; set; }
    public bool MostrarSegundaPantalla { get; set; }
    public string AutomaticoMonedaExt { get; set; }
    public bool MonedaExtranjeraRedondearIvaIncluido { get; set; }
    public bool RedondearEnMonedaLocal { get; set; }

    /// <summary>
    /// Every collection starts as an empty list, so a newly built instance can be enumerated
    /// without a null check.
    /// </summary>
    public virtual ICollection<Clientes> Clientes { get; set; } = new List<Clientes>();

    public virtual ICollection<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; } = new List<GaaCategoriaOcupacionPersonaPrecios>();

    public virtual ICollection<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; } = new List<GaaCategoriasInmueblesLocalesPrecios>();

    public virtual ICollection<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; } = new List<GaaInmueblesLocalesPrecios>();

    public virtual ICollection<ListaDePreciosClientes> ListaDePreciosClientes { get; set; } = new List<ListaDePreciosClientes>();

    public virtual ICollection<ListaDePreciosDepartamentos> ListaDePreciosDepartamentos { get; set; } = new List<ListaDePreciosDepartamentos>();

    public virtual ICollection<ListaDePreciosVirtualDepartamentosMarcas> ListaDePreciosVirtualDepartamentosMarcas { get; set; } = new List<ListaDePreciosVirtualDepartamentosMarcas>();

    public virtual ICollection<OrdenServiciosDetalle> OrdenServiciosDetalle { get; set; } = new List<OrdenServiciosDetalle>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();

    public virtual ICollection<Puntos> IdPunto { get; set; } = new List<Puntos>();

    /// <summary>
    /// If VigenteSiempre is off and neither VigentePorFecha nor VigentePorDiaSemana equals 1, the
    /// result is false even when VigentePorHora is set.
    /// </summary>
    public bool EstaVigente(DateTime Fecha)
    {
        if (this.VigenteSiempre == 1)
        {
            //todobien
            return true;
        }

        bool EstaVigente = false;


        if (this.VigentePorFecha == 1)
        {
            var RealFechaInicio = this.FechaDesde?.Date;
            // Each bound stays null when its field is null, and a lifted comparison with null is
            // false, so a missing FechaDesde or FechaHasta fails the date test. Example:
            // FechaDesde at 15:00 on day 10 and FechaHasta on day 12 give a range from midnight of
            // day 10 (inclusive) to midnight of day 13 (exclusive).
            DateTime? RealFechaFinal = this.FechaHasta?.Date.AddDays(1);

            if (Fecha >= RealFechaInicio && Fecha < RealFechaFinal)
            {
                EstaVigente = true;
            }

        }
        else if (this.VigentePorDiaSemana == 1)
        {
            // The weekday comes from Fecha itself. For a window that runs past midnight, a Fecha
            // after midnight is tested against the weekday after the one on which the window
            // started.
            switch (Fecha.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    EstaVigente = this.DiaSemanaDomingo == 1;
                    break;

                case DayOfWeek.Monday:
                    EstaVigente = this.DiaSemanaLunes == 1;
                    break;

                case DayOfWeek.Tuesday:
                    EstaVigente = this.DiaSemanaMartes == 1;
                    break;

                case DayOfWeek.Wednesday:
                    EstaVigente = this.DiaSemanaMiercoles == 1;
                    break;

                case DayOfWeek.Thursday:
                    EstaVigente = this.DiaSemanaJueves == 1;
                    break;

                case DayOfWeek.Friday:
                    EstaVigente = this.DiaSemanaViernes == 1;
                    break;

                case DayOfWeek.Saturday:
                    EstaVigente = this.DiaSemanaSabado == 1;
                    break;
            }
        }

        if (EstaVigente)
        {
            if (this.VigentePorHora == 1) //se calcula en base a la fecha
            {
                DateTime RealFechaInicio = Fecha.Date;

                // Example: HoraDesde 22, MinutoDesde 30 and DuracionMinutos 120 give a window from
                // 22:30 to 00:30:01 of the next day.
                RealFechaInicio = RealFechaInicio.AddHours(this.VigenteHoraHoraDesde);
                RealFechaInicio = RealFechaInicio.AddMinutes(this.VigenteHoraMinutoDesde);

                DateTime? RealFechaFinal = RealFechaInicio.AddMinutes(this.VigenteHoraDuracionMinutos);
                RealFechaFinal = RealFechaFinal.Value.AddSeconds(1); //para incluir el final

                EstaVigente = (Fecha >= RealFechaInicio && Fecha < RealFechaFinal);

                // With that example, a Fecha at 00:15 fails the first test because today's window
                // starts at 22:30. It passes the second test, which checks yesterday 22:30 to
                // today 00:30:01.
                if (!EstaVigente && RealFechaInicio.Date < RealFechaFinal.Value.Date)
                {
                    //Hay un cruce de días, revisamos el rango del día anterior
                    RealFechaInicio = RealFechaInicio.AddDays(-1);
                    RealFechaFinal = RealFechaFinal.Value.AddDays(-1);
                    EstaVigente = (Fecha >= RealFechaInicio && Fecha < RealFechaFinal);
                }
            }
        }



        return EstaVigente;
    }

}
