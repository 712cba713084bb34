/*
 * A display row for one serial per instance: origin, deposit, date, code, validation, cost text,
 * category and an optional sort value.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalSerialesMostrar
{
    public string IdInstancia { get; set; }
    public string Serial { get; set; }
    public string Hex { get; set; }
    public string Origen { get; set; }
    public string Deposito { get; set; }
    public DateTime? Fecha { get; set; }
    public int? Codigo { get; set; }
    public string Validacion { get; set; }
    public string CostoPvp { get; set; }
    public string Categoria { get; set; }
    /// <summary>
    /// Nullable, so rows that leave it unset carry null rather than 0.
    /// </summary>
    public int? Ordenar { get; set; }
    public string IdItem { get; set; }
    /// <summary>
    /// Five free string slots whose meaning is set by whatever fills them, not by this class.
    /// </summary>
    public string V01 { get; set; }
    public string V02 { get; set; }
    public string V03 { get; set; }
    public string V04 { get; set; }
    public string V05 { get; set; }
}
