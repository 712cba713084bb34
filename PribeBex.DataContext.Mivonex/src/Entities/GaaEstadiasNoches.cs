/*
 * Holds one night of a stay: the date, the location used, the occupants, MontoConIva with its tax
 * and list settings, and the linked inventory movements and sales.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasNoches
{
    public int IdEstadia { get; set; }

    /// <summary>
    /// The night's date. IdNocheNavigation references the EcDias row for that same night.
    /// </summary>
    public DateTime IdNoche { get; set; }

    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public bool Exento { get; set; }

    public int ClaseI { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal MontoConIva { get; set; }

    public bool PrecioModificadoManual { get; set; }

    public string PrecioModificadoManualPor { get; set; }

    /// <summary>
    /// Not nullable, while the stay's counts are int?, so every night carries a number, zero
    /// included.
    /// </summary>
    public int Adultos { get; set; }

    public int Ninos { get; set; }

    public string IdLista { get; set; }

    public int Tipo { get; set; }

    public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    public virtual EcDias IdNocheNavigation { get; set; }

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
