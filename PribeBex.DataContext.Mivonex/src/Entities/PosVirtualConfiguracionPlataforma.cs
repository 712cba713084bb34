/*
 * Holds a virtual POS platform's connection settings for one company site: an active flag, client
 * credentials and tokens, API route, creation date and company and branch codes. It is reached
 * through CompaniasSede and fans out to per-point-of-payment configurations sharing its
 * IdPlataforma, IdCompania and IdSedeCompania.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosVirtualConfiguracionPlataforma
{
    public string IdPlataforma { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public bool Activo { get; set; }

    public string? ClientId { get; set; }

    public string? ClientSecret { get; set; }

    public string? AccessToken { get; set; }

    public string? RefreshToken { get; set; }

    public string? RutaApi { get; set; }

    public DateTime Creado { get; set; }

    public string? CodigoEmpresa { get; set; }

    public string? CodigoSucursal { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual ICollection<PosVirtualConfiguracionPlataformaPuntoDePago> PosVirtualConfiguracionPlataformaPuntoDePago { get; set; } = new List<PosVirtualConfiguracionPlataformaPuntoDePago>();
}
