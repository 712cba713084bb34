/*
 * Sets up an EF Core context for two tables: reading headers (nbeLecturasDispositivosReloj) and
 * their detail rows (nbeLecturasDispositivosReloj_Detalle). The detail rows are linked to their
 * header by IdLectura in a one-to-many relationship. Connection and provider settings come only
 * from the options passed to the constructor. OnModelCreating maps keys, column names, lengths,
 * types, indexes and the foreign key, and leaves the rest to EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace PribeBex.DataContext.Mivonex.EntitiesNbe;

public partial class MivonexNbeContext : DbContext
{
    public MivonexNbeContext(DbContextOptions<MivonexNbeContext> options)
        : base(options)
    {
    }

    public virtual DbSet<NbeLecturasDispositivosReloj> NbeLecturasDispositivosReloj { get; set; }

    public virtual DbSet<NbeLecturasDispositivosRelojDetalle> NbeLecturasDispositivosRelojDetalle { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<NbeLecturasDispositivosReloj>(entity =>
        {
            entity.HasKey(e => e.IdLectura).HasName("aaaaanbeLecturasDispositivosReloj_PK");

            entity.ToTable("nbeLecturasDispositivosReloj");

            entity.Property(e => e.IdLectura).HasColumnName("idLectura");
            // With a SQL default set, EF Core leaves this column out of an INSERT when the
            // property still holds the CLR default DateTime. The server then stores getdate() in
            // its place, so a new header left unset gets the server's time.
            entity.Property(e => e.Fecha)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.GuardadoEnDb).HasColumnName("GuardadoEnDB");
            // Required, with a maximum length of 40. A null value is rejected before saving, and
            // the column maps to idEstacion.
            entity.Property(e => e.IdEstacion)
                .IsRequired()
                .HasMaxLength(40)
                .HasColumnName("idEstacion");
            entity.Property(e => e.IdUsuario)
                .IsRequired()
                .HasMaxLength(12)
                .HasColumnName("idUsuario");
            entity.Property(e => e.SerialDispositivo)
                .IsRequired()
                .HasMaxLength(40);
        });

        modelBuilder.Entity<NbeLecturasDispositivosRelojDetalle>(entity =>
        {
            entity.HasKey(e => e.IdDetalle).HasName("aaaaanbeLecturasDispositivosReloj_Detalle_PK");

            entity.ToTable("nbeLecturasDispositivosReloj_Detalle");

            // A composite index over EsPrueba, IdLectura, CodigoNumero, Fecha and Hora, in that
            // order. The order decides which filters can use it as a leading prefix.
            entity.HasIndex(e => new { e.EsPrueba, e.IdLectura, e.CodigoNumero, e.Fecha, e.Hora }, "IXOPT_nbeLecturasDispositivosReloj_Detalle_01");

            entity.HasIndex(e => e.Serial, "IXOPT_nbeLecturasDispositivosReloj_Detalle_02");

            entity.Property(e => e.IdDetalle).HasColumnName("idDetalle");
            entity.Property(e => e.CodigoString).HasMaxLength(12);
            entity.Property(e => e.ExplicacionError).HasMaxLength(255);
            entity.Property(e => e.Fecha).HasColumnType("datetime");
            entity.Property(e => e.GuardadoEnDb).HasColumnName("GuardadoEnDB");
            entity.Property(e => e.Hora).HasColumnType("datetime");
            entity.Property(e => e.IdLectura).HasColumnName("idLectura");

            // Each detail row points to one header through IdLectura, and the header exposes its
            // detail rows through NbeLecturasDispositivosRelojDetalle.
            entity.HasOne(d => d.IdLecturaNavigation).WithMany(p => p.NbeLecturasDispositivosRelojDetalle)
                .HasForeignKey(d => d.IdLectura)
                .HasConstraintName("FK_nbeLecturasDispositivosReloj_Detalle_nbeLecturasDispositivosReloj");
        });
    }
}
