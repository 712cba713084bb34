/*
 * Maps a user account row for Entity Framework Core: group, access flags, credentials, menu and
 * usage data kept as raw bytes, email settings and language. Several features pair a flag with a
 * value, such as UtilizaPin with Pin and UtilizaToken with Token, and nothing here keeps each pair
 * consistent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public class Usuarios
{
    [Key]
    [StringLength(10)]
    public string IdUsuario { get; set; } = null!;

    [StringLength(10)]
    public string? IdGrupo { get; set; }

    [StringLength(50)]
    public string? Contrasena { get; set; }

    public byte? PermitirAcceso { get; set; }

    [StringLength(150)]
    public string? Descripcion { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? UltimoAcceso { get; set; }

    [StringLength(50)]
    public string? Desde { get; set; }

    /// <summary>
    /// Raw bytes with no length limit. Their layout is read and written elsewhere; this class does
    /// not interpret them.
    /// </summary>
    public byte[]? OpcionesMenu { get; set; }

    public byte[]? UsageData { get; set; }

    public byte? PermisosCambiados { get; set; }

    public int? CambiarPwd { get; set; }

    [StringLength(10)]
    public string? AsignarVendedor { get; set; }

    [StringLength(1024)]
    public string? BioHuella { get; set; }

    public byte? UtilizaPin { get; set; }

    [StringLength(10)]
    public string? Pin { get; set; }

    [StringLength(1024)]
    public string? Msrid { get; set; }

    /// <summary>
    /// Rowversion concurrency token; a stale Usuarios update throws instead of overwriting newer
    /// data.
    /// </summary>
    [Timestamp]
    public byte[]? Rwvs { get; set; }

    public byte FijarEnPuntosSyretroWeb { get; set; }

    [StringLength(100)]
    public string? Email { get; set; }

    public bool RecibeEmailGerencial { get; set; }

    public bool RecibeCopiaDeEmailEnviados { get; set; }

    public bool FijarEnTodosLosPuntosAweb { get; set; }

    public bool PermitirMensajeria { get; set; }

    public int Idioma { get; set; }

    [StringLength(10)]
    public string? Token { get; set; }

    public bool UtilizaToken { get; set; }

    public virtual Personal? AsignarVendedorNavigation { get; set; }

    public virtual ICollection<CompaniasUsuarios> CompaniasUsuarios { get; set; } = new List<CompaniasUsuarios>();

    /// <summary>
    /// Despite its name, this is a collection of Puntos entities, not a key value.
    /// </summary>
    public virtual ICollection<Puntos> IdPunto { get; set; } = new List<Puntos>();

    public virtual Grupos? IdGrupoNavigation { get; set; }
}
