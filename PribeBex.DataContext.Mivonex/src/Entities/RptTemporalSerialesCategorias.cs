/*
 * One serial's entry side and exit side: category, date, code, document and cost for each. It also
 * holds a difference, a sale price and two small flags, and every value type is nullable.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalSerialesCategorias
{
    public string IdInstancia { get; set; }
    public string IdItem { get; set; }
    public string Serial { get; set; }
    public string CategoriaEntrada { get; set; }
    public DateTime? FechaEntrada { get; set; }
    public string CodigoEntrada { get; set; }
    public string DocumentoEntrada { get; set; }
    public decimal? CostoEntrada { get; set; }
    public string CategoriaSalida { get; set; }
    public DateTime? FechaSalida { get; set; }
    public string CodigoSalida { get; set; }
    public string DocumentoSalida { get; set; }
    public decimal? CostoSalida { get; set; }
    /// <summary>
    /// Stored, not computed. Nothing here derives it from CostoEntrada and CostoSalida, so it is
    /// only as current as its writer made it.
    /// </summary>
    public decimal? DiferenciaCosto { get; set; }
    public decimal? Pvpsalida { get; set; }
    /// <summary>
    /// Nullable bytes, so each can be null as well as a number.
    /// </summary>
    public byte? EnMismaCategoria { get; set; }
    public byte? Contador { get; set; }
}
