/*
 * An Entity Framework Core context maps seven entity sets onto an existing SQL Server schema,
 * which uses money, ntext and datetime columns and getdate() defaults. Connection settings arrive
 * through the constructor options. OnModelCreating sets keys, constraint and column names,
 * lengths, defaults, row-version tokens and foreign keys for six of the types, then calls
 * OnModelCreatingPartial, which registers the seventh, FechaDb, as keyless.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;

#pragma warning disable CS1591

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

/// <summary>
/// A unit of work over these tables: each instance tracks the entities it loads and writes their
/// changes back on SaveChanges.
/// </summary>
public class MivonexApiClientContext : DbContext
{
	/// <summary>
	/// The options carry the provider and connection string; the generic parameter ties them to
	/// this context type, so options built for another context cannot be passed in.
	/// </summary>
	public MivonexApiClientContext(DbContextOptions<MivonexApiClientContext> options) : base(options)
	{
	}

	public virtual DbSet<Companias> Companias { get; set; }
	public virtual DbSet<CompaniasSede> CompaniasSede { get; set; }
	/// <summary>
	/// FechaDb has no key, so this set can be queried but its rows are never tracked or saved.
	/// </summary>
	public virtual DbSet<FechaDb> Fecha { get; set; }
	public virtual DbSet<InstanciaDb> InstanciaDb { get; set; }
	public virtual DbSet<Inventarios> Inventarios { get; set; }
	public virtual DbSet<Monedas> Monedas { get; set; }
	public virtual DbSet<Tokens> Tokens { get; set; }

	/// <summary>
	/// Runs once per context type when EF builds the model, not once per instance, so changes here
	/// need a restart to take effect.
	/// </summary>
	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		modelBuilder.Entity<Companias>(entity =>
		{
			entity.HasKey(e => e.IdCompania);

			entity.Property(e => e.IdCompania).HasMaxLength(12).HasColumnName("idCompania");
			entity.Property(e => e.ClientesRetieneIvapct).HasColumnType("money").HasColumnName("ClientesRetieneIVAPct");
			// With HasDefaultValue, EF leaves the column out of the INSERT when the property holds
			// its CLR default, so a null Descripcion is stored as "DEF".
			entity.Property(e => e.Descripcion).IsRequired().HasMaxLength(2000).HasDefaultValue("DEF");
			entity.Property(e => e.Direccion).HasColumnType("ntext");
			entity.Property(e => e.Email).HasColumnType("ntext");
			entity.Property(e => e.IdMoneda).IsRequired().HasMaxLength(12).HasDefaultValue("VEF").HasColumnName("idMoneda");
			entity.Property(e => e.IdPais).IsRequired().HasMaxLength(2).HasDefaultValue("VE").HasColumnName("idPais");
			entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
			entity.Property(e => e.ModificadoPor).HasMaxLength(12);
			entity.Property(e => e.NombreComercial).HasColumnType("ntext");
			entity.Property(e => e.Personeria).HasDefaultValue(1);
			entity.Property(e => e.PlanDeCuentas).HasMaxLength(12);
			entity.Property(e => e.RetencionIslraclientesJuridicos).HasMaxLength(12).HasColumnName("RetencionISLRAClientesJuridicos");
			entity.Property(e => e.RetieneIvaaproveedores).HasColumnName("RetieneIVAAProveedores");
			entity.Property(e => e.RetieneIvaaproveedoresDesde).HasColumnType("datetime").HasColumnName("RetieneIVAAProveedoresDesde");
			entity.Property(e => e.Rif).HasColumnType("ntext").HasColumnName("RIF");
			// The database writes RWVS on every insert and update, and EF adds its loaded value to
			// the WHERE clause of UPDATE and DELETE; if another writer changed the row first, no
			// row matches and SaveChanges throws DbUpdateConcurrencyException.
			entity.Property(e => e.Rwvs).IsRequired().IsRowVersion().IsConcurrencyToken().HasColumnName("RWVS");
			entity.Property(e => e.Telefonos).HasColumnType("ntext");

			// ClientSetNull leaves the database without a cascade: EF only nulls IdMoneda on
			// tracked companies when their currency is deleted, and since IdMoneda is required
			// that delete fails rather than leaving companies without a currency.
			entity.HasOne(d => d.IdMonedaNavigation)
				.WithMany(p => p.Companias)
				.HasForeignKey(d => d.IdMoneda)
				.OnDelete(DeleteBehavior.ClientSetNull)
				.HasConstraintName("FK_Companias_Monedas");
		});

		modelBuilder.Entity<CompaniasSede>(entity =>
		{
			// A site is identified by company plus site code, so the same site code can repeat
			// under different companies.
			entity.HasKey(e => new { e.IdCompania, e.IdCompaniaSede }).HasName("aaaaaCompaniaSede_PK");

			// The index leads with Grupo, so queries filtering by group, or by group and company,
			// can use it.
			entity.HasIndex(e => new { e.Grupo, e.IdCompania, e.IdCompaniaSede }, "IXOPT_CompaniasSede_01");

			entity.Property(e => e.IdCompania).HasMaxLength(12).HasColumnName("idCompania");
			entity.Property(e => e.IdCompaniaSede).HasMaxLength(12).HasColumnName("idCompaniaSede");
			entity.Property(e => e.CierreDeMesAutomatico).HasDefaultValue(-1);
			entity.Property(e => e.CierreDeQuincenaAutomatico).HasDefaultValue(-1);
			entity.Property(e => e.CiudadMembrete).IsRequired().HasMaxLength(50).HasDefaultValue("CARACAS");
			entity.Property(e => e.Descripcion).IsRequired().HasMaxLength(2000).HasDefaultValue("DEF");
			entity.Property(e => e.Direccion).IsRequired().HasColumnType("ntext");
			entity.Property(e => e.EncDoc1).HasMaxLength(255);
			entity.Property(e => e.EncDoc2).HasMaxLength(255);
			entity.Property(e => e.EncDoc3).HasMaxLength(255);
			entity.Property(e => e.FechaCierreManual).HasColumnType("datetime");
			entity.Property(e => e.FechaInicio).HasColumnType("datetime");
			entity.Property(e => e.Grupo).IsRequired().HasMaxLength(15).HasDefaultValue("Empresas");
			entity.Property(e => e.IdEstado).HasMaxLength(2).HasColumnName("idEstado");
			entity.Property(e => e.IdMunicipio).HasMaxLength(20).HasColumnName("idMunicipio");
			entity.Property(e => e.IdPais).HasMaxLength(2).HasColumnName("idPais");
			entity.Property(e => e.IdParroquia).HasMaxLength(20).HasColumnName("idParroquia");
			entity.Property(e => e.Inv).IsRequired().HasMaxLength(12);
			entity.Property(e => e.LicoresRegionHacienda).HasMaxLength(100);
			entity.Property(e => e.LicoresRegistroExpendio).HasMaxLength(50);
			entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
			entity.Property(e => e.ModificadoPor).HasMaxLength(12);
			entity.Property(e => e.PieDoc1).HasMaxLength(255);
			entity.Property(e => e.PieDoc2).HasMaxLength(255);
			entity.Property(e => e.PieDoc3).HasMaxLength(255);
			entity.Property(e => e.PtoCompania).HasMaxLength(12);
			entity.Property(e => e.PtoInv).HasMaxLength(12);
			entity.Property(e => e.PtoNombre).HasMaxLength(12);
			entity.Property(e => e.PtoPerteneceAorganizacion).HasColumnName("PtoPerteneceAOrganizacion");
			entity.Property(e => e.PtoSede).HasMaxLength(12);
			// ValueGeneratedNever makes EF always send this column, so a false set in code is
			// stored as false instead of being skipped in favour of the column default true.
			entity.Property(e => e.PtoSoloListasDePreciosAweb).HasDefaultValue(true).ValueGeneratedNever().HasColumnName("PtoSoloListasDePreciosAWEB");
			entity.Property(e => e.Rwvs).IsRequired().IsRowVersion().IsConcurrencyToken().HasColumnName("RWVS");
			entity.Property(e => e.Telefonos).IsRequired().HasColumnType("ntext");
			entity.Property(e => e.UbicacionSegunDb).HasColumnName("UbicacionSegunDB");
			entity.Property(e => e.VinculadoCliente).HasMaxLength(20);
			entity.Property(e => e.VinculadoClienteSede).HasMaxLength(12);

			// No OnDelete is given, and IdCompania is part of the key and so required, which gives
			// EF's cascade default: deleting a company also deletes its tracked sites.
			entity.HasOne(d => d.IdCompaniaNavigation)
				.WithMany(p => p.CompaniasSede)
				.HasForeignKey(d => d.IdCompania)
				.HasConstraintName("FK_CompaniasSede_Companias");

			// Every site must point to an inventory, and deleting an inventory does not cascade to
			// sites.
			entity.HasOne(d => d.InvNavigation)
				.WithMany(p => p.CompaniasSede)
				.HasForeignKey(d => d.Inv)
				.OnDelete(DeleteBehavior.ClientSetNull)
				.HasConstraintName("FK_CompaniasSede_Inventarios");
		});

		modelBuilder.Entity<InstanciaDb>(entity =>
		{
			// The key property maps to the InstanciaDB column of the InstanciaDB table.
			entity.HasKey(e => e.InstanciaDb1).HasName("aaaaaInstanciaDB_PK");

			entity.ToTable("InstanciaDB");

			// The application must supply the key value; EF does not expect the database to
			// generate it.
			entity.Property(e => e.InstanciaDb1).ValueGeneratedNever().HasColumnName("InstanciaDB");
		});

		modelBuilder.Entity<Inventarios>(entity =>
		{
			entity.HasKey(e => e.IdInventario).HasName("aaaaaInventarios_PK");

			entity.Property(e => e.IdInventario).HasMaxLength(12).HasColumnName("idInventario");
			// When Creado is unset, the database stamps the row with the server time at insert.
			entity.Property(e => e.Creado).HasColumnType("datetime").HasDefaultValueSql("(getdate())");
			entity.Property(e => e.Descripcion).IsRequired().HasMaxLength(50);
			entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
			entity.Property(e => e.ModificadoPor).HasMaxLength(12);
			entity.Property(e => e.Rwvs).IsRequired().IsRowVersion().IsConcurrencyToken().HasColumnName("RWVS");
		});

		modelBuilder.Entity<Monedas>(entity =>
		{
			entity.HasKey(e => e.IdMoneda).HasName("aaaaaMonedas_PK");

			entity.Property(e => e.IdMoneda).HasMaxLength(12).HasColumnName("idMoneda");
			entity.Property(e => e.FactorConversion).HasColumnType("money");
			// Rows inserted without a value get a conversion factor of 1, which leaves amounts
			// unchanged when multiplied.
			entity.Property(e => e.FactorConversionAlternativo).HasColumnType("money").HasDefaultValue(1m);
			entity.Property(e => e.FactorConversionMercadoActual).HasColumnType("money").HasDefaultValue(1m);
			entity.Property(e => e.FactorConversionMercadoActual2).HasColumnType("money").HasDefaultValue(1m);
			entity.Property(e => e.FactorConversionMercadoFecha).HasColumnType("datetime").HasDefaultValueSql("(getdate())");
			entity.Property(e => e.Minimo).HasColumnType("money");
			entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
			entity.Property(e => e.ModificadoPor).HasMaxLength(12);
			entity.Property(e => e.Rwvs).IsRequired().IsRowVersion().IsConcurrencyToken().HasColumnName("RWVS");
			entity.Property(e => e.Simbolo).HasMaxLength(5);
		});

		modelBuilder.Entity<Tokens>(entity =>
		{
			// The composite key allows one token row per application and user pair; saving a
			// second row for the same pair violates the key.
			entity.HasKey(e => new { e.IdAplicacion, e.IdUsuario }).HasName("aaaaaTokens_PK");

			entity.Property(e => e.IdAplicacion).HasMaxLength(20).HasColumnName("idAplicacion");
			entity.Property(e => e.IdUsuario).HasMaxLength(50).HasColumnName("idUsuario");
			entity.Property(e => e.AccessToken).HasColumnType("ntext");
			entity.Property(e => e.Activo).HasDefaultValue(true);
			entity.Property(e => e.CreadoPor).IsRequired().HasMaxLength(12);
			entity.Property(e => e.EmailRelacionado).HasMaxLength(150);
			entity.Property(e => e.FechaCreacion).HasColumnType("datetime").HasDefaultValueSql("(getdate())");
			entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
			entity.Property(e => e.ModificadoPor).HasMaxLength(12);
			entity.Property(e => e.RefreshToken).HasColumnType("ntext");
			entity.Property(e => e.Rwvs).IsRequired().IsRowVersion().IsConcurrencyToken().HasColumnName("RWVS");
			entity.Property(e => e.Titulo).IsRequired().HasMaxLength(50);
		});

		// Called last, so configuration added in the partial hook can build on, or override, what
		// was set above.
		OnModelCreatingPartial(modelBuilder);
	}

	private void OnModelCreatingPartial(ModelBuilder modelBuilder)
	{
		// Without a key, FechaDb results are read-only: EF will not track, insert, update or
		// delete them.
		modelBuilder.Entity<FechaDb>(e => e.HasNoKey());
	}
}

#pragma warning restore CS1591
