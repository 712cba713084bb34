/*
 * One cash register with its station, cash and transfer settings, foreign currency and many
 * close-report options, plus its ambients, allowed payment forms and payment points.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Cajas
{
    public string IdCaja { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? Estacion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// RecibeEfectivo, MostrarCierreAlUsuario and EnviarCierreEmailGerencial are bytes, unlike the
    /// bool flags after them, so callers compare them as numbers.
    /// </summary>
    public byte RecibeEfectivo { get; set; }

    /// <summary>
    /// Optional account; when it is null, there is no related CuentasBancos in
    /// CuentaBancariaEfectivoNavigation.
    /// </summary>
    public string? CuentaBancariaEfectivo { get; set; }

    public byte MostrarCierreAlUsuario { get; set; }

    public byte EnviarCierreEmailGerencial { get; set; }

    public bool RecibeFondosTransferencia { get; set; }

    public bool EnviaFondosTransferencia { get; set; }

    public bool PreCierre { get; set; }

    public bool ParaServicios { get; set; }

    public bool RecibeMercadoPago { get; set; }

    /// <summary>
    /// MonedaExtranjera is non-nullable, so each register names a foreign currency, reached through
    /// MonedaExtranjeraNavigation.
    /// </summary>
    public string MonedaExtranjera { get; set; } = null!;

    public bool Seleccionable { get; set; }

    public bool CierreEnviarEmail { get; set; }

    public bool CierrePedirDigitalizacion { get; set; }

    public bool CierreEmitirModoWindows { get; set; }

    public bool CierreEmitirModoDos { get; set; }

    public bool CierreSeccionPropinas { get; set; }

    public bool CierreSeccionArticulosVendidosCant { get; set; }

    public bool CierreSeccionArticulosVendidosMonto { get; set; }

    public bool CierreSeccionRenglonesDeVenta { get; set; }

    public virtual CuentasBancos? CuentaBancariaEfectivoNavigation { get; set; }

    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual ICollection<Ambientes> Ambientes { get; set; } = new List<Ambientes>();

    /// <summary>
    /// Despite their names, IdFormaDePago and IdPuntoDePago are collections of FormasDePago and
    /// PuntosDePago entities, not key values.
    /// </summary>
    public virtual ICollection<FormasDePago> IdFormaDePago { get; set; } = new List<FormasDePago>();

    public virtual ICollection<PuntosDePago> IdPuntoDePago { get; set; } = new List<PuntosDePago>();
}
