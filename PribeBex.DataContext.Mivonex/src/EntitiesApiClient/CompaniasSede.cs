/*
 * Holds one CompaniasSede row as plain data. IdCompania pairs with Companias.IdCompania, and
 * IdCompaniaNavigation reaches that owning company. Inv pairs with InvNavigation, which reaches an
 * Inventarios whose CompaniasSede collection lists this row. The class mixes byte-typed flags with
 * bool-typed ones, so each field must be read with its own type. It has no methods and checks no
 * values.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class CompaniasSede
{
    /// <summary>
    /// Together with IdCompaniaSede, this identifies a row. Both are non-nullable but start as null
    /// through null! until they are assigned.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string IdCompaniaSede { get; set; } = null!;

    /// <summary>
    /// This is a byte, not a bool, so values other than zero and one fit here and nothing restricts
    /// them.
    /// </summary>
    public byte DireccionEsFiscal { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public string? Inv { get; set; }

    public int UbicacionSegunDb { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte AplicaSyretroWeb { get; set; }

    /// <summary>
    /// The Pto-prefixed bools default to false on a new instance.
    /// </summary>
    public bool PtoPerteneceAorganizacion { get; set; }

    public bool PtoEnviaCompraProductos { get; set; }

    public bool PtoEnviaPedidosInventario { get; set; }

    public bool PtoSyretroEnviaReporteDiarioVentas { get; set; }

    public bool PtoSyretroEnviaReporteDiarioInventario { get; set; }

    public bool PtoSyretroEnviaInfoItems { get; set; }

    public bool PtoSyretroRecibeUnificacionCodigos { get; set; }

    public bool PtoSyretroRecibeUnificacionSeguridad { get; set; }

    public bool PtoSyretroRecibeUnificacionMenuBoard { get; set; }

    public bool PtoSyretroRecibeCompraProductos { get; set; }

    public bool PtoSyretroRecibePedidosInventario { get; set; }

    public bool PtoSyretroEsLegacy { get; set; }

    public bool PtoSoloListasDePreciosAweb { get; set; }

    /// <summary>
    /// Defaults to zero, and nothing here bounds it or rejects negative values.
    /// </summary>
    public int NumeroConexionesSyretroWeb { get; set; }

    public byte UsaExclusivamenteImpresoraFiscal { get; set; }

    /// <summary>
    /// No code ties this byte to FechaInicio, so either one can be set without the other.
    /// </summary>
    public byte TieneFechaInicio { get; set; }

    public DateTime? FechaInicio { get; set; }

    public string? PieDoc1 { get; set; }

    public string? PieDoc2 { get; set; }

    public string? PieDoc3 { get; set; }

    public string? PtoNombre { get; set; }

    public string? PtoCompania { get; set; }

    public string? PtoSede { get; set; }

    public string? PtoInv { get; set; }

    public bool PtoHomologadoSyretroCloud { get; set; }

    public string? CiudadMembrete { get; set; }

    public string? VinculadoCliente { get; set; }

    public string? VinculadoClienteSede { get; set; }

    public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }

    public DateTime? FechaCierreManual { get; set; }

    public int CierreDeMesAutomatico { get; set; }

    public int CierreDeQuincenaAutomatico { get; set; }

    public string? EncDoc1 { get; set; }

    public string? EncDoc2 { get; set; }

    public string? EncDoc3 { get; set; }

    public bool PtoConectarDespuesDeEmitirDocumentoDeVenta { get; set; }

    public string? Grupo { get; set; }

    public string? LicoresRegistroExpendio { get; set; }

    public string? LicoresRegionHacienda { get; set; }

    public string? IdPais { get; set; }

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public string? Descripcion { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    /// <summary>
    /// The type is non-nullable, yet Inv above is a nullable string. Until it is assigned, this
    /// navigation holds null through null!.
    /// </summary>
    public virtual Inventarios InvNavigation { get; set; } = null!;
}
