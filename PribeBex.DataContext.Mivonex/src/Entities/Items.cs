/*
 * Maps an item row for Entity Framework Core and builds display text from it. DescripcionCompleta
 * is the main output. It joins four parts: NombreMarcaCompleto (which reads the brand through
 * IdMarcaNavigation), Descripcion, Descripcion2, and ContenidoNetoCompleto (which formats
 * Contenido and RotuloContenido after AbreviaturaPrincipal). It then collapses runs of whitespace
 * using one shared source-generated regex, which is why the class is partial. The brand's
 * Descripcion shows only when IdMarcaNavigation has been loaded; otherwise the raw brand code is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Items
{
    /// <summary>
    /// True only when CostoMonedaExtranjera is set and OrigenItem is exactly 1. Any other
    /// OrigenItem value gives false, even with the flag set.
    /// </summary>
    public bool CostoSeCalculaBaseMonedaExtranjera => CostoMonedaExtranjera && OrigenItem == 1;

    /// <summary>
    /// When Contenido is 1 and RotuloContenido is "und", only AbreviaturaPrincipal is returned.
    /// Otherwise the format 0.#### shows up to four decimals and drops trailing zeros, so "CJ" with
    /// 0.5000 and "kg" gives "CJ 0.5kg". The decimal separator follows the current culture, and a
    /// null RotuloContenido adds nothing.
    /// </summary>
    public string ContenidoNetoCompleto => Contenido == 1 && RotuloContenido == "und" ? AbreviaturaPrincipal : $"{AbreviaturaPrincipal} {Contenido:0.####}{RotuloContenido}";

    /// <summary>
    /// Null parts leave extra spaces that the regex reduces to one space before trimming. With no
    /// brand and a null Descripcion2, " Arroz  CJ 1kg" becomes "Arroz CJ 1kg".
    /// </summary>
    public string DescripcionCompleta => sWhitespace.Replace($"{NombreMarcaCompleto} {Descripcion} {Descripcion2} {ContenidoNetoCompleto}", " ").Trim();

    /// <summary>
    /// Returns null when IdMarca is "DEF". Otherwise it returns the loaded brand's Descripcion, or
    /// the raw IdMarca code when IdMarcaNavigation has not been loaded.
    /// </summary>
    public string? NombreMarcaCompleto => IdMarca != "DEF" ? IdMarcaNavigation != null ? IdMarcaNavigation.Descripcion : IdMarca : null;

    /// <summary>
    /// GeneratedRegex builds the matcher for \s+ at build time and requires both the method and the
    /// class to be partial.
    /// </summary>
    [GeneratedRegex(@"\s+")]
    private static partial Regex RegexWhiteSpace();
    /// <summary>
    /// Created once and shared by every instance, so DescripcionCompleta does no regex construction
    /// per call.
    /// </summary>
    private static readonly Regex sWhitespace = RegexWhiteSpace();
    
    [Key]
    [StringLength(15)]
    public string IdItem { get; set; } = null!;

    public byte Activo { get; set; }

    [StringLength(150)]
    public string Descripcion { get; set; } = null!;

    [StringLength(3)]
    public string IdMarca { get; set; } = null!;

    [StringLength(12)]
    public string IdDepartamento { get; set; } = null!;

    public byte UsoInterno { get; set; }

    public int TipoItem { get; set; }

    [StringLength(5)]
    public string? MonedaExtranjera { get; set; }

    public byte OrigenItem { get; set; }

    [Column(TypeName = "decimal(10, 2)")]
    public decimal FactorCambioUtilizado { get; set; }

    [StringLength(3)]
    public string? IdPatron { get; set; }

    public int? UsarPatronDesde { get; set; }

    public int? UsarPatronHasta { get; set; }

    public byte ModificarDescripcion { get; set; }

    public byte RequiereSeriales { get; set; }

    public byte Inventariar { get; set; }

    [StringLength(200)]
    public string? EcAvance { get; set; }

    public byte RequiereSerialesCompuesto { get; set; }

    public byte CantidadAutomaticaCompuesto { get; set; }

    public byte Oculto { get; set; }

    public byte Exento { get; set; }

    public byte RevisarSerial { get; set; }

    public int ClaseI { get; set; }

    [StringLength(32)]
    public string? Md5origenImportar { get; set; }

    public int? Plu { get; set; }

    /// <summary>
    /// Rowversion concurrency token; EF Core rejects saving an item whose row changed after it was
    /// read.
    /// </summary>
    [Timestamp]
    public byte[]? Rwvs { get; set; }

    [StringLength(10)]
    public string? ModificadoPor { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? ModificadoFecha { get; set; }

    [Column(TypeName = "smalldatetime")]
    public DateTime FechaCreacion { get; set; }

    public int? FotoMb { get; set; }

    /// <summary>
    /// Four decimals in the column, which matches the 0.#### format used in ContenidoNetoCompleto.
    /// </summary>
    [Column(TypeName = "decimal(10, 4)")]
    public decimal Contenido { get; set; }

    [StringLength(3)]
    public string? RotuloContenido { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal? GradoAlcoholico { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal? Ial { get; set; }

    [StringLength(10)]
    public string? OcultoPor { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? OcultoFecha { get; set; }

    [StringLength(20)]
    public string? OcultoDesde { get; set; }

    [StringLength(150)]
    public string? Descripcion2 { get; set; }

    [StringLength(25)]
    public string? ReferenciaFabrica { get; set; }

    [StringLength(6)]
    public string? Color { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool CostoMonedaExtranjera { get; set; }

    public int ManejoPreciosCompuestoVenta { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal DensidadLiquidaGml { get; set; }

    [StringLength(206)]
    public string NombreCompletoPrincipal { get; set; } = null!;

    [StringLength(31)]
    public string AbreviaturaPrincipal { get; set; } = null!;

    public bool ImpuestoIvaPercibido { get; set; }

    public int? ClaseIbolsas { get; set; }

    public virtual ICollection<AwebRefrescarItems> AwebRefrescarItems { get; set; } = new List<AwebRefrescarItems>();

    public virtual ICollection<ChequeoInventarioRenglonesSerialesA> ChequeoInventarioRenglonesSerialesA { get; set; } = new List<ChequeoInventarioRenglonesSerialesA>();

    public virtual ICollection<DatosItemsB2b> DatosItemsB2b { get; set; } = new List<DatosItemsB2b>();

    public virtual ICollection<ErnPlanesDeTratamientoConsultas> ErnPlanesDeTratamientoConsultas { get; set; } = new List<ErnPlanesDeTratamientoConsultas>();

    public virtual ICollection<GaaPreFacturacionArrendamientoDetalles> GaaPreFacturacionArrendamientoDetalles { get; set; } = new List<GaaPreFacturacionArrendamientoDetalles>();

    public virtual ICollection<GaaServiciosInmuebles> GaaServiciosInmuebles { get; set; } = new List<GaaServiciosInmuebles>();

    /// <summary>
    /// Two collections of ItemCompuestoDetalle, one here and one below, because that table refers
    /// to Items through two separate relationships.
    /// </summary>
    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalleIdItemNavigation { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalleIdRenglonNavigation { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<ItemCompuestoDetalleOpciones> ItemCompuestoDetalleOpciones { get; set; } = new List<ItemCompuestoDetalleOpciones>();

    public virtual ICollection<ItemContenidoAweb> ItemContenidoAweb { get; set; } = new List<ItemContenidoAweb>();

    public virtual ICollection<ItemModificadoDbexterna> ItemModificadoDbexterna { get; set; } = new List<ItemModificadoDbexterna>();

    public virtual ICollection<ItemModificadoPunto> ItemModificadoPunto { get; set; } = new List<ItemModificadoPunto>();

    public virtual ICollection<ItemsBaremos> ItemsBaremos { get; set; } = new List<ItemsBaremos>();

    public virtual ICollection<ItemsGruposClientes> ItemsGruposClientes { get; set; } = new List<ItemsGruposClientes>();

    public virtual ICollection<ItemsTags> ItemsTags { get; set; } = new List<ItemsTags>();

    public virtual ICollection<ItemsUnidades> ItemsUnidades { get; set; } = new List<ItemsUnidades>();

    public virtual ICollection<MaterialTecnicoItems> MaterialTecnicoItems { get; set; } = new List<MaterialTecnicoItems>();

    public virtual ICollection<MpTipoActivacion> MpTipoActivacion { get; set; } = new List<MpTipoActivacion>();

    public virtual ICollection<OrdenServiciosDetalle> OrdenServiciosDetalle { get; set; } = new List<OrdenServiciosDetalle>();

    public virtual ICollection<OrdenServiciosPresupuesto> OrdenServiciosPresupuesto { get; set; } = new List<OrdenServiciosPresupuesto>();

    public virtual ICollection<RptTemporalResumenKardexInv> RptTemporalResumenKardexInv { get; set; } = new List<RptTemporalResumenKardexInv>();

    public virtual Colores? ColorNavigation { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    /// <summary>
    /// Declared non-nullable, but it is null until loaded, which is why NombreMarcaCompleto checks
    /// it before use.
    /// </summary>
    public virtual Marcas IdMarcaNavigation { get; set; } = null!;

    public virtual ItemServicios? ItemServicios { get; set; }

    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }
}
