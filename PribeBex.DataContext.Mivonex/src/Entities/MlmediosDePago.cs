/*
 * Configures one payment method, keyed by CodigoMedio, under an IdAplicacion and IdUsuario pair:
 * TipoPago, IdFormaDePago, bank and account details, presence rules, and whether a receipt number
 * or voucher is requested or enforced. It also holds an optional custom beneficiary name and Rif
 * beside the BeneficiarioPersonalizado flag, and lists the MldatosOrdenComprador rows that refer
 * to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MlmediosDePago
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public int CodigoMedio { get; set; }

    public bool Activo { get; set; }

    public int TipoPago { get; set; }

    public string IdFormaDePago { get; set; } = null!;

    public bool SoloPresencial { get; set; }

    public bool RequierePresenciaTitular { get; set; }

    public string Titulo { get; set; } = null!;

    /// <summary>
    /// RequiereNumeroCuenta is a bool while NumeroCuenta is nullable, so a method can exist with no
    /// account number stored.
    /// </summary>
    public bool RequiereNumeroCuenta { get; set; }

    public string? NumeroCuenta { get; set; }

    public string IdBanco { get; set; } = null!;

    public string? CuentaBancoDestino { get; set; }

    public string NombreBanco { get; set; } = null!;

    public string? PuntoDestino { get; set; }

    /// <summary>
    /// Each Requiere flag is paired with an Obligar flag for the same item, receipt number here and
    /// voucher below, and all four start false.
    /// </summary>
    public bool RequiereUsuarioNumeroRecibo { get; set; }

    public bool ObligarUsuarioNumeroRecibo { get; set; }

    public bool RequiereUsuarioVoucher { get; set; }

    public bool ObligarUsuarioVoucher { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool BeneficiarioPersonalizado { get; set; }

    public string? NombreBeneficiarioPersonalizado { get; set; }

    public string? RifbeneficiarioPersonalizado { get; set; }

    public virtual ICollection<MldatosOrdenComprador> MldatosOrdenComprador { get; set; } = new List<MldatosOrdenComprador>();
}
