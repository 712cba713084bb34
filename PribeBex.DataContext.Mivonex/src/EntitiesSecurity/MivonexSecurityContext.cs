/*
 * Maps users, groups, permissions, companies and their sites, personnel, clients, suppliers,
 * currencies and exchange rates onto Entity Framework Core entities over SQL Server (getdate
 * defaults, money, ntext, image and rowversion columns). The options passed to the constructor
 * supply the provider and connection, and each DbSet exposes one mapped entity for queries and
 * saves. OnModelCreating configures every entity in turn: keys and their constraint names, column
 * names and sizes, database defaults, row-version concurrency tokens, indexes and foreign keys.
 * The relationships mostly hang off Companias and its CompaniasSede rows, and off Usuarios, Grupos
 * and Monedas. Its last step hands the builder to OnModelCreatingPartial, which adds the keyless
 * FechaDb mapping.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

/// <summary>
/// The mapping is built when the context first needs its model and is then cached by EF Core for
/// this context type, so changes here take effect only for a fresh process, not for instances
/// already running.
/// </summary>
public class MivonexSecurityContext : DbContext
{
    /// <summary>
    /// With no ToTable or ToView configured, EF Core maps this set by convention to a table or view
    /// named after the property, Fecha.
    /// </summary>
    public virtual DbSet<FechaDb> Fecha { get; set; }
    /// <summary>
    /// Called only from the end of OnModelCreating. Anything configured here runs after every other
    /// entity mapping, so it wins if it touches the same entity again; as written it only marks
    /// FechaDb as keyless.
    /// </summary>
    private void OnModelCreatingPartial(ModelBuilder modelBuilder)
    {
        // Registrar FechaDb como sin clave primaria
        modelBuilder.Entity<FechaDb>(e =>
        {
            // A keyless entity can be read through LINQ or raw SQL, but its results are never
            // tracked. It cannot be inserted, updated or deleted through SaveChanges, and Find is
            // not available for it.
            e.HasNoKey();
        });
    }
    /// <summary>
    /// The typed options let dependency injection resolve options built for this context only. The
    /// provider, connection string and other settings all come from the caller; the context sets
    /// none itself.
    /// </summary>
    public MivonexSecurityContext(DbContextOptions<MivonexSecurityContext> options)
            : base(options)
    {
    }

    /// <summary>
    /// The sets are virtual, so a derived type can override them. Each maps by convention to a
    /// table with the same name as the property, except where an entity configuration below sets
    /// ToTable.
    /// </summary>
    public virtual DbSet<ArchivosExternos> ArchivosExternos { get; set; }

    public virtual DbSet<Clientes> Clientes { get; set; }

    public virtual DbSet<Companias> Companias { get; set; }

    public virtual DbSet<CompaniasResponsabilidades> CompaniasResponsabilidades { get; set; }

    public virtual DbSet<CompaniasSede> CompaniasSede { get; set; }

    public virtual DbSet<CompaniasUsuarios> CompaniasUsuarios { get; set; }

    public virtual DbSet<DetalleArbol> DetalleArbol { get; set; }

    public virtual DbSet<Grupos> Grupos { get; set; }

    public virtual DbSet<GruposAreaDeTrabajo> GruposAreaDeTrabajo { get; set; }

    public virtual DbSet<GruposPermisos> GruposPermisos { get; set; }

    public virtual DbSet<InstanciaDb> InstanciaDb { get; set; }

    public virtual DbSet<Inventarios> Inventarios { get; set; }

    public virtual DbSet<Monedas> Monedas { get; set; }

    public virtual DbSet<MonedasCompaniasSede> MonedasCompaniasSede { get; set; }

    public virtual DbSet<Permisos> Permisos { get; set; }

    public virtual DbSet<Personal> Personal { get; set; }

    public virtual DbSet<PersonalCompaniaSede> PersonalCompaniaSede { get; set; }

    public virtual DbSet<Proveedores> Proveedores { get; set; }

    public virtual DbSet<Puntos> Puntos { get; set; }

    public virtual DbSet<TasasDeCambio> TasasDeCambio { get; set; }

    public virtual DbSet<Terceros> Terceros { get; set; }

    public virtual DbSet<TiposResponsabilidades> TiposResponsabilidades { get; set; }

    public virtual DbSet<Usuarios> Usuarios { get; set; }

    public virtual DbSet<Valores> Valores { get; set; }

    public virtual DbSet<ValoresCompaniaSede> ValoresCompaniaSede { get; set; }

    /// <summary>
    /// Each entity block sets only what EF Core conventions would not infer on their own: explicit
    /// column names, sizes, SQL types, defaults and key constraint names. Every index declared here
    /// is non-unique, so duplicates such as two clients with the same email are allowed. HasName
    /// and index names affect only the schema that EF Core generates from this model, not how
    /// queries are translated.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<ArchivosExternos>(entity =>
        {
            // HasName sets the primary key constraint name used when EF Core creates the schema;
            // lookups by key do not depend on it.
            entity.HasKey(e => e.Id).HasName("aaaaaArchivosExternos_PK");

            // The key keeps EF Core's conventions apart from the column name. If Id is numeric, EF
            // Core treats it as generated by the database on insert and reads the new value back
            // after SaveChanges.
            entity.Property(e => e.Id).HasColumnName("id");
            // When FechaSubida holds its type's default on insert, EF Core leaves the column out,
            // the server fills it with its own current time, and EF Core reads that value back
            // into the entity. A DateTime set explicitly is sent as given instead.
            entity.Property(e => e.FechaSubida)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            // IsRequired makes the column NOT NULL, so saving a null Formato is refused by the
            // database rather than stored.
            entity.Property(e => e.Formato)
                .IsRequired()
                .HasMaxLength(10);
            entity.Property(e => e.Ip)
                .HasMaxLength(39)
                .HasColumnName("IP");
            entity.Property(e => e.MimeType).HasMaxLength(100);
            // As with every HasDefaultValue here, EF Core omits the column on insert when the
            // property holds its CLR default, and the database default applies; any other value is
            // sent as given.
            entity.Property(e => e.Publico).HasDefaultValue(true);
        });

        modelBuilder.Entity<Clientes>(entity =>
        {
            // The client key is a caller-supplied string of up to 20 characters; nothing in the
            // mapping generates it.
            entity.HasKey(e => e.IdCliente).HasName("aaaaaClientes_PK");

            entity.HasIndex(e => e.IdZona, "IDFK_Clientes_idZona");

            // The composite index begins with the key column IdCliente, so it serves lookups by
            // client that also read the other five columns without touching the table. A query
            // filtering only on Descripcion or IdZona cannot seek on it.
            entity.HasIndex(e => new { e.IdCliente, e.Descripcion, e.Representante, e.VendedorPredeterminado, e.IdZona, e.Referencia }, "IXOPT_Clientes_01");

            entity.HasIndex(e => e.Telefonos, "IXOPT_Clientes_02");

            // Column order matters for seeks: a filter on WhatsAppPrefijo alone can use this
            // index, while a filter on WhatsAppNumero alone cannot.
            entity.HasIndex(e => new { e.WhatsAppPrefijo, e.WhatsAppNumero }, "IXOPT_Clientes_03");

            entity.HasIndex(e => e.Email, "IXOPT_Clientes_04");

            entity.Property(e => e.IdCliente)
                .HasMaxLength(20)
                .HasColumnName("idCliente");
            // The cast makes the default a byte, matching the property's type. EF Core rejects a
            // default whose type differs from the property, so an int literal here would fail when
            // the model is built.
            entity.Property(e => e.Activo).HasDefaultValue((byte)1);
            // SQL Server money keeps four decimal places, so any decimal digits after the fourth
            // are not stored. The same applies to every money column below, including the balance
            // and percentage fields.
            entity.Property(e => e.AutorizarPorcentajeDescuento).HasColumnType("money");
            entity.Property(e => e.AutorizarPorcentajeDescuentoFecha).HasColumnType("datetime");
            entity.Property(e => e.AutorizarPorcentajeDescuentoPor).HasMaxLength(12);
            entity.Property(e => e.AwebpermitirPedidos)
                .HasDefaultValue((byte)1)
                .HasColumnName("AWEBPermitirPedidos");
            entity.Property(e => e.B2bGrupoSeguridad)
                .HasMaxLength(12)
                .HasColumnName("b2bGrupoSeguridad");
            entity.Property(e => e.B2bLista1)
                .HasMaxLength(12)
                .HasColumnName("b2bLista1");
            entity.Property(e => e.B2bPctRegalia)
                .HasColumnType("money")
                .HasColumnName("b2bPctRegalia");
            entity.Property(e => e.B2bUltimaConexion)
                .HasColumnType("datetime")
                .HasColumnName("b2bUltimaConexion");
            entity.Property(e => e.B2bZonaLibre).HasColumnName("b2bZonaLibre");
            entity.Property(e => e.Descripcion).HasMaxLength(125);
            entity.Property(e => e.Direccion).HasMaxLength(255);
            entity.Property(e => e.Email)
                .HasMaxLength(100)
                .HasColumnName("email");
            entity.Property(e => e.EsquemaRetencion).HasMaxLength(12);
            entity.Property(e => e.Fax).HasMaxLength(50);
            // SQL Server datetime stores time in steps of about three milliseconds and has a lower
            // bound far above DateTime.MinValue, so an unset non-nullable DateTime cannot be saved
            // into any datetime column here.
            entity.Property(e => e.FechaInicio).HasColumnType("datetime");
            entity.Property(e => e.FechaSaldoActualizado).HasColumnType("datetime");
            entity.Property(e => e.FechaUltimoPago).HasColumnType("datetime");
            entity.Property(e => e.IdCiudad)
                .HasMaxLength(40)
                .HasColumnName("idCiudad");
            entity.Property(e => e.IdDepositoMvg)
                .HasMaxLength(12)
                .HasColumnName("idDepositoMVG");
            entity.Property(e => e.IdEstado)
                .HasMaxLength(12)
                .HasColumnName("idEstado");
            entity.Property(e => e.IdGrupoCliente)
                .HasMaxLength(12)
                .HasColumnName("idGrupoCliente");
            entity.Property(e => e.IdLoteTransporte).HasColumnName("idLoteTransporte");
            entity.Property(e => e.IdZona)
                .HasMaxLength(12)
                .HasColumnName("idZona");
            entity.Property(e => e.LimiteCredito).HasColumnType("money");
            entity.Property(e => e.ListaDePreciosAsignada).HasMaxLength(12);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.MpObservacionesModalidad)
                .HasMaxLength(40)
                .HasColumnName("mpObservacionesModalidad");
            entity.Property(e => e.MpSerialEquipo)
                .HasMaxLength(25)
                .HasColumnName("mpSerialEquipo");
            entity.Property(e => e.MpUltimaPlanilla).HasColumnName("mpUltimaPlanilla");
            entity.Property(e => e.MpUltimoMovilAsignado)
                .HasMaxLength(13)
                .HasColumnName("mpUltimoMovilAsignado");
            entity.Property(e => e.Observaciones).HasMaxLength(255);
            entity.Property(e => e.P3CantidadLineas).HasColumnName("p3CantidadLineas");
            entity.Property(e => e.P3FechaCorte).HasColumnName("p3FechaCorte");
            entity.Property(e => e.P3NumeroCuenta)
                .HasMaxLength(9)
                .HasColumnName("p3NumeroCuenta");
            entity.Property(e => e.P3PersonaContacto)
                .HasMaxLength(65)
                .HasColumnName("p3PersonaContacto");
            entity.Property(e => e.PctRegalia).HasColumnType("money");
            entity.Property(e => e.PersonaContacto).HasMaxLength(100);
            entity.Property(e => e.PersonalAsignado).HasMaxLength(12);
            entity.Property(e => e.Referencia).HasMaxLength(30);
            entity.Property(e => e.Representante).HasMaxLength(125);
            entity.Property(e => e.Rif)
                .HasMaxLength(20)
                .HasColumnName("RIF");
            // RWVS is a rowversion that the server changes on every update, and EF Core adds it to
            // the WHERE clause of updates and deletes. Example: two contexts load the same client
            // with RWVS A; the first saves and the server sets RWVS to B; the second's UPDATE with
            // WHERE RWVS = A matches zero rows, so SaveChanges throws
            // DbUpdateConcurrencyException.
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Saldo).HasColumnType("money");
            entity.Property(e => e.SaldoVencido).HasColumnType("money");
            entity.Property(e => e.SaldoVencido30).HasColumnType("money");
            entity.Property(e => e.SaldoVencido60).HasColumnType("money");
            entity.Property(e => e.SaldoVencido90).HasColumnType("money");
            entity.Property(e => e.TaxExemptionNumber).HasMaxLength(20);
            entity.Property(e => e.Telefonos).HasMaxLength(125);
            entity.Property(e => e.VendedorPredeterminado).HasMaxLength(12);
            entity.Property(e => e.WhatsAppNumero).HasMaxLength(10);
            entity.Property(e => e.WhatsAppPrefijo).HasMaxLength(3);
        });

        modelBuilder.Entity<Companias>(entity =>
        {
            // No constraint name is given here, unlike most keys in this model, so a generated
            // schema uses EF Core's conventional primary key name for Companias.
            entity.HasKey(e => e.IdCompania);

            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.ClientesRetieneIvapct)
                .HasColumnType("money")
                .HasColumnName("ClientesRetieneIVAPct");
            // Required with a database default: a null Descripcion on insert is left out of the
            // INSERT, so the database stores DEF instead of failing.
            entity.Property(e => e.Descripcion)
                .IsRequired()
                .HasMaxLength(2000)
                .HasDefaultValue("DEF");
            // ntext is an unbounded legacy text type. SQL Server cannot compare it with = or sort
            // on it, so a LINQ filter or OrderBy on Direccion, Email, NombreComercial, Rif or
            // Telefonos fails when it is translated.
            entity.Property(e => e.Direccion).HasColumnType("ntext");
            entity.Property(e => e.Email).HasColumnType("ntext");
            // A new company with no IdMoneda gets the currency code VEF from the database default,
            // and that code must exist in Monedas for the foreign key below to accept the row.
            entity.Property(e => e.IdMoneda)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("VEF")
                .HasColumnName("idMoneda");
            entity.Property(e => e.IdPais)
                .IsRequired()
                .HasMaxLength(2)
                .HasDefaultValue("VE")
                .HasColumnName("idPais");
            entity.Property(e => e.IdProveedor)
                .HasMaxLength(20)
                .HasColumnName("idProveedor");
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.NombreComercial).HasColumnType("ntext");
            // Personeria defaults to 1 in the database when EF Core leaves the column out on
            // insert.
            entity.Property(e => e.Personeria).HasDefaultValue(1);
            entity.Property(e => e.PlanDeCuentas).HasMaxLength(12);
            entity.Property(e => e.RetencionIslraclientesJuridicos)
                .HasMaxLength(12)
                .HasColumnName("RetencionISLRAClientesJuridicos");
            entity.Property(e => e.RetieneIvaaproveedores).HasColumnName("RetieneIVAAProveedores");
            entity.Property(e => e.RetieneIvaaproveedoresDesde)
                .HasColumnType("datetime")
                .HasColumnName("RetieneIVAAProveedoresDesde");
            entity.Property(e => e.Rif)
                .HasColumnType("ntext")
                .HasColumnName("RIF");
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Telefonos).HasColumnType("ntext");

            // ClientSetNull puts no cascade in the database. Because IdMoneda is required, a
            // Monedas row still referenced by any company cannot be deleted until those companies
            // point to another currency.
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.Companias)
                .HasForeignKey(d => d.IdMoneda)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Companias_Monedas");

            // No delete behavior is given, so EF Core's convention decides it from IdProveedor's
            // nullability: cascade if the property is required, client set-null if it is optional.
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Companias)
                .HasForeignKey(d => d.IdProveedor)
                .HasConstraintName("FK_Companias_Proveedores");
        });

        modelBuilder.Entity<CompaniasResponsabilidades>(entity =>
        {
            // Composite keys take their values in the declared order, so Find for this entity
            // needs the company id first and the responsibility id second.
            entity.HasKey(e => new { e.IdCompania, e.IdResponsabilidad }).HasName("aaaaaCompaniasResponsabilidades_PK");

            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.IdResponsabilidad)
                .HasMaxLength(50)
                .HasColumnName("idResponsabilidad");

            // IdCompania is part of the key and cannot be null, so by convention this relationship
            // cascades: deleting a company through EF Core also deletes its tracked responsibility
            // rows.
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasResponsabilidades)
                .HasForeignKey(d => d.IdCompania)
                .HasConstraintName("FK_CompaniasResponsabilidades_idCompania");
        });

        modelBuilder.Entity<CompaniasSede>(entity =>
        {
            // A site is identified by the pair (IdCompania, IdCompaniaSede). The same
            // IdCompaniaSede can repeat under different companies, and every dependent below
            // refers to a site through both columns.
            entity.HasKey(e => new { e.IdCompania, e.IdCompaniaSede }).HasName("aaaaaCompaniaSede_PK");

            // Leading with Grupo lets sites be found by group and then by company; Orden has its
            // own index for sorting sites.
            entity.HasIndex(e => new { e.Grupo, e.IdCompania, e.IdCompaniaSede }, "IXOPT_CompaniasSede_01");

            entity.HasIndex(e => e.Orden, "IXOPT_CompaniasSede_02");

            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.IdCompaniaSede)
                .HasMaxLength(12)
                .HasColumnName("idCompaniaSede");
            // Both automatic-closing settings default to -1 in the database when not supplied on
            // insert.
            entity.Property(e => e.CierreDeMesAutomatico).HasDefaultValue(-1);
            entity.Property(e => e.CierreDeQuincenaAutomatico).HasDefaultValue(-1);
            entity.Property(e => e.CiudadMembrete)
                .IsRequired()
                .HasMaxLength(50)
                .HasDefaultValue("CARACAS");
            entity.Property(e => e.Descripcion)
                .IsRequired()
                .HasMaxLength(2000)
                .HasDefaultValue("DEF");
            entity.Property(e => e.Direccion)
                .IsRequired()
                .HasColumnType("ntext");
            entity.Property(e => e.EncDoc1).HasMaxLength(255);
            entity.Property(e => e.EncDoc2).HasMaxLength(255);
            entity.Property(e => e.EncDoc3).HasMaxLength(255);
            entity.Property(e => e.FechaCierreManual).HasColumnType("datetime");
            entity.Property(e => e.FechaInicio).HasColumnType("datetime");
            entity.Property(e => e.Grupo)
                .IsRequired()
                .HasMaxLength(15)
                .HasDefaultValue("Empresas");
            entity.Property(e => e.IdCliente)
                .HasMaxLength(20)
                .HasColumnName("idCliente");
            entity.Property(e => e.IdClienteSede)
                .HasMaxLength(12)
                .HasColumnName("idClienteSede");
            entity.Property(e => e.IdEstado)
                .HasMaxLength(2)
                .HasColumnName("idEstado");
            entity.Property(e => e.IdMunicipio)
                .HasMaxLength(20)
                .HasColumnName("idMunicipio");
            entity.Property(e => e.IdPais)
                .HasMaxLength(2)
                .HasColumnName("idPais");
            entity.Property(e => e.IdParroquia)
                .HasMaxLength(20)
                .HasColumnName("idParroquia");
            // Inv is required and is the foreign key to Inventarios configured at the end of this
            // block, so every site must name an existing inventory.
            entity.Property(e => e.Inv)
                .IsRequired()
                .HasMaxLength(12);
            entity.Property(e => e.LicoresRegionHacienda).HasMaxLength(100);
            entity.Property(e => e.LicoresRegistroExpendio).HasMaxLength(50);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Orden).HasDefaultValue(100);
            entity.Property(e => e.PieDoc1).HasMaxLength(255);
            entity.Property(e => e.PieDoc2).HasMaxLength(255);
            entity.Property(e => e.PieDoc3).HasMaxLength(255);
            entity.Property(e => e.PtoCompania).HasMaxLength(12);
            entity.Property(e => e.PtoInv).HasMaxLength(12);
            entity.Property(e => e.PtoNombre).HasMaxLength(12);
            entity.Property(e => e.PtoPerteneceAorganizacion).HasColumnName("PtoPerteneceAOrganizacion");
            entity.Property(e => e.PtoSede).HasMaxLength(12);
            // ValueGeneratedNever comes after the default, so EF Core always sends this column on
            // insert, even when the value is false. The database default of true then applies only
            // to inserts made outside EF Core that omit the column.
            entity.Property(e => e.PtoSoloListasDePreciosAweb)
                .HasDefaultValue(true)
                .ValueGeneratedNever()
                .HasColumnName("PtoSoloListasDePreciosAWEB");
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Telefonos)
                .IsRequired()
                .HasColumnType("ntext");
            entity.Property(e => e.UbicacionSegunDb).HasColumnName("UbicacionSegunDB");
            entity.Property(e => e.VinculadoCliente).HasMaxLength(20);
            entity.Property(e => e.VinculadoClienteSede).HasMaxLength(12);

            // IdCompania is part of the site key, so this relationship cascades by convention:
            // deleting a company through EF Core deletes its tracked sites, and those deletions
            // carry on to the dependents of each site that also cascade.
            entity.HasOne(d => d.IdCompaniaNavigation).WithMany(p => p.CompaniasSede)
                .HasForeignKey(d => d.IdCompania)
                .HasConstraintName("FK_CompaniasSede_Companias");

            // With ClientSetNull and a required Inv, an inventory still used by any site cannot be
            // deleted until those sites are moved to another inventory.
            entity.HasOne(d => d.InvNavigation).WithMany(p => p.CompaniasSede)
                .HasForeignKey(d => d.Inv)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CompaniasSede_Inventarios");
        });

        modelBuilder.Entity<CompaniasUsuarios>(entity =>
        {
            // A user's assignment is keyed per company and per site, so one user can have several
            // rows, one for each site. Find takes the values in the order company, site, user.
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdUsuario }).HasName("aaaaaCompaniasUsuarios_PK");

            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            // The site part of the key has a database default of DEF, so an insert that omits the
            // column is stored under site DEF; a site (IdCompania, DEF) must then exist for the
            // foreign key below.
            entity.Property(e => e.IdSedeCompania)
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("idSedeCompania");
            entity.Property(e => e.IdUsuario)
                .HasMaxLength(12)
                .HasColumnName("idUsuario");
            // The property names drop the underscores that the real column names keep, so raw SQL
            // against this table must use Estado_Servicio and Estado_Venta.
            entity.Property(e => e.EstadoServicio).HasColumnName("Estado_Servicio");
            entity.Property(e => e.EstadoVenta).HasColumnName("Estado_Venta");
            entity.Property(e => e.TablaComisionServicio)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("TablaComision_Servicio");
            entity.Property(e => e.TablaComisionVenta)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("TablaComision_Venta");

            // IdUsuario is part of the key, so by convention deleting a user through EF Core
            // cascades to the user's tracked company assignments.
            entity.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.CompaniasUsuarios)
                .HasForeignKey(d => d.IdUsuario)
                .HasConstraintName("FK_CompaniasUsuarios_Usuarios");

            // The composite foreign key must match CompaniasSede's key in the same order, company
            // then site. Both columns are key columns, so the relationship is required and
            // cascades by convention.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.CompaniasUsuarios)
                .HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania })
                .HasConstraintName("FK_CompaniasUsuarios_CompaniasSede");
        });

        modelBuilder.Entity<DetalleArbol>(entity =>
        {
            // No relationships are configured for DetalleArbol; Padre and IdRama are plain
            // columns, so any tree built from them is assembled by the code that reads them.
            entity.HasKey(e => new { e.IdCategoria, e.IdModulo }).HasName("aaaaaDetalleArbol_PK");

            entity.HasIndex(e => e.Nombre, "IX_DetalleArbol_Nombre");

            entity.HasIndex(e => e.Orden, "IX_DetalleArbol_Orden");

            entity.HasIndex(e => e.Padre, "IX_DetalleArbol_Padre");

            entity.Property(e => e.IdCategoria).HasColumnName("idCategoria");
            entity.Property(e => e.IdModulo)
                .HasMaxLength(12)
                .HasColumnName("idModulo");
            entity.Property(e => e.Descripcion).HasColumnType("ntext");
            entity.Property(e => e.IdRama).HasColumnName("idRama");
            entity.Property(e => e.Nombre).HasMaxLength(100);
            // Orden takes a maximum length, so it is stored as text or binary rather than as a
            // number. Sorting on it compares stored values, and as text 10 sorts before 9.
            entity.Property(e => e.Orden).HasMaxLength(100);
            entity.Property(e => e.Ruta).HasMaxLength(500);
            entity.Property(e => e.UltimaVisita).HasColumnType("datetime");
        });

        modelBuilder.Entity<Grupos>(entity =>
        {
            entity.HasKey(e => e.IdGrupo).HasName("aaaaaGrupos_PK");

            entity.Property(e => e.IdGrupo)
                .HasMaxLength(12)
                .HasColumnName("idGrupo");
            entity.Property(e => e.B2bGrupoSeguridad)
                .HasMaxLength(12)
                .HasColumnName("b2bGrupoSeguridad");
            entity.Property(e => e.Descripcion).HasMaxLength(50);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            // The cast to byte matches the property's type, as EF Core requires for
            // HasDefaultValue.
            entity.Property(e => e.TieneUsuarios).HasDefaultValue((byte)1);
        });

        modelBuilder.Entity<GruposAreaDeTrabajo>(entity =>
        {
            // One row per group, module and area; Find takes the values in that order.
            entity.HasKey(e => new { e.IdGrupo, e.IdModulo, e.IdArea }).HasName("aaaaaGruposAreaDeTrabajo_PK");

            entity.Property(e => e.IdGrupo)
                .HasMaxLength(12)
                .HasColumnName("idGrupo");
            entity.Property(e => e.IdModulo)
                .HasMaxLength(12)
                .HasColumnName("idModulo");
            entity.Property(e => e.IdArea).HasColumnName("idArea");
            // The server's current time is stored when the row is inserted without a creation
            // date, and EF Core reads the value back after saving.
            entity.Property(e => e.CreadoFecha)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.CreadoPor).HasMaxLength(12);

            // IdGrupo is part of the key, so deleting a group through EF Core cascades to its
            // tracked work-area rows.
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.GruposAreaDeTrabajo)
                .HasForeignKey(d => d.IdGrupo)
                .HasConstraintName("FK_GruposAreaDeTrabajo_Grupos");
        });

        modelBuilder.Entity<GruposPermisos>(entity =>
        {
            // No relationships are configured here: GrupoPunto, GrupoOrigen and GrupoDelegado are
            // plain key columns, so nothing in the model checks them against Grupos or Puntos.
            entity.HasKey(e => new { e.GrupoPunto, e.GrupoOrigen, e.GrupoDelegado }).HasName("aaaaaGruposPermisos_PK");

            entity.Property(e => e.GrupoPunto)
                .HasMaxLength(12)
                .HasDefaultValue("DEF");
            entity.Property(e => e.GrupoOrigen).HasMaxLength(12);
            entity.Property(e => e.GrupoDelegado).HasMaxLength(12);
        });

        modelBuilder.Entity<InstanciaDb>(entity =>
        {
            // The property is named InstanciaDb1 because C# forbids a member named the same as its
            // enclosing type; the column keeps the name InstanciaDB.
            entity.HasKey(e => e.InstanciaDb1).HasName("aaaaaInstanciaDB_PK");

            // The table name is set explicitly here instead of coming from the DbSet property name
            // InstanciaDb.
            entity.ToTable("InstanciaDB");

            // ValueGeneratedNever means the caller must set the key before adding a row, and EF
            // Core sends it as given instead of expecting the database to generate it.
            entity.Property(e => e.InstanciaDb1)
                .ValueGeneratedNever()
                .HasColumnName("InstanciaDB");
        });

        modelBuilder.Entity<Inventarios>(entity =>
        {
            entity.HasKey(e => e.IdInventario).HasName("aaaaaInventarios_PK");

            entity.Property(e => e.IdInventario)
                .HasMaxLength(12)
                .HasColumnName("idInventario");
            // Creado is filled by the server at insert time when the entity leaves it at its
            // default.
            entity.Property(e => e.Creado)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.Descripcion)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
        });

        modelBuilder.Entity<Monedas>(entity =>
        {
            entity.HasKey(e => e.IdMoneda).HasName("aaaaaMonedas_PK");

            entity.Property(e => e.IdMoneda)
                .HasMaxLength(12)
                .HasColumnName("idMoneda");
            entity.Property(e => e.FactorConversion).HasColumnType("money");
            // The three alternative and market factors default to 1 in the database, while
            // FactorConversion has no default. An insert that leaves it at its CLR default stores
            // that value, which is zero for a non-nullable decimal.
            entity.Property(e => e.FactorConversionAlternativo)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FactorConversionMercadoActual)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FactorConversionMercadoActual2)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            // The market-factor date defaults to the server's current time when a currency row is
            // inserted without one.
            entity.Property(e => e.FactorConversionMercadoFecha)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.Minimo).HasColumnType("money");
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Simbolo).HasMaxLength(5);
        });

        modelBuilder.Entity<MonedasCompaniasSede>(entity =>
        {
            // Keyed by currency, company and site, and carrying the same factor columns and
            // defaults as Monedas. Find takes the values in the order currency, company, site.
            entity.HasKey(e => new { e.IdMoneda, e.IdCompania, e.IdSedeCompania }).HasName("aaaaaMonedasCompaniaSede_PK");

            entity.Property(e => e.IdMoneda)
                .HasMaxLength(12)
                .HasColumnName("idMoneda");
            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.IdSedeCompania)
                .HasMaxLength(12)
                .HasColumnName("idSedeCompania");
            entity.Property(e => e.FactorConversion).HasColumnType("money");
            entity.Property(e => e.FactorConversionAlternativo)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FactorConversionMercadoActual)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FactorConversionMercadoActual2)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FactorConversionMercadoFecha)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.FactorConversionSoloPagoMonedaExtranjera).HasDefaultValue(true);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");

            // IdMoneda is a key column, so by convention deleting a currency through EF Core
            // cascades to its tracked per-site rows.
            entity.HasOne(d => d.IdMonedaNavigation).WithMany(p => p.MonedasCompaniasSede)
                .HasForeignKey(d => d.IdMoneda)
                .HasConstraintName("FK_MonedasCompaniasSede_Monedas");

            // The foreign key columns are part of the key and can never be null, and ClientSetNull
            // adds no database cascade. So a site that still has currency rows cannot be deleted
            // until those rows are removed first.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.MonedasCompaniasSede)
                .HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania })
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_MonedasCompaniasSede_CompaniasSede");
        });

        modelBuilder.Entity<Permisos>(entity =>
        {
            // The key order is GrupoCliente, IdGrupo, Permiso, IdModulo, and Find must receive the
            // values in that order.
            entity.HasKey(e => new { e.GrupoCliente, e.IdGrupo, e.Permiso, e.IdModulo }).HasName("aaaaaPermisos_PK");

            entity.HasIndex(e => e.IdGrupo, "IXOPT_Permisos_001");

            // This index leads with IdGrupo, which the key does not, so queries for all
            // permissions of one group can seek on it.
            entity.HasIndex(e => new { e.IdGrupo, e.GrupoCliente, e.Permiso, e.IdModulo }, "IXOPT_Permisos_002");

            entity.Property(e => e.GrupoCliente).HasMaxLength(12);
            entity.Property(e => e.IdGrupo)
                .HasMaxLength(12)
                .HasColumnName("idGrupo");
            entity.Property(e => e.IdModulo)
                .HasMaxLength(12)
                .HasColumnName("idModulo");
            entity.Property(e => e.Creado)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            // IdPermiso is not part of the key, but EF Core expects the database to produce it on
            // insert. It leaves the column out when the property holds its default and reads the
            // generated value back after SaveChanges.
            entity.Property(e => e.IdPermiso)
                .ValueGeneratedOnAdd()
                .HasColumnName("idPermiso");

            // IdGrupo is a key column, so deleting a group through EF Core cascades to its tracked
            // permissions.
            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.Permisos)
                .HasForeignKey(d => d.IdGrupo)
                .HasConstraintName("FK_Permisos_Grupos");
        });

        modelBuilder.Entity<Personal>(entity =>
        {
            entity.HasKey(e => e.IdPersonal).HasName("aaaaaPersonal_PK");

            // Indexes the Oculto flag alone so staff can be filtered by it.
            entity.HasIndex(e => e.Oculto, "IXOPT_Personal_02");

            entity.Property(e => e.IdPersonal)
                .HasMaxLength(12)
                .HasColumnName("idPersonal");
            entity.Property(e => e.BioHuella).HasMaxLength(255);
            entity.Property(e => e.Cargo).HasMaxLength(50);
            entity.Property(e => e.Cedula).HasMaxLength(16);
            entity.Property(e => e.ClienteRelacionado).HasMaxLength(20);
            entity.Property(e => e.Direccion).HasMaxLength(255);
            entity.Property(e => e.Email)
                .HasMaxLength(75)
                .HasColumnName("email");
            entity.Property(e => e.FechaNacimiento).HasColumnType("datetime");
            entity.Property(e => e.FechaSaldoActualizado).HasColumnType("datetime");
            entity.Property(e => e.FechaUltimoPago).HasColumnType("datetime");
            // Both IncluirEnControlDeAsistencia and SexoMasculino get true from the database when
            // EF Core leaves them out on insert.
            entity.Property(e => e.IncluirEnControlDeAsistencia).HasDefaultValue(true);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Nombre)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.OcultoDesde).HasMaxLength(40);
            entity.Property(e => e.OcultoFecha).HasColumnType("datetime");
            entity.Property(e => e.OcultoPor).HasMaxLength(12);
            entity.Property(e => e.ProveedorRelacionado).HasMaxLength(20);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Saldo).HasColumnType("money");
            entity.Property(e => e.SaldoVencido).HasColumnType("money");
            entity.Property(e => e.SaldoVencido30).HasColumnType("money");
            entity.Property(e => e.SaldoVencido60).HasColumnType("money");
            entity.Property(e => e.SaldoVencido90).HasColumnType("money");
            entity.Property(e => e.SexoMasculino).HasDefaultValue(true);
            entity.Property(e => e.Telefonos).HasMaxLength(75);
            entity.Property(e => e.WhatsAppNumero).HasMaxLength(10);
            entity.Property(e => e.WhatsAppPrefijo).HasMaxLength(3);
        });

        modelBuilder.Entity<PersonalCompaniaSede>(entity =>
        {
            // Links one staff member to one company site; Find takes the values in the order staff
            // member, company, site.
            entity.HasKey(e => new { e.IdPersonal, e.IdCompania, e.IdSedeCompania }).HasName("aaaaaPersonalCompaniaSede_PK");

            entity.HasIndex(e => e.EstadoVenta, "IXOPT_PersonalCompaniaSede_01");

            entity.HasIndex(e => e.EstadoServicio, "IXOPT_PersonalCompaniaSede_02");

            // The two single-column indexes serve filters on one state each, and this pair serves
            // filters that start with EstadoVenta.
            entity.HasIndex(e => new { e.EstadoVenta, e.EstadoServicio }, "IXOPT_PersonalCompaniaSede_03");

            entity.Property(e => e.IdPersonal)
                .HasMaxLength(12)
                .HasColumnName("idPersonal");
            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.IdSedeCompania)
                .HasMaxLength(12)
                .HasColumnName("idSedeCompania");
            entity.Property(e => e.Creado)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.EstadoServicio).HasColumnName("Estado_Servicio");
            entity.Property(e => e.EstadoTransportista).HasColumnName("Estado_Transportista");
            entity.Property(e => e.EstadoVenta).HasColumnName("Estado_Venta");
            entity.Property(e => e.RutaAsignada).HasMaxLength(12);
            entity.Property(e => e.TablaComisionServicio)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("TablaComision_Servicio");
            entity.Property(e => e.TablaComisionVenta)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("TablaComision_Venta");

            // Both relationships use key columns, so deleting either the staff member or the site
            // through EF Core cascades to these link rows.
            entity.HasOne(d => d.IdPersonalNavigation).WithMany(p => p.PersonalCompaniaSede)
                .HasForeignKey(d => d.IdPersonal)
                .HasConstraintName("FK_PersonalCompaniaSede_Personal");

            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.PersonalCompaniaSede)
                .HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania })
                .HasConstraintName("FK_PersonalCompaniaSede_CompaniaSede");
        });

        modelBuilder.Entity<Proveedores>(entity =>
        {
            entity.HasKey(e => e.IdProveedor).HasName("aaaaaProveedores_PK");

            // The index on Email is not unique, so several suppliers may share an address.
            entity.HasIndex(e => e.Email, "IXOPT_Proveedores_01");

            entity.Property(e => e.IdProveedor)
                .HasMaxLength(20)
                .HasColumnName("idProveedor");
            entity.Property(e => e.AgenteAduanalComision).HasColumnType("money");
            entity.Property(e => e.Categorizacion).HasMaxLength(75);
            entity.Property(e => e.CuentaRs01).HasMaxLength(50);
            entity.Property(e => e.CuentaRs02).HasMaxLength(50);
            entity.Property(e => e.Descripcion).HasMaxLength(110);
            entity.Property(e => e.Direccion).HasMaxLength(255);
            entity.Property(e => e.Email)
                .HasMaxLength(75)
                .HasColumnName("email");
            entity.Property(e => e.EsquemaRetencion).HasMaxLength(12);
            entity.Property(e => e.Fax).HasMaxLength(50);
            entity.Property(e => e.FechaSaldoActualizado).HasColumnType("datetime");
            entity.Property(e => e.FechaUltimoPago).HasColumnType("datetime");
            entity.Property(e => e.IdLoteTransporte).HasColumnName("idLoteTransporte");
            entity.Property(e => e.IdSincronizacion).HasColumnName("idSincronizacion");
            entity.Property(e => e.LicoresNumeroRegistro).HasMaxLength(50);
            entity.Property(e => e.LicoresProcedencia).HasMaxLength(100);
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Representante).HasMaxLength(75);
            entity.Property(e => e.Representante2).HasMaxLength(75);
            entity.Property(e => e.Rif)
                .HasMaxLength(20)
                .HasColumnName("RIF");
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.Saldo).HasColumnType("money");
            entity.Property(e => e.SaldoVencido).HasColumnType("money");
            entity.Property(e => e.SaldoVencido30).HasColumnType("money");
            entity.Property(e => e.SaldoVencido60).HasColumnType("money");
            entity.Property(e => e.SaldoVencido90).HasColumnType("money");
            entity.Property(e => e.SubTipoHechoEconomicoPredeterminado).HasMaxLength(12);
            entity.Property(e => e.Telefonos).HasMaxLength(75);
            entity.Property(e => e.TelefonosRepresentante).HasMaxLength(75);
            entity.Property(e => e.TelefonosRepresentante2).HasMaxLength(75);
            entity.Property(e => e.TipoFiscalProveedor).HasMaxLength(5);
            entity.Property(e => e.TipoHechoEconomicoPredeterminado).HasMaxLength(12);
            entity.Property(e => e.WebSite).HasMaxLength(125);
            entity.Property(e => e.WhatsAppNumero).HasMaxLength(10);
            entity.Property(e => e.WhatsAppPrefijo).HasMaxLength(3);
        });

        modelBuilder.Entity<Puntos>(entity =>
        {
            // Puntos has no Inventarios or Grupos relationship configured; IdGrupo, IdCliente and
            // IdSede are plain columns.
            entity.HasKey(e => e.IdPunto).HasName("aaaaaPuntos_PK");

            entity.Property(e => e.IdPunto)
                .HasMaxLength(12)
                .HasColumnName("idPunto");
            entity.Property(e => e.AccesoB2b)
                .HasDefaultValue(true)
                .HasColumnName("AccesoB2B");
            entity.Property(e => e.AccesoSincronizacion).HasDefaultValue(true);
            entity.Property(e => e.Activo).HasDefaultValue(true);
            entity.Property(e => e.Descripcion)
                .IsRequired()
                .HasMaxLength(125);
            entity.Property(e => e.FechaCreacion)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.FechaInicioReportes)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.IdCliente)
                .HasMaxLength(20)
                .HasColumnName("idCliente");
            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            // A point inserted without a group gets DEF from the database; no foreign key is
            // configured to check it against Grupos.
            entity.Property(e => e.IdGrupo)
                .IsRequired()
                .HasMaxLength(12)
                .HasDefaultValue("DEF")
                .HasColumnName("idGrupo");
            entity.Property(e => e.IdSede)
                .HasMaxLength(12)
                .HasColumnName("idSede");
            entity.Property(e => e.IdSedeCompania)
                .HasMaxLength(12)
                .HasColumnName("idSedeCompania");
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.PtoListaDePreciosCostoVenta).HasMaxLength(12);
            entity.Property(e => e.PtoListaDePreciosPreferida).HasMaxLength(12);
            entity.Property(e => e.PtoPerteneceAorganizacion).HasColumnName("PtoPerteneceAOrganizacion");
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.SoloListasDePreciosAweb).HasColumnName("SoloListasDePreciosAWEB");
            entity.Property(e => e.Telefonos).HasMaxLength(75);
            entity.Property(e => e.WhatsAppNumero).HasMaxLength(10);
            entity.Property(e => e.WhatsAppPrefijo).HasMaxLength(3);

            // The relationship is formed only when both IdCompania and IdSedeCompania are set, and
            // the pair must match an existing CompaniasSede key. Neither column is part of Puntos'
            // key, so the delete behavior follows EF Core's convention based on their nullability.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.Puntos)
                .HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania })
                .HasConstraintName("FK_Puntos_CompaniasSede");
        });

        modelBuilder.Entity<TasasDeCambio>(entity =>
        {
            // Fecha leads the key, so two rates for the same country, market and currency pair are
            // distinct only if their datetime values differ after rounding to datetime's
            // three-millisecond steps.
            entity.HasKey(e => new { e.Fecha, e.IdPais, e.IdMercado, e.MonedaLocal, e.MonedaExtranjera }).HasName("aaaaaTasasDeCambio_PK2");

            // This index puts the country, market and currency pair ahead of Fecha and FechaHasta,
            // so looking up one pair over a date range can seek on it, which the key's column
            // order does not allow.
            entity.HasIndex(e => new { e.IdPais, e.IdMercado, e.MonedaLocal, e.MonedaExtranjera, e.Fecha, e.FechaHasta }, "IXOPT_TasasDeCambio_01");

            entity.Property(e => e.Fecha).HasColumnType("datetime");
            entity.Property(e => e.IdPais)
                .HasMaxLength(2)
                .HasColumnName("idPais");
            // IdMercado is part of the key and defaults to DEF in the database when an insert
            // omits it.
            entity.Property(e => e.IdMercado)
                .HasMaxLength(4)
                .HasDefaultValue("DEF")
                .HasColumnName("idMercado");
            entity.Property(e => e.MonedaLocal).HasMaxLength(12);
            entity.Property(e => e.MonedaExtranjera).HasMaxLength(12);
            entity.Property(e => e.CreadoFecha)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.CreadoPor).HasMaxLength(12);
            // Factor defaults to 1 in the database when EF Core leaves it out of the insert.
            entity.Property(e => e.Factor)
                .HasDefaultValue(1m)
                .HasColumnType("money");
            entity.Property(e => e.FechaHasta).HasColumnType("datetime");
            entity.Property(e => e.ModificadoFecha).HasColumnType("datetime");
            entity.Property(e => e.ModificadoPor).HasMaxLength(12);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");

            // Two relationships to Monedas need separate inverse collections so EF Core can tell
            // them apart. Both foreign keys are required key columns with ClientSetNull, so a
            // currency used on either side of any rate cannot be deleted until those rates are
            // removed.
            entity.HasOne(d => d.MonedaExtranjeraNavigation).WithMany(p => p.TasasDeCambioMonedaExtranjeraNavigation)
                .HasForeignKey(d => d.MonedaExtranjera)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TasasDeCambio_MonedaExtranjera");

            entity.HasOne(d => d.MonedaLocalNavigation).WithMany(p => p.TasasDeCambioMonedaLocalNavigation)
                .HasForeignKey(d => d.MonedaLocal)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TasasDeCambio_MonedaLocal");
        });

        modelBuilder.Entity<Terceros>(entity =>
        {
            // The key constraint name here differs in spelling from the pattern used elsewhere in
            // this model; it only affects a generated schema.
            entity.HasKey(e => e.Id).HasName("aaaaTerceros_PK");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Apellidos)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.AprobadoFecha).HasColumnType("datetime");
            entity.Property(e => e.AprobadoPor).HasMaxLength(12);
            entity.Property(e => e.Cedula)
                .IsRequired()
                .HasMaxLength(20);
            entity.Property(e => e.Creado)
                .HasDefaultValueSql("(getdate())")
                .HasColumnType("datetime");
            entity.Property(e => e.DatosVerificadosFecha).HasColumnType("datetime");
            entity.Property(e => e.DatosVerificadosPor).HasMaxLength(12);
            // Apellidos, Cedula, Email and Nombres are all NOT NULL, so a Terceros row cannot be
            // saved without each of them.
            entity.Property(e => e.Email)
                .IsRequired()
                .HasMaxLength(75)
                .HasColumnName("email");
            entity.Property(e => e.FechaNacimiento).HasColumnType("datetime");
            entity.Property(e => e.IdProveedor)
                .HasMaxLength(20)
                .HasColumnName("idProveedor");
            entity.Property(e => e.Nombres)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.RecibirPagoBanco).HasMaxLength(12);
            entity.Property(e => e.RecibirPagoCodigoCuentaCliente).HasMaxLength(20);
            entity.Property(e => e.RecibirPagoWhatsAppNumero).HasMaxLength(10);
            entity.Property(e => e.RecibirPagoWhatsAppPrefijo).HasMaxLength(3);
            entity.Property(e => e.SuspendidoFecha).HasColumnType("datetime");
            entity.Property(e => e.SuspendidoPor).HasMaxLength(12);

            // No delete behavior is given, so the convention follows IdProveedor's nullability.
            entity.HasOne(d => d.IdProveedorNavigation).WithMany(p => p.Terceros)
                .HasForeignKey(d => d.IdProveedor)
                .HasConstraintName("FK_Terceros_Proveedor");
        });

        modelBuilder.Entity<TiposResponsabilidades>(entity =>
        {
            // No relationship to CompaniasResponsabilidades is configured, even though both carry
            // IdResponsabilidad with the same length; the model does not check one against the
            // other.
            entity.HasKey(e => new { e.IdPais, e.IdResponsabilidad }).HasName("aaaaaTiposReponsabilidades_PK");

            entity.Property(e => e.IdPais)
                .HasMaxLength(2)
                .HasColumnName("idPais");
            entity.Property(e => e.IdResponsabilidad)
                .HasMaxLength(50)
                .HasColumnName("idResponsabilidad");
            entity.Property(e => e.Descripcion)
                .IsRequired()
                .HasMaxLength(50);
        });

        modelBuilder.Entity<Usuarios>(entity =>
        {
            entity.HasKey(e => e.IdUsuario).HasName("aaaaaUsuarios_PK");

            // The index on IdGrupo serves the Grupos foreign key configured below.
            entity.HasIndex(e => e.IdGrupo, "IXFK_Usuarios_idGrupo");

            entity.HasIndex(e => e.UtilizaPin, "IXOPT_Usuarios_01");

            entity.HasIndex(e => new { e.PermitirAcceso, e.Msrid }, "IXOPT_Usuarios_02");

            entity.HasIndex(e => new { e.Email, e.PermitirAcceso }, "IXOPT_Usuarios_03");

            // Calling IsDescending with no arguments makes every column of the index descending,
            // so this index and IXOPT_Usuarios_01 both cover UtilizaPin in opposite orders.
            entity.HasIndex(e => e.UtilizaPin, "IXOPT_Usuarios_Pin").IsDescending();

            entity.HasIndex(e => e.UtilizaToken, "IXOPT_Usuarios_Token").IsDescending();

            entity.Property(e => e.IdUsuario)
                .HasMaxLength(12)
                .HasColumnName("idUsuario");
            entity.Property(e => e.AsignarVendedor).HasMaxLength(12);
            entity.Property(e => e.BioHuella).HasMaxLength(255);
            entity.Property(e => e.CambiarPwd).HasColumnName("CambiarPWD");
            entity.Property(e => e.Contrasena).HasMaxLength(255);
            entity.Property(e => e.Descripcion).HasMaxLength(75);
            entity.Property(e => e.Desde).HasMaxLength(45);
            entity.Property(e => e.Email)
                .HasMaxLength(100)
                .HasColumnName("email");
            entity.Property(e => e.FijarEnPuntosSyretroWeb).HasColumnName("FijarEnPuntosSyretroWEB");
            entity.Property(e => e.FijarEnTodosLosPuntosAweb)
                .HasDefaultValue(true)
                .HasColumnName("FijarEnTodosLosPuntosAWEB");
            entity.Property(e => e.IdGrupo)
                .HasMaxLength(12)
                .HasColumnName("idGrupo");
            entity.Property(e => e.Msrid)
                .HasMaxLength(100)
                .HasColumnName("MSRID");
            // image is an unbounded legacy binary type; like ntext, SQL Server cannot compare it
            // with = or sort on it.
            entity.Property(e => e.OpcionesMenu).HasColumnType("image");
            entity.Property(e => e.Pin).HasMaxLength(255);
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
            entity.Property(e => e.UltimoAcceso).HasColumnType("datetime");
            entity.Property(e => e.UsageData).HasColumnType("image");

            // Links a user to a Personal row through AsignarVendedor. The delete behavior follows
            // the convention for the property's nullability.
            entity.HasOne(d => d.AsignarVendedorNavigation).WithMany(p => p.Usuarios)
                .HasForeignKey(d => d.AsignarVendedor)
                .HasConstraintName("FK_Usuarios_Personal");

            entity.HasOne(d => d.IdGrupoNavigation).WithMany(p => p.Usuarios)
                .HasForeignKey(d => d.IdGrupo)
                .HasConstraintName("FK_Usuarios_Grupos");

            // A many-to-many between users and points with no join class: the join rows live in a
            // shared-type UsuariosPuntos table. Adding a Puntos to a user's IdPunto collection and
            // saving inserts a join row, and removing it deletes the row. Both join foreign keys
            // are key columns, so deleting a user or a point cascades to its join rows.
            entity.HasMany(d => d.IdPunto).WithMany(p => p.IdUsuario)
                .UsingEntity<Dictionary<string, object>>(
                    "UsuariosPuntos",
                    r => r.HasOne<Puntos>().WithMany()
                        .HasForeignKey("IdPunto")
                        .HasConstraintName("FK_UsuariosPuntos_Puntos"),
                    l => l.HasOne<Usuarios>().WithMany()
                        .HasForeignKey("IdUsuario")
                        .HasConstraintName("FK_UsuariosPuntos_Usuarios"),
                    j =>
                    {
                        // The join key (IdUsuario, IdPunto) stops the same user from being linked
                        // to the same point twice.
                        j.HasKey("IdUsuario", "IdPunto").HasName("aaaaaUsuariosPuntos_PK");
                        // The join columns are indexer properties on the dictionary entity, typed
                        // as string and sized to match the 12-character keys of Usuarios and
                        // Puntos.
                        j.IndexerProperty<string>("IdUsuario")
                            .HasMaxLength(12)
                            .HasColumnName("idUsuario");
                        j.IndexerProperty<string>("IdPunto")
                            .HasMaxLength(12)
                            .HasColumnName("idPunto");
                    });
        });

        modelBuilder.Entity<Valores>(entity =>
        {
            // Valores identifies each variable by a string of up to 50 characters.
            entity.HasKey(e => e.IdVariable).HasName("aaaaaValores_PK");

            entity.Property(e => e.IdVariable)
                .HasMaxLength(50)
                .HasColumnName("idVariable");
            entity.Property(e => e.Rwvs)
                .IsRequired()
                .IsRowVersion()
                .IsConcurrencyToken()
                .HasColumnName("RWVS");
        });

        modelBuilder.Entity<ValoresCompaniaSede>(entity =>
        {
            entity.HasKey(e => new { e.IdCompania, e.IdSedeCompania, e.IdVariable }).HasName("aaaaaValoresCompaniaSede_PK");

            entity.Property(e => e.IdCompania)
                .HasMaxLength(12)
                .HasColumnName("idCompania");
            entity.Property(e => e.IdSedeCompania)
                .HasMaxLength(12)
                .HasColumnName("idSedeCompania");
            // IdVariable here is limited to 12 characters, against 50 in Valores, and no
            // relationship links the two tables.
            entity.Property(e => e.IdVariable)
                .HasMaxLength(12)
                .HasColumnName("idVariable");
            // Tipo defaults to 1 in the database, and ValorBinario is an image column that cannot
            // be compared or sorted on the server.
            entity.Property(e => e.Tipo).HasDefaultValue(1);
            entity.Property(e => e.ValorBinario).HasColumnType("image");

            // Both foreign key columns belong to the key, so by convention deleting a site through
            // EF Core cascades to its tracked per-site values.
            entity.HasOne(d => d.CompaniasSede).WithMany(p => p.ValoresCompaniaSede)
                .HasForeignKey(d => new { d.IdCompania, d.IdSedeCompania })
                .HasConstraintName("FK_ValoresCompaniaSede_CompaniaSede");
        });

        // This runs after every entity above is configured, so the keyless FechaDb mapping is
        // added last and would override any earlier configuration of that entity.
        OnModelCreatingPartial(modelBuilder);
    }
}
