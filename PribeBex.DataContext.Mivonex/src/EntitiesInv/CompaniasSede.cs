/*
 * Holds one company site as stored values with no logic: ids, address and header/footer text, many
 * integration switches, and references to the owning company, an inventory, a parish, client sites
 * and the records tied to the site. Nothing here derives one property from another or keeps
 * related properties consistent. Any such rule has to be kept by the code that fills the object.
 * Reference-typed properties marked null! still start as null at runtime, despite their
 * non-nullable type.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class CompaniasSede
{
    /// <summary>
    /// With IdCompaniaSede this names the site. Both start null on a new instance because null!
    /// only silences the compiler, so reading either before assignment gives null.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string IdCompaniaSede { get; set; } = null!;

    /// <summary>
    /// Stored as a byte, so any value from 0 to 255 fits. The class does not restrict it to 0 and
    /// 1, unlike the bool switches further down.
    /// </summary>
    public byte DireccionEsFiscal { get; set; }

    public string Direccion { get; set; } = null!;

    public string? Telefonos { get; set; }

    public string Inv { get; set; } = null!;

    public int UbicacionSegunDb { get; set; }

    /// <summary>
    /// Byte array that starts as null despite its type; nothing in the class fills or checks it.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte AplicaSyretroWeb { get; set; }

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

    public int NumeroConexionesSyretroWeb { get; set; }

    public byte UsaExclusivamenteImpresoraFiscal { get; set; }

    /// <summary>
    /// TieneFechaInicio and FechaInicio are independent: setting the byte to 1 leaves FechaInicio
    /// null unless it is assigned as well.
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

    /// <summary>
    /// These four nullable ids share their names with the id chain of the address classes.
    /// Assigning the DireccionesParroquias reference does not fill them.
    /// </summary>
    public string? IdPais { get; set; }

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public string? Descripcion { get; set; }

    public string? IdCliente { get; set; }

    public string? IdClienteSede { get; set; }

    public int Orden { get; set; }

    public bool SepararFactorDeCambioMonedaExtranjera { get; set; }

    /// <summary>
    /// Two separate references of the same type, both nullable; setting one leaves the other
    /// unchanged.
    /// </summary>
    public virtual ClientesSedes? ClientesSedes { get; set; }

    public virtual ClientesSedes? ClientesSedesNavigation { get; set; }

    /// <summary>
    /// Each collection starts as an empty list, so records can be added to a new site without a
    /// null check. The public setters still allow replacing a list with null.
    /// </summary>
    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<DocumentosUblPeriodosContigencia> DocumentosUblPeriodosContigencia { get; set; } = new List<DocumentosUblPeriodosContigencia>();

    public virtual ICollection<EsquemasComisiones> EsquemasComisiones { get; set; } = new List<EsquemasComisiones>();

    public virtual ICollection<FormasDePagoImpuestos> FormasDePagoImpuestos { get; set; } = new List<FormasDePagoImpuestos>();

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual DireccionesParroquias? DireccionesParroquias { get; set; }

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<Puntos> Puntos { get; set; } = new List<Puntos>();

    public virtual ICollection<RequisicionCompras> RequisicionCompras { get; set; } = new List<RequisicionCompras>();

    public virtual ICollection<ValoresCompaniaSede> ValoresCompaniaSede { get; set; } = new List<ValoresCompaniaSede>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
