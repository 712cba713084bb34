/*
 * Holds one company branch: address, inventory, document headers and footers, location ids,
 * closing rules and many Pto switches. Most of those switches also appear on Puntos, so branch and
 * point keep parallel settings, and each is set on its own. It links back to its company and
 * inventory and lists its users, currencies, staff, points and values. All five collections start
 * empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class CompaniasSede
{
    /// <summary>
    /// IdCompania and IdCompaniaSede together name the branch. IdCompaniaNavigation is required but
    /// holds null until set.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public string IdCompaniaSede { get; set; } = null!;

    public byte DireccionEsFiscal { get; set; }

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    /// <summary>
    /// Inventory id paired with the nullable InvNavigation to Inventarios.
    /// </summary>
    public string? Inv { get; set; }

    /// <summary>
    /// A plain int, so a new object starts at 0.
    /// </summary>
    public int UbicacionSegunDb { get; set; }

    /// <summary>
    /// Same kind of field that TasasDeCambio documents as its update-control field.
    /// </summary>
    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// A byte flag among mostly bool Pto flags, so it needs a numeric test.
    /// </summary>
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

    /// <summary>
    /// A plain int, so it starts at 0 on a new object.
    /// </summary>
    public int NumeroConexionesSyretroWeb { get; set; }

    public byte UsaExclusivamenteImpresoraFiscal { get; set; }

    /// <summary>
    /// Stored apart from the nullable FechaInicio. Nothing here keeps the flag and the date in
    /// step.
    /// </summary>
    public byte TieneFechaInicio { get; set; }

    public DateTime? FechaInicio { get; set; }

    /// <summary>
    /// Three numbered footer slots. EncDoc1 to EncDoc3 below are the matching header slots. All six
    /// are nullable.
    /// </summary>
    public string? PieDoc1 { get; set; }

    public string? PieDoc2 { get; set; }

    public string? PieDoc3 { get; set; }

    public string? PtoNombre { get; set; }

    public string? PtoCompania { get; set; }

    public string? PtoSede { get; set; }

    public string? PtoInv { get; set; }

    public bool PtoHomologadoSyretroCloud { get; set; }

    public string? CiudadMembrete { get; set; }

    /// <summary>
    /// This pair is separate from the IdCliente and IdClienteSede pair further down. Each pair is
    /// set on its own.
    /// </summary>
    public string? VinculadoCliente { get; set; }

    public string? VinculadoClienteSede { get; set; }

    public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }

    public DateTime? FechaCierreManual { get; set; }

    /// <summary>
    /// Plain ints, so both closing settings start at 0.
    /// </summary>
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

    public string? IdCliente { get; set; }

    public string? IdClienteSede { get; set; }

    /// <summary>
    /// A plain int that starts at 0, so new branches all share the same order value until it is
    /// set.
    /// </summary>
    public int Orden { get; set; }

    public bool SepararFactorDeCambioMonedaExtranjera { get; set; }

    /// <summary>
    /// Starts as an empty list, so users can be added without a null check.
    /// </summary>
    public virtual ICollection<CompaniasUsuarios> CompaniasUsuarios { get; set; } = new List<CompaniasUsuarios>();

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual Inventarios? InvNavigation { get; set; }

    public virtual ICollection<MonedasCompaniasSede> MonedasCompaniasSede { get; set; } = new List<MonedasCompaniasSede>();

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<Puntos> Puntos { get; set; } = new List<Puntos>();

    public virtual ICollection<ValoresCompaniaSede> ValoresCompaniaSede { get; set; } = new List<ValoresCompaniaSede>();
}
