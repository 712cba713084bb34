/*
 * Declares the data classes for units, users and their deposit and point assignments, stored
 * setting values, sale variants, vehicles, and the side records attached to a sale. The classes
 * hold properties only and have no methods. Each links to related objects in two ways: key fields,
 * mostly strings, with sale keys as ints, and reference properties to the related object, with no
 * sync between the two. Collection properties start as empty lists, so a new object can be
 * iterated or added to at once, while reference properties start null. Every class is partial, so
 * other declarations can add members.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;
#pragma warning disable CS8618
#pragma warning disable CS8632

public partial class Unidades
{
    public string IdUnidad { get; set; }
    public string Descripcion { get; set; }
    public string NombreCompleto { get; set; }
    public string Abreviatura { get; set; }
    /// <summary>
    /// Mostrar and MostrarEnHablador are nullable bytes, so readers must treat null as its own
    /// state; nothing here limits them to 0 and 1.
    /// </summary>
    public byte? Mostrar { get; set; }
    public byte? MostrarEnHablador { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Both collections start as empty lists, so a new Unidades needs no null check before adding
    /// rows; assigning null through the setter removes that guarantee.
    /// </summary>
    public virtual ICollection<ItemsUnidades> ItemsUnidades { get; set; } = new List<ItemsUnidades>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();
}
public partial class Usuarios
{
    public string IdUsuario { get; set; }
    public string IdGrupo { get; set; }
    /// <summary>
    /// The class stores whatever text is assigned to Contrasena and Pin and applies no
    /// transformation of its own.
    /// </summary>
    public string Contrasena { get; set; }
    public byte? PermitirAcceso { get; set; }
    public string Descripcion { get; set; }
    public DateTime? UltimoAcceso { get; set; }
    public string Desde { get; set; }
    public byte[] OpcionesMenu { get; set; }
    public byte[] UsageData { get; set; }
    /// <summary>
    /// Flags in this class come in three shapes: nullable bytes such as PermitirAcceso,
    /// PermisosCambiados and UtilizaPin, the non-nullable byte FijarEnPuntosSyretroWeb, and bools
    /// such as RecibeEmailGerencial. Copying or comparing them needs a conversion chosen per field.
    /// CambiarPwd is a nullable int rather than any of these.
    /// </summary>
    public byte? PermisosCambiados { get; set; }
    public int? CambiarPwd { get; set; }
    public string AsignarVendedor { get; set; }
    public string BioHuella { get; set; }
    public byte? UtilizaPin { get; set; }
    public string Pin { get; set; }
    public string Msrid { get; set; }
    public byte[] Rwvs { get; set; }
    public byte FijarEnPuntosSyretroWeb { get; set; }
    public string Email { get; set; }
    public bool RecibeEmailGerencial { get; set; }
    public bool RecibeCopiaDeEmailEnviados { get; set; }
    public bool FijarEnTodosLosPuntosAweb { get; set; }
    public bool PermitirMensajeria { get; set; }
    public int Idioma { get; set; }

    public virtual ICollection<AlertasDashBoardUsuario> AlertasDashBoardUsuario { get; set; } = new List<AlertasDashBoardUsuario>();

    /// <summary>
    /// AsignarVendedor holds the key text and AsignarVendedorNavigation the Personal object;
    /// setting one does not change the other here. IdGrupo and IdGrupoNavigation follow the same
    /// rule.
    /// </summary>
    public virtual Personal AsignarVendedorNavigation { get; set; }

    public virtual ICollection<Apikeys> Apikeys { get; set; } = new List<Apikeys>();

    public virtual ICollection<CompaniasUsuarios> CompaniasUsuarios { get; set; } = new List<CompaniasUsuarios>();

    public virtual Grupos IdGrupoNavigation { get; set; }

    public virtual ICollection<UsuariosDepositos> UsuariosDepositos { get; set; } = new List<UsuariosDepositos>();

    /// <summary>
    /// Despite its name, IdPunto is a collection of Puntos objects, not a key string.
    /// UsuariosPuntos separately carries an IdUsuario and an IdPunto string with references to both
    /// sides.
    /// </summary>
    public virtual ICollection<Puntos> IdPunto { get; set; } = new List<Puntos>();
}
public partial class UsuariosDepositos
{
    public string IdUsuario { get; set; }
    public string IdDeposito { get; set; }
    /// <summary>
    /// Each of the seven availability flags is a nullable byte, one per operation named in the
    /// field, so null, 0 and any other byte are all possible stored states.
    /// </summary>
    public byte? DisponibleVentasPorOficina { get; set; }
    public byte? DisponiblePuntoDeVenta { get; set; }
    public byte? DisponibleEntrada { get; set; }
    public byte? DisponibleSalida { get; set; }
    public byte? DisponibleAjuste { get; set; }
    public byte? DisponibleTrasladoDesde { get; set; }
    public byte? DisponibleTrasladoHasta { get; set; }
    public string Inv { get; set; }

    /// <summary>
    /// This reference is named Depositos, without the Navigation suffix used by the other two
    /// references in the class. Inv has its own reference, InvNavigation, to Inventarios.
    /// </summary>
    public virtual Depositos Depositos { get; set; }

    public virtual Usuarios IdUsuarioNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }
}
public partial class UsuariosPuntos
{
    public string IdUsuario { get; set; }
    public string IdPunto { get; set; }

    public virtual Puntos IdPuntoNavigation { get; set; }

    public virtual Usuarios IdUsuarioNavigation { get; set; }
}
public partial class Valores
{
    public string IdVariable { get; set; }
    /// <summary>
    /// Tipo is nullable here but non-nullable in ValoresCompaniaSede and ValoresEstaciones, so
    /// copying a Valores row into either needs a choice for null. All three classes share
    /// IdVariable, ValorTexto and ValorLargo.
    /// </summary>
    public int? Tipo { get; set; }
    public string ValorTexto { get; set; }
    public int? ValorLargo { get; set; }
    public byte[] Rwvs { get; set; }
}
public partial class ValoresCompaniaSede
{
    public string IdCompania { get; set; }
    public string IdSedeCompania { get; set; }
    public string IdVariable { get; set; }
    public int Tipo { get; set; }
    public string ValorTexto { get; set; }
    public int? ValorLargo { get; set; }
    /// <summary>
    /// Only this setting class has a binary value column.
    /// </summary>
    public byte[] ValorBinario { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }
}
public partial class ValoresEstaciones
{
    public string IdEstacion { get; set; }
    public string IdVariable { get; set; }
    public int Tipo { get; set; }
    public string ValorTexto { get; set; }
    public int? ValorLargo { get; set; }
    /// <summary>
    /// Only this setting class has a money value column.
    /// </summary>
    public decimal? ValorMoneda { get; set; }
    public byte[] Rwvs { get; set; }

    public virtual EstacionesDeTrabajo IdEstacionNavigation { get; set; }
}
public partial class VariantesVenta
{
    public string IdVariante { get; set; }
    public string Titulo { get; set; }
    /// <summary>
    /// Modo and Requerido are non-nullable, so a new VariantesVenta reads 0 for both until set.
    /// </summary>
    public int Modo { get; set; }
    public byte Requerido { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<Ambientes> Ambientes { get; set; } = new List<Ambientes>();

    public virtual ICollection<VariantesVentaDetalles> VariantesVentaDetalles { get; set; } = new List<VariantesVentaDetalles>();

    public virtual ICollection<Pos03Botones> Pos03Botones { get; set; } = new List<Pos03Botones>();
}
public partial class VariantesVentaDetalles
{
    public string IdVariante { get; set; }
    public string Descripcion { get; set; }
    /// <summary>
    /// Orden is a plain int with no range or uniqueness check in this class.
    /// </summary>
    public int Orden { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    public virtual VariantesVenta IdVarianteNavigation { get; set; }
}

public partial class Vehiculos
{
    public string Vin { get; set; }
    public string Marca { get; set; }
    public string Modelo { get; set; }
    /// <summary>
    /// Anno is non-nullable and reads 0 until assigned, unlike the nullable year fields elsewhere.
    /// </summary>
    public int Anno { get; set; }
    public string Placas { get; set; }
    public string Color { get; set; }

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}

public partial class VentaRelacionadaMotivo
{
    /// <summary>
    /// IdMotivo is an int, matching the int Motivo field that VentasRelacionadas uses alongside its
    /// MotivoNavigation.
    /// </summary>
    public int IdMotivo { get; set; }
    public string Titulo { get; set; }
    public string Descripcion { get; set; }

    public virtual ICollection<VentasRelacionadas> VentasRelacionadas { get; set; } = new List<VentasRelacionadas>();
}

public partial class VentasApv
{
    /// <summary>
    /// This and the following sale side records share an int IdVenta plus an IdVentaNavigation
    /// reference back to Ventas.
    /// </summary>
    public int IdVenta { get; set; }
    public string CodigoApv { get; set; }
    public string CodigoTicket { get; set; }
    public DateTime Fecha { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasClienteOcasional
{
    public int IdVenta { get; set; }
    public string NombreClienteOcasional { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasClientesPacientes
{
    public int IdVenta { get; set; }
    public string IdCliente { get; set; }
    public string IdPaciente { get; set; }

    /// <summary>
    /// This ClientesPacientes reference is named Id, not with the Navigation suffix; IdCliente and
    /// IdPaciente are the fields beside it.
    /// </summary>
    public virtual ClientesPacientes Id { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasImpuestos
{
    public int IdVenta { get; set; }
    public string IdImpuesto { get; set; }
    public decimal? Exento { get; set; }
    public decimal? BaseImponible { get; set; }
    public decimal? Alicuota { get; set; }
    public decimal? Impuesto { get; set; }
    public decimal? BaseRetencion { get; set; }
    public decimal? AlicuotaRetencion { get; set; }
    public decimal? MontoRetencion { get; set; }
    public decimal? RedExento { get; set; }
    public decimal? RedBi { get; set; }
    public decimal? RedImpuesto { get; set; }
    /// <summary>
    /// DesglosarAdicional is the only non-nullable amount here, so it reads 0 until set while the
    /// other amounts read null.
    /// </summary>
    public decimal DesglosarAdicional { get; set; }
    public string DenominacionDesgloseAdicional { get; set; }
    public bool EsRebaja { get; set; }
    public decimal? RebajaAlicuotaBase { get; set; }
    public int? RebajaBaseLegal { get; set; }
    public int? RebajaClaseBase { get; set; }
    public string CodigoImpuesto { get; set; }
    public int TipoAlicuota { get; set; }
    public decimal? BaseImponibleUnidades { get; set; }

    public virtual Impuestos IdImpuestoNavigation { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasMesa
{
    public int IdVenta { get; set; }
    public string IdAmbiente { get; set; }
    public string IdMesa { get; set; }
    public DateTime? PrimeraOrden { get; set; }
    public DateTime? UltimaOrden { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }

    /// <summary>
    /// The table reference is named Mesas; IdAmbiente and IdMesa are the table fields kept beside
    /// it.
    /// </summary>
    public virtual Mesas Mesas { get; set; }
}

public partial class VentasMetas
{
    public string IdCompania { get; set; }
    public string IdSedeCompania { get; set; }
    /// <summary>
    /// Anno, Mes and Quincena are plain ints with no range checks here.
    /// </summary>
    public int Anno { get; set; }
    public int Mes { get; set; }
    public int Quincena { get; set; }
    /// <summary>
    /// Meta is required and starts at 0, while Cumplida stays null until set.
    /// </summary>
    public decimal Meta { get; set; }
    public string IdMoneda { get; set; }
    public decimal? Cumplida { get; set; }
    public DateTime? UltimaActualizacion { get; set; }
    public DateTime FechaCreacion { get; set; }
    public string CreadoPor { get; set; }
    public bool IncluyeImpuestos { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual Monedas IdMonedaNavigation { get; set; }
}

public partial class VentasMovimientosMesas
{
    public int IdVentaMovimientoMesa { get; set; }
    public int IdVenta { get; set; }
    public DateTime Fecha { get; set; }
    public string RealizadoPor { get; set; }
    /// <summary>
    /// The move is stored as two pairs, AmbienteDesde with MesaDesde and AmbienteHasta with
    /// MesaHasta, each value a separate string.
    /// </summary>
    public string AmbienteDesde { get; set; }
    public string MesaDesde { get; set; }
    public string AmbienteHasta { get; set; }
    public string MesaHasta { get; set; }
    public decimal MontoCuenta { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasRazonDescuentosAplicados
{
    public int IdVenta { get; set; }
    public int IdRazon { get; set; }
    public string RealizadoPor { get; set; }
    public string Detalles { get; set; }

    public virtual RazonesQuitarRenglonVenta IdRazonNavigation { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasRelacionadas
{
    /// <summary>
    /// Origin and destination both refer to Ventas through their own navigation; nothing in this
    /// class stops them from holding the same IdVenta.
    /// </summary>
    public int IdVentaOrigen { get; set; }
    public int IdVentaDestino { get; set; }
    public string RealizadoPor { get; set; }
    public DateTime Fecha { get; set; }
    public int Motivo { get; set; }
    public bool BloquearValidacionVentaOrigen { get; set; }

    public virtual Ventas IdVentaDestinoNavigation { get; set; }

    public virtual Ventas IdVentaOrigenNavigation { get; set; }

    public virtual VentaRelacionadaMotivo MotivoNavigation { get; set; }
}

public partial class VentasSiniestro
{
    public int IdVenta { get; set; }
    public string Poliza { get; set; }
    public string Siniestro { get; set; }
    public string TitularPoliza { get; set; }
    public string DespachoDireccion { get; set; }
    public string DespachoNombre { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }
}

public partial class VentasTokens
{
    public int IdVenta { get; set; }
    /// <summary>
    /// IdAplicacion and IdUsuario sit beside the Tokens reference.
    /// </summary>
    public string IdAplicacion { get; set; }
    public string IdUsuario { get; set; }
    /// <summary>
    /// Alias is a non-nullable int.
    /// </summary>
    public int Alias { get; set; }
    public DateTime FechaCreacion { get; set; }
    public string CreadoPor { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    public virtual Ventas IdVentaNavigation { get; set; }

    public virtual Tokens Tokens { get; set; }
}
