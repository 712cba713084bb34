/*
 * Fiscal purchase classification, identified per country by IdPais and a numeric IdClasificacion.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClasificacionFiscalCompra
{
    public string IdPais { get; set; }

    public int IdClasificacion { get; set; }

    public string Descripcion { get; set; }

}
