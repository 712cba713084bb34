/*
 * Holds one point: access flags, owning group, company and branch, customer and site ids, price
 * list choices, contact data, and Pto switches that mostly mirror those on CompaniasSede. It links
 * to its branch and lists the users assigned to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Puntos
{
    public string IdPunto { get; set; } = null!;

    public string? Descripcion { get; set; }

    public bool Activo { get; set; }

    public bool AccesoB2b { get; set; }

    public bool AccesoSincronizacion { get; set; }

    /// <summary>
    /// Required string, but this class has no navigation to Grupos, so the group must be looked up
    /// by id.
    /// </summary>
    public string IdGrupo { get; set; } = null!;

    public string? IdCliente { get; set; }

    public string? IdSede { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// Non-nullable DateTime, so a new object holds DateTime.MinValue until it is set.
    /// </summary>
    public DateTime FechaInicioReportes { get; set; }

    public bool PtoPerteneceAorganizacion { get; set; }

    public bool PtoEnviaCompraProductos { get; set; }

    public bool PtoEnviaPedidosInventario { get; set; }

    /// <summary>
    /// CompaniasSede has no matching PtoSyretro switch, only the detailed ones.
    /// </summary>
    public bool PtoSyretro { get; set; }

    public bool PtoSyretroEnviaReporteDiarioVentas { get; set; }

    public bool PtoSyretroEnviaReporteDiarioInventario { get; set; }

    public bool PtoSyretroEnviaInfoItems { get; set; }

    public bool PtoSyretroRecibeUnificacionCodigos { get; set; }

    public bool PtoSyretroRecibeUnificacionSeguridad { get; set; }

    public bool PtoSyretroRecibeUnificacionMenuBoard { get; set; }

    public bool PtoSyretroRecibeCompraProductos { get; set; }

    public bool PtoSyretroRecibePedidosInventario { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool PtoSyretroEsLegacy { get; set; }

    public string? PtoListaDePreciosPreferida { get; set; }

    /// <summary>
    /// IdCompania and IdSedeCompania are non-nullable, like the required CompaniasSede navigation.
    /// </summary>
    public string IdCompania { get; set; } = null!;

    public bool PtoEstaEnZonaLibre { get; set; }

    public string? PtoListaDePreciosCostoVenta { get; set; }

    /// <summary>
    /// Named without the Pto prefix that CompaniasSede uses for its matching field.
    /// </summary>
    public bool SoloListasDePreciosAweb { get; set; }

    public string IdSedeCompania { get; set; } = null!;

    public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }

    public bool PtoConectarDespuesDeEmitirDocumentoDeVenta { get; set; }

    public string? WhatsAppPrefijo { get; set; }

    public string? WhatsAppNumero { get; set; }

    public string? Telefonos { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    /// <summary>
    /// Despite its name, it holds Usuarios objects, not ids. It starts as an empty list.
    /// </summary>
    public virtual ICollection<Usuarios> IdUsuario { get; set; } = new List<Usuarios>();
}
