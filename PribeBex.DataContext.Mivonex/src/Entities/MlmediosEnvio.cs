/*
 * Configures one shipping method, keyed by CodigoMedioEnvio, under an IdAplicacion and IdUsuario
 * pair: titles, collect-on-destination, insurance, authorization rules and a Tangible flag. It
 * links to an EmpresasCourier through IdEmpresa and lists the MldatosOrdenComprador rows that
 * chose it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MlmediosEnvio
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public int CodigoMedioEnvio { get; set; }

    public bool Activo { get; set; }

    public string Titulo { get; set; } = null!;

    public bool CobroEnDestino { get; set; }

    public bool Asegurado { get; set; }

    /// <summary>
    /// This Requiere and Obligar pair follows the same shape as the receipt and voucher pairs in
    /// MlmediosDePago.
    /// </summary>
    public bool RequiereAutorizacionUsuario { get; set; }

    public bool ObligarAutorizacionUsuario { get; set; }

    public bool ContratadoConEmpresaDeEnvios { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool Tangible { get; set; }

    /// <summary>
    /// IdEmpresa is a non-nullable int with a required navigation, and it reads 0 on a new instance
    /// until set.
    /// </summary>
    public int IdEmpresa { get; set; }

    public string TituloMl { get; set; } = null!;

    public virtual EmpresasCourier IdEmpresaNavigation { get; set; } = null!;

    public virtual ICollection<MldatosOrdenComprador> MldatosOrdenComprador { get; set; } = new List<MldatosOrdenComprador>();
}
