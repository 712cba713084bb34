/*
 * Stores an access and refresh token pair for one application and user, with a title, an Activo
 * flag, a related email, and creation and modification stamps. Many other records hang off a
 * token. These include customer, company site, sale and inventory layer links, the Ml company,
 * buyer order and message template rows, and the files in TokenArchivos.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Tokens
{
    public string IdAplicacion { get; set; }

    public string IdUsuario { get; set; }

    public string Titulo { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; }

    public string AccessToken { get; set; }

    public string RefreshToken { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Activo is a bool here, unlike the byte Activo on TablaRetenciones.
    /// </summary>
    public bool Activo { get; set; }

    public string EmailRelacionado { get; set; }

    public virtual ICollection<ClientesTokens> ClientesTokens { get; set; } = new List<ClientesTokens>();

    public virtual ICollection<CompaniasSedeTokens> CompaniasSedeTokens { get; set; } = new List<CompaniasSedeTokens>();

    public virtual ICollection<ItemsUnidadesInvCapasTokens> ItemsUnidadesInvCapasTokens { get; set; } = new List<ItemsUnidadesInvCapasTokens>();

    public virtual ICollection<ItemsUnidadesInvCapasTokensDefinicionVariaciones> ItemsUnidadesInvCapasTokensDefinicionVariaciones { get; set; } = new List<ItemsUnidadesInvCapasTokensDefinicionVariaciones>();

    public virtual ICollection<MldatosEmpresa> MldatosEmpresa { get; set; } = new List<MldatosEmpresa>();

    public virtual ICollection<MldatosOrdenComprador> MldatosOrdenComprador { get; set; } = new List<MldatosOrdenComprador>();

    public virtual ICollection<MlplantillasMensajes> MlplantillasMensajes { get; set; } = new List<MlplantillasMensajes>();

    public virtual ICollection<TokenArchivos> TokenArchivos { get; set; } = new List<TokenArchivos>();

    public virtual ICollection<VentasTokens> VentasTokens { get; set; } = new List<VentasTokens>();
}
