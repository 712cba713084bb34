/*
 * A property bag for one row of a label report, with no methods, constructor logic or validation,
 * so each property starts at its type default: null for the strings, nullable decimals and Fecha,
 * and 0 for Renglon. Most numeric fields have a string twin with the same name plus a trailing c
 * or C, and the class keeps no link between the two.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalEtiquetas
{
    /// <summary>
    /// Nullable, so an unset amount reads as null, not 0. Setting this value leaves
    /// CpoAlicuotaimpuestoc unchanged, and the reverse is also true.
    /// </summary>
    public decimal? CpoAlicuotaimpuesto { get; set; }
    public string CpoAlicuotaimpuestoc { get; set; }
    public string CpoBarcode { get; set; }
    public string CpoCodigopatron { get; set; }
    public string CpoDescripcion { get; set; }
    public string CpoExento { get; set; }
    public string CpoCodigoentrada { get; set; }
    public string CpoCodigoitem { get; set; }
    public string CpoCodigolistadeprecios { get; set; }
    public string CpoCodigomarca { get; set; }
    public decimal? CpoImpuesto { get; set; }
    public string CpoImpuestoc { get; set; }
    public string CpoNombrecortolistaprecios { get; set; }
    public decimal? CpoPrecioconimpuesto { get; set; }
    public string CpoPrecioconimpuestoc { get; set; }
    public decimal? CpoPreciosinimpuesto { get; set; }
    public string CpoPreciosinimpuestoc { get; set; }
    public string CpoTituloimpuesto { get; set; }
    public string CpoTitulopatroncantidad { get; set; }
    public string CpoNombrecompania { get; set; }
    public string CpoNombrecomercialcompania { get; set; }
    /// <summary>
    /// A second price set that repeats the decimal-plus-string pattern of the first, under the same
    /// names with a 2 suffix.
    /// </summary>
    public decimal? CpoPrecioconimpuesto2 { get; set; }
    public string CpoPrecioconimpuestoc2 { get; set; }
    public decimal? CpoPreciosinimpuesto2 { get; set; }
    public string CpoPreciosinimpuestoc2 { get; set; }
    public DateTime? Fecha { get; set; }
    public decimal? CpoDescuentoalicuota { get; set; }
    public string CpoDescuentoalicuotac { get; set; }
    /// <summary>
    /// These two discounted prices exist only as strings, with no decimal counterpart, so numeric
    /// code must parse them to use them.
    /// </summary>
    public string CpoPreciodescuentosinimpuestoc { get; set; }
    public string CpoPreciodescuentoconimpuestoc { get; set; }
    public string IdInstancia { get; set; }
    /// <summary>
    /// A non-nullable int, so a row that never sets it carries 0 rather than null.
    /// </summary>
    public int Renglon { get; set; }
    /// <summary>
    /// Expiry and production dates are three strings each rather than DateTime, unlike Fecha above.
    /// Nothing here enforces a format or keeps the three consistent.
    /// </summary>
    public string CpoFechaVencimientoEtiq { get; set; }
    public string CpoFechaVencimientoFecha { get; set; }
    public string CpoFechaVencimiento { get; set; }
    public string CpoFechaElabEtiq { get; set; }
    public string CpoFechaElabFecha { get; set; }
    public string CpoFechaElab { get; set; }
    public decimal? CpoPeso { get; set; }
    public string CpoUnidadPeso { get; set; }
    public string CpoPesoC { get; set; }
    public decimal? CpoPrecioEntreMil { get; set; }
    public string CpoPrecioEntreMilC { get; set; }
    public string CpoCodigoColor { get; set; }
    public string CpoNombreColor { get; set; }
    /// <summary>
    /// The reference price drops the Cpo prefix but keeps the decimal-plus-C-string pairing.
    /// </summary>
    public decimal? PrecioReferencia { get; set; }
    public string PrecioReferenciaC { get; set; }
    public string ReferenciaFabrica { get; set; }
    public string CpoTituloPresentacionPrincipal { get; set; }
    public string CpoTituloPresentacionAlteran { get; set; }
    /// <summary>
    /// Each presentation has a nullable price and a C string. The SinIva variants below repeat that
    /// pair for both presentations.
    /// </summary>
    public decimal? CpoPrecioExtPresentacionPrincipal { get; set; }
    public decimal? CpoPrecioExtPresentacionAlterna { get; set; }
    public string CpoPrecioExtPresentacionPrincipalC { get; set; }
    public string CpoPrecioExtPresentacionAlternaC { get; set; }
    public string CpoSimboloExtPresentacionPrincipal { get; set; }
    public string CpoSimboloExtPresentacionAlterna { get; set; }
    public decimal? CpoPrecioExtPresentacionPrincipalSinIva { get; set; }
    public string CpoPrecioExtPresentacionPrincipalSinIvaC { get; set; }
    public decimal? CpoPrecioExtPresentacionAlternaSinIva { get; set; }
    public string CpoPrecioExtPresentacionAlternaSinIvaC { get; set; }
    public string CpoTituloIncluyeImpuesto { get; set; }
}
