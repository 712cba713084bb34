/*
 * Row of a sales movement listing that holds the parties, the user actions on the document, its
 * type and number, item quantities, the amount and optional web-order data.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Documentos;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.Base.Utils;
using PribeBex.Prime.Models;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class RenglonVentaMovimiento
{
    public int Id { get; set; }

    public ModelBaseNombre Cliente { get; set; }
    public ModelBaseNombre Sede { get; set; }
    public ModelBaseNombre Vendedor { get; set; }
    public ModelBaseNombre Transportista { get; set; }

    public AccionUsuarioModel Creado { get; set; }
    public AccionUsuarioModel Validado { get; set; }
    public AccionUsuarioModel Anulado { get; set; }
    public AccionUsuarioModel ValidacionIniciada { get; set; }

    public TiposDocumentosCorrelativo? TipoDocumento { get; set; }
    public string NumeroDocumento { get; set; }
    public string PrefijoDocumento { get; set; }
    /// <summary>
    /// With no TipoDocumento the result is a leading space plus NumeroDocumento, giving " 123".
    /// </summary>
    public string TituloDocumento => (TipoDocumento.HasValue ? Correlativo.TituloCorrelativoReducido(TipoDocumento.Value, false) : null) + " " + NumeroDocumento;
    /// <summary>
    /// Articulos and Monto start as new instances, so a freshly built row has neither one null.
    /// </summary>
    public Cantidades Articulos { get; set; } = new();

    public MontoModel Monto { get; set; } = new();

    public DatosPedidoWeb DatosPedidoWeb { get; set; }
}

public class DatosPedidoWeb
{
    public string Canal { get; set; }
    public AccionUsuarioModel Finalizado { get; set; }
}
