/*
 * Maps one unit of measure for an item, marked by the pair IdItem and IdUnidad, with its
 * Multiplicador, the Descomponer and scale settings, import percentages, weights and sales
 * multiples. SurfijoUnidad yields a bracketed suffix for units not marked as principal. Navigation
 * properties link the row to its item, its unit and the tables that point at this item-unit pair.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsUnidades
{
    /// <summary>
    /// Returns null when EsPrincipal is 1, and " (" + IdUnidad + ")" with a leading space for any
    /// other value, including 2. Non-principal "CJ" gives " (CJ)". Appending the null result to a
    /// name adds nothing.
    /// </summary>
    public string? SurfijoUnidad => EsPrincipal != 1 ? " (" + IdUnidad + ")" : null;
    
    /// <summary>
    /// Both IdItem and IdUnidad carry [Key], so the pair identifies the row, and IdItem matches the
    /// 15-character Items key.
    /// </summary>
    [Key]
    [StringLength(15)]
    public string? IdItem { get; set; }

    [Key]
    [StringLength(3)]
    public string? IdUnidad { get; set; }

    public byte EsPrincipal { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal Multiplicador { get; set; }

    [StringLength(12)]
    public string? Descomponer { get; set; }

    public byte DescomponerVenta { get; set; }

    public byte DescomponerSalida { get; set; }

    public byte SolicitarDescomponer { get; set; }

    /// <summary>
    /// A byte here. CorteInventario reads an int of the same name to choose between piece, kilogram
    /// and fractional quantities.
    /// </summary>
    public byte UtilizaBalanzaVenta { get; set; }

    [Column(TypeName = "decimal(10, 2)")]
    public decimal? PromedioDiarioVentasSalida2 { get; set; }

    [StringLength(206)]
    public string NombreCompletoPrincipal { get; set; } = null!;

    [StringLength(31)]
    public string AbreviaturaPrincipal { get; set; } = null!;

    public byte MostrarPrincipal { get; set; }

    public byte MostrarEnHabladorPrincipal { get; set; }

    /// <summary>
    /// Rowversion concurrency token that EF Core checks on update.
    /// </summary>
    [Timestamp]
    public byte[]? Rwvs { get; set; }

    public int? FotoMb { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal ImpPctArancel { get; set; }

    [Column(TypeName = "decimal(18, 6)")]
    public decimal ImpPctNac { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal? ExtPorcentajeSeguro { get; set; }

    public byte ExtModoCalculoFlete { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal ExtFactorCalculoFlete { get; set; }

    [Column(TypeName = "decimal(18, 6)")]
    public decimal? PesoEnGramos { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal? MultiploVenta { get; set; }

    [Column(TypeName = "decimal(18, 6)")]
    public decimal ImpPctNac2 { get; set; }

    [Column(TypeName = "decimal(18, 6)")]
    public decimal? PesoEnvaseKg { get; set; }

    [Column(TypeName = "decimal(10, 4)")]
    public decimal PorcentajeMerma { get; set; }

    public virtual ICollection<AjusteInventarioTomas> AjusteInventarioTomas { get; set; } = new List<AjusteInventarioTomas>();

    public virtual ICollection<Barcodes> Barcodes { get; set; } = new List<Barcodes>();

    public virtual ICollection<ConceptosItemsDetalle> ConceptosItemsDetalle { get; set; } = new List<ConceptosItemsDetalle>();

    public virtual ICollection<InstalacionDefinicionesDetalle> InstalacionDefinicionesDetalle { get; set; } = new List<InstalacionDefinicionesDetalle>();

    /// <summary>
    /// Two ItemMateriaPrima collections because that table refers to this item-unit pair through
    /// two relationships.
    /// </summary>
    public virtual ICollection<ItemMateriaPrima> ItemMateriaPrimaItemsUnidades { get; set; } = new List<ItemMateriaPrima>();

    public virtual ICollection<ItemMateriaPrima> ItemMateriaPrimaItemsUnidadesNavigation { get; set; } = new List<ItemMateriaPrima>();

    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<OrdenServiciosDetalleInstalaciones> OrdenServiciosDetalleInstalaciones { get; set; } = new List<OrdenServiciosDetalleInstalaciones>();

    public virtual ICollection<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; } = new List<OrdenServiciosDetalleInsumos>();

    public virtual ICollection<Pos03BotonesRelacionados> Pos03BotonesRelacionados { get; set; } = new List<Pos03BotonesRelacionados>();

    public virtual Items? IdItemNavigation { get; set; }

    public virtual Unidades? IdUnidadNavigation { get; set; }

    /// <summary>
    /// Second collection of InstalacionDefinicionesDetalle besides the one above, for a separate
    /// relationship.
    /// </summary>
    public virtual ICollection<InstalacionDefinicionesDetalle> InstalacionDefinicionesDetalleNavigation { get; set; } = new List<InstalacionDefinicionesDetalle>();
}
