using System.Text.RegularExpressions;
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable CollectionNeverUpdated.Global

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Items
{
    public string IdItem { get; set; } = null!;

    public byte Activo { get; set; }

    public string Descripcion { get; set; } = null!;

    public string IdMarca { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public byte UsoInterno { get; set; }

    /// <summary>
    /// 0 = estándar
    /// 1 = servicio
    /// 2 = combustible
    /// 3 = caja
    /// </summary>
    public int TipoItem { get; set; }

    public string? MonedaExtranjera { get; set; }

    public byte OrigenItem { get; set; }

    public decimal FactorCambioUtilizado { get; set; }

    public string IdPatron { get; set; } = null!;

    public int? UsarPatronDesde { get; set; }

    public int? UsarPatronHasta { get; set; }

    public byte ModificarDescripcion { get; set; }

    public byte RequiereSeriales { get; set; }

    public byte Inventariar { get; set; }

    public string? EcAvance { get; set; }

    public byte RequiereSerialesCompuesto { get; set; }

    public byte CantidadAutomaticaCompuesto { get; set; }

    public byte Oculto { get; set; }

    public byte Exento { get; set; }

    public byte RevisarSerial { get; set; }

    /// <summary>
    /// ex Clase
    /// 0= Alimentos,..  + otras
    /// 1= Licores, Tabacos + otras
    /// 533 = LicoresAuto + Tabacos +Otras
    /// 554 = LicoresBlanco + Tabacos + Otras 
    /// 525 = Vinos + Tabacos + Otras
    /// 3= Licores + Otras
    /// Ley Vwz Clases i
    /// 1 Licores Imp. Int. + Otros
    /// 2 Aguardiente Imp. Int. + Otros
    /// 3 Aguardiente Blanco Imp. Int. + Otros
    /// 4 Licores Auto Imp. Int. + Otros
    /// 15 Vino Imp Int + Otros
    /// 16 Julio-2019 Tabacos + otros
    /// 17 Alimentos y Otros
    /// 23 Otros y Lubricantes
    /// nuevo 2020
    /// 24 	Alimentos, Lubricantes y Aditivos
    /// 25 	Alimentos, Licores y Aditivos
    /// 26 	Alimentos, Vinos y Aditivos
    /// 27 	Alimentos, Tabaco y Aditivos
    /// 28 	Alimentos y Aditivos
    /// 29 	Licores, Tabaco y Aditivos
    /// 30 	Licores y Aditivos
    /// 31 	Vinos, Tabaco y Aditivos
    /// 32 	Vinos y Aditivos
    /// 33 	Tabaco y Aditivos
    /// 34 	Lubricantes y Aditivos
    /// </summary>
    public int ClaseI { get; set; }

    /// <summary>
    /// Indica que tanto el md5origenImportar que vimos en item_prueba sirve también para rastrear el origen de importación de manera similar con item.
    /// </summary>
    public string? Md5origenImportar { get; set; }

    public int? Plu { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public DateTime FechaCreacion { get; set; }

    public int? FotoMb { get; set; }

    public decimal Contenido { get; set; }

    public string? RotuloContenido { get; set; }

    public decimal? GradoAlcoholico { get; set; }

    public decimal? Ial { get; set; }

    public string? OcultoPor { get; set; }

    public DateTime? OcultoFecha { get; set; }

    public string? OcultoDesde { get; set; }

    public string? Descripcion2 { get; set; }

    public string? ReferenciaFabrica { get; set; }

    public string? Color { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool CostoMonedaExtranjera { get; set; }

    /// <summary>
    /// 0 = no usar
    /// 1 = usar precios de compuesto y calcular el de los renglones de forma proporcional
    /// 2 = usar precios de los renglones del compuesto
    /// </summary>
    public int ManejoPreciosCompuestoVenta { get; set; }

    public decimal DensidadLiquidaGml { get; set; }

    public string? NombreCompletoPrincipal { get; set; }

    public string? AbreviaturaPrincipal { get; set; }

    public bool ImpuestoIvaPercibido { get; set; }

    public int? ClaseIbolsas { get; set; }

    public int? ClaseIinc { get; set; }

    public string? SerialPrefijoPredeterminado { get; set; }

    public int? SerialGeneracionDvModulo { get; set; }
    public string? SerialPrefijoMotorPredeterminado { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual Marcas IdMarcaNavigation { get; set; } = null!;

    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }

    public virtual ICollection<DatosItemsB2b> DatosItemsB2b { get; set; } = new List<DatosItemsB2b>();

    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalleIdItemNavigation { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalleIdRenglonNavigation { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<ItemCompuestoDetalleOpciones> ItemCompuestoDetalleOpciones { get; set; } = new List<ItemCompuestoDetalleOpciones>();

    public virtual ICollection<ItemsSolicitudAgregar> ItemsSolicitudAgregar { get; set; } = new List<ItemsSolicitudAgregar>();

    public virtual ICollection<ItemsUnidades> ItemsUnidades { get; set; } = new List<ItemsUnidades>();

    /// <summary>
    /// With Contenido 1 and label "und" or "Und" only the abbreviation is shown; other casings fall
    /// through. Otherwise, e.g. abbreviation "BOT", Contenido 0.75 and label "L" give "BOT 0.75L";
    /// the format drops trailing zeros, up to four decimals.
    /// </summary>
    public string ContenidoNetoCompleto => Contenido == 1 && (RotuloContenido == "und" || RotuloContenido == "Und") 
        ? AbreviaturaPrincipal! 
        : $"{AbreviaturaPrincipal} {Contenido:0.####}{RotuloContenido}";

    /// <summary>
    /// Joins brand, both descriptions and net content, then collapses every run of whitespace to
    /// one space and trims, so null or empty parts leave no doubled or edge spaces.
    /// </summary>
    public string DescripcionCompleta =>
        sWhitespace.Replace(
            $"{NombreMarcaCompleto} {Descripcion} {Descripcion2} {ContenidoNetoCompleto}", " ").Trim();

    /// <summary>
    /// True only when foreign-currency cost is set and OrigenItem is exactly 1.
    /// </summary>
    public bool CostoSeCalculaBaseMonedaExtranjera => CostoMonedaExtranjera && OrigenItem == 1;

    /// <summary>
    /// Brand "DEF" yields null so no brand appears in the description; when the brand navigation is
    /// not loaded, the raw IdMarca code is shown instead.
    /// </summary>
    public string? NombreMarcaCompleto =>
        IdMarca == "DEF" ? null : IdMarcaNavigation != null ? IdMarcaNavigation.Descripcion : IdMarca;

    /// <summary>
    /// Built once from the source-generated regex and shared by all instances.
    /// </summary>
    private static readonly Regex sWhitespace = RegexWhiteSpace();
    [GeneratedRegex(@"\s+")]
    private static partial Regex RegexWhiteSpace();
}
