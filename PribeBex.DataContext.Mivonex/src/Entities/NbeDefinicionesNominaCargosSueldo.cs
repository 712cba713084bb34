/*
 * Holds one monthly salary for a position, starting at FechaDesde, with a unit code, audit fields
 * and a link back to the position. Several such rows can hang off one position through its
 * collection.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaCargosSueldo
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdCargo { get; set; }

    public DateTime FechaDesde { get; set; }

    public decimal SueldoMensual { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int UnidadMedidaSueldo { get; set; }

    public virtual NbeDefinicionesNominaCargos NbeDefinicionesNominaCargos { get; set; }
}
