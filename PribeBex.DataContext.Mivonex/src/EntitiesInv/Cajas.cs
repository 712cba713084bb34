/*
 * Describes one cash register record: its description, station, cash and transfer options, foreign
 * currency, and a set of bool switches for the closing report sections and output modes.
 * CuentaBancariaEfectivo and MonedaExtranjera are plain codes, and each has a matching navigation
 * property that carries the linked object. The collections start as empty lists, so adding to them
 * on a new instance does not run into null.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Cajas
{
    public string IdCaja { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? Estacion { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// These three options are bytes rather than bools, so code that reads them compares numbers.
    /// </summary>
    public byte RecibeEfectivo { get; set; }

    public string? CuentaBancariaEfectivo { get; set; }

    public byte MostrarCierreAlUsuario { get; set; }

    public byte EnviarCierreEmailGerencial { get; set; }

    public bool RecibeFondosTransferencia { get; set; }

    public bool EnviaFondosTransferencia { get; set; }

    public bool PreCierre { get; set; }

    public bool ParaServicios { get; set; }

    public bool RecibeMercadoPago { get; set; }

    public string? MonedaExtranjera { get; set; }

    public bool Seleccionable { get; set; }

    public bool CierreEnviarEmail { get; set; }

    public bool CierrePedirDigitalizacion { get; set; }

    public bool CierreEmitirModoWindows { get; set; }

    public bool CierreEmitirModoDos { get; set; }

    public bool CierreSeccionPropinas { get; set; }

    public bool CierreSeccionArticulosVendidosCant { get; set; }

    public bool CierreSeccionArticulosVendidosMonto { get; set; }

    public bool CierreSeccionRenglonesDeVenta { get; set; }

    public virtual ICollection<Ambientes> Ambientes { get; set; } = new List<Ambientes>();

    public virtual CuentasBancos? CuentaBancariaEfectivoNavigation { get; set; }

    /// <summary>
    /// Despite its Id-style name, this holds a collection of FormasDePago objects, not a single
    /// key.
    /// </summary>
    public virtual ICollection<FormasDePago> IdFormaDePago { get; set; } = new List<FormasDePago>();

    /// <summary>
    /// This is likewise a collection of PuntosDePago objects, not a key value.
    /// </summary>
    public virtual ICollection<PuntosDePago> IdPuntoDePago { get; set; } = new List<PuntosDePago>();

    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }
}
