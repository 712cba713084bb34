/*
 * Holds one row that links an item (IdItem) to a unit (IdUnidad), together with that pairing's
 * numeric and byte settings. It also has navigations to Items and Unidades and collections of
 * dependent rows such as Barcodes. The only member that computes anything is SurfijoUnidad, which
 * builds a display suffix from EsPrincipal and IdUnidad. Reference navigations start as null! and
 * are filled only when they are loaded. Collections start as empty lists, so they can be
 * enumerated on a new instance without null checks.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ItemsUnidades
{
    /// <summary>
    /// Returns " (" + IdUnidad + ")", with a leading space, for every EsPrincipal value other than
    /// 1, and null when EsPrincipal is 1. For example, IdUnidad "CJ" with EsPrincipal 0 yields "
    /// (CJ)", so it can be appended straight after a description.
    /// </summary>
    public string SurfijoUnidad => EsPrincipal != 1 ? $" ({IdUnidad})" : null;
    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public byte EsPrincipal { get; set; }

    public decimal Multiplicador { get; set; }

    public string Descomponer { get; set; } = null!;

    public byte DescomponerVenta { get; set; }

    public byte DescomponerSalida { get; set; }

    public byte SolicitarDescomponer { get; set; }

    public byte UtilizaBalanzaVenta { get; set; }

    public decimal? PromedioDiarioVentasSalida2 { get; set; }

    public string? NombreCompletoPrincipal { get; set; }

    public string? AbreviaturaPrincipal { get; set; }

    public byte MostrarPrincipal { get; set; }

    public byte MostrarEnHabladorPrincipal { get; set; }

    public byte[]? Rwvs { get; set; }

    public int? FotoMb { get; set; }

    public decimal ImpPctArancel { get; set; }

    public decimal ImpPctNac { get; set; }

    public decimal? ExtPorcentajeSeguro { get; set; }

    public byte ExtModoCalculoFlete { get; set; }

    public decimal ExtFactorCalculoFlete { get; set; }

    public decimal? PesoEnGramos { get; set; }

    public decimal? MultiploVenta { get; set; }

    public decimal ImpPctNac2 { get; set; }

    public decimal? PesoEnvaseKg { get; set; }

    public decimal PorcentajeMerma { get; set; }

    public virtual ICollection<Barcodes> Barcodes { get; set; } = new List<Barcodes>();

    /// <summary>
    /// Declared non-null but initialised with null!, so it holds a value only after the related
    /// Items row has been loaded or assigned.
    /// </summary>
    public virtual Items IdItemNavigation { get; set; } = null!;

    public virtual Unidades IdUnidadNavigation { get; set; } = null!;

    public virtual ICollection<ItemMateriaPrima> ItemMateriaPrimaItemsUnidades { get; set; } = new List<ItemMateriaPrima>();

    public virtual ICollection<ItemMateriaPrima> ItemMateriaPrimaItemsUnidadesNavigation { get; set; } = new List<ItemMateriaPrima>();

    public virtual ICollection<ItemsComisionesVentas> ItemsComisionesVentas { get; set; } = new List<ItemsComisionesVentas>();

    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<RequisicionComprasDetalle> RequisicionComprasDetalle { get; set; } = new List<RequisicionComprasDetalle>();
}
