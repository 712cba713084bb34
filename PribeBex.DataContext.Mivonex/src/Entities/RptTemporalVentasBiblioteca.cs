/*
 * One row per instance with an optional row number, a Movil string, an equipment serial, a date
 * and a client string.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalVentasBiblioteca
{
    public string IdInstancia { get; set; }
    public int? Renglon { get; set; }
    public string Movil { get; set; }
    public string SerialEquipoDec { get; set; }
    public DateTime? Fecha { get; set; }
    public string Cliente { get; set; }
}
