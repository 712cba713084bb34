/*
 * A request to add a new item, holding its descriptions, brand, barcodes, packaging name and
 * content, and an optional initial stock. It also records who approved or rejected it and when,
 * and the item that resulted, linked through IdItemResultante.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemsSolicitudAgregar
{
    public int IdSolicitud { get; set; }

    public string CreadoPor { get; set; }

    public DateTime CreadoFecha { get; set; }

    public string Descripcion { get; set; }

    public string Descripcion2 { get; set; }

    public string Marca { get; set; }

    public string CodigoDeBarrasArticulo { get; set; }

    public string NombreEmpaque { get; set; }

    public decimal? ContenidoEmpaque { get; set; }

    public string CodigoDeBarrasEmpaque { get; set; }

    /// <summary>
    /// Aprobado is a nullable bool with three states (null, true, false), and the approved and
    /// rejected by/date pairs are separate columns that this class does not keep in step with it.
    /// </summary>
    public bool? Aprobado { get; set; }

    public string AprobadoPor { get; set; }

    public DateTime? AprobadoFecha { get; set; }

    public string RechazadoPor { get; set; }

    public DateTime? RechazadoFecha { get; set; }

    public string IdItemResultante { get; set; }

    public decimal? ExistenciaInicial { get; set; }

    public virtual Items IdItemResultanteNavigation { get; set; }
}
