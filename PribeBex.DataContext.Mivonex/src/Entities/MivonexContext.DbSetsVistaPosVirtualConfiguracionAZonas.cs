/*
 * Adds six DbSet properties to the partial EF Core context, giving LINQ query and change-tracking
 * entry points for these entity types.
 */
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MivonexContext : DbContext
{
    /// <summary>
    /// EF Core fills these setters when the context is created; being virtual, they can be
    /// overridden by a derived context.
    /// </summary>
    public virtual DbSet<VistaPosVirtualConfiguracion> VistaPosVirtualConfiguracion { get; set; }

    public virtual DbSet<VistaPresentacionUnidad> VistaPresentacionUnidad { get; set; }

    public virtual DbSet<VistaSeguimientoInventario> VistaSeguimientoInventario { get; set; }

    public virtual DbSet<VistaTotalVentasImpuestos> VistaTotalVentasImpuestos { get; set; }

    public virtual DbSet<VistaVentasGerencial> VistaVentasGerencial { get; set; }

    public virtual DbSet<Zonas> Zonas { get; set; }
}
