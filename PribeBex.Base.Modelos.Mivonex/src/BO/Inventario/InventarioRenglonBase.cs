/*
 * Models one inventory movement line: item, warehouse, unit, layer, quantity, unit cost and
 * discount, plus per-line tax data for VAT and two consumption taxes. The loaders fill the line
 * from a stored MovimientoInventarioA row or from placeholder values, record the row id under a
 * fixed key in the GetClaves dictionary, and reset Dirty. Saving reloads that row by the stored
 * id, or creates a new one through FactoryInv when the line is not in the database, then writes
 * fields, the combined tax rate and the totals back. It saves in stages: the movement row first,
 * so its generated id can go to the pattern and compound detail rows, then the tax records.
 * Compound component lines live in DetalleCompuesto and are rebuilt either from stored detail rows
 * or from the item's compound definition.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Fichas.Renglones;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

public abstract class InventarioRenglonBase : RenglonBase
{
    /// <summary>
    /// Key of the movement id in the GetClaves dictionary. The loader writes it and
    /// IdMovimientoInventario reads it with TryGetValue, but saving an existing line indexes it
    /// directly, so a line that reports EstaEnDB must have it stored.
    /// </summary>
    private const string PUNTEROCLAVE = "idMovimientoInventario";
    private bool? _exentoInc;
    /// <summary>
    /// A null tax-data object means the line carries no data of that kind. The Tiene* flags below
    /// test exactly this, and saving skips that tax block.
    /// </summary>
    public DatosIva? DatosIncbpMi { get; protected set; }
    public DatosIva? DatosIncMi { get; protected set; }
    public DatosIva? DatosIvaMi { get; protected set; }
    /// <summary>
    /// When this rate reports Valido, saving writes its factor and currency code. Otherwise it
    /// writes a factor of 1 and no currency.
    /// </summary>
    public TasaDeCambio? TasaDeCambioPvp { get; protected set; }
    public TasaDeCambio? TasaDeCambioCosto { get; protected set; }

    [JsonIgnore] public bool Quitado { get; set; }

    public byte? UtilizaBalanzaVenta { get; set; }
    public decimal? ModoCantidadX1 { get; set; }
    public decimal? ModoCantidadY2 { get; set; }
    public decimal? ModoCantidadZ3 { get; set; }
    public string? SumarioCompuesto { get; set; }
    public string? SumarioCompuesto2 { get; set; }
    public bool TieneInfoIva => DatosIvaMi != null;
    public bool TieneInfoImpoConsumo => DatosIncMi != null;
    public bool TieneInfoImpoIncbp => DatosIncbpMi != null;
    /// <summary>
    /// Get-only, so callers and the loaders clear and refill this same list rather than replacing
    /// it.
    /// </summary>
    public List<InventarioRenglonCompuestoBase> DetalleCompuesto { get; } = new();
    private string? _item;
    public string? Item
    {
        get => _item;
        set
        {
            _item = value;
            OnPropertyChanged(nameof(Item));
        }
    }

    private string? _descripcion;

    public string? Descripcion
    {
        get => _descripcion;
        set
        {
            _descripcion = value;
            OnPropertyChanged(nameof(Descripcion));
        }
    }

    private string? almacen;

    public string? Almacen
    {
        get => almacen;
        set
        {
            almacen = value;
            OnPropertyChanged(nameof(Almacen));
        }
    }

    private string? _unidad;

    public string? Unidad
    {
        get => _unidad;
        set
        {
            _unidad = value;
            OnPropertyChanged(nameof(Unidad));
        }
    }

    private string? _capa;

    public string? Capa
    {
        get => _capa;
        set
        {
            _capa = value;
            OnPropertyChanged(nameof(Capa));
        }
    }

    private decimal _cantidad;

    public decimal Cantidad
    {
        // While patterns exist, this returns the pattern total, not the stored value. The setter
        // still writes _cantidad, so a value set now stays hidden until there are no patterns.
        // Saving reads this property, so the pattern total is what gets persisted.
        get => Patrones.HayPatron ? (decimal)Patrones.TotalCantidad! : _cantidad;
        set
        {
            _cantidad = value;
            OnPropertyChanged(nameof(Cantidad));
        }
    }

    private decimal _costoUnitario;
    public decimal CostoUnitario
    {
        get => _costoUnitario;
        set
        {
            _costoUnitario = value;
            OnPropertyChanged(nameof(CostoUnitario));
        }
    }

    private decimal _dctoUnit;

    public decimal DctoUnit
    {
        get => _dctoUnit;
        set
        {
            _dctoUnit = value;
            OnPropertyChanged(nameof(DctoUnit));
        }
    }

    private bool _descripciónModificada;

    public bool DescripciónModificada
    {
        get => _descripciónModificada;
        set => SetProperty(ref _descripciónModificada, value);
    }

    private bool _requiereSeriales;

    public bool RequiereSeriales
    {
        get => _requiereSeriales;
        set => SetProperty(ref _requiereSeriales, value);
    }

    private bool _exento;

    public bool Exento
    {
        get => _exento;
        set
        {
            _exento = value;
            OnPropertyChanged(nameof(Exento));
        }
    }

    public IvaClaseAlicuota ClaseI { get; set; }
    public IvaClaseAlicuota? ClaseIIncBp { get; set; }
    public IvaClaseAlicuota? ClaseIInc { get; set; }

    private InventarioRenglonPatronesBase? _patrones;
    /// <summary>
    /// Created on first access, so the Cantidad getter never dereferences a null pattern set.
    /// </summary>
    public InventarioRenglonPatronesBase Patrones => _patrones ??= new InventarioRenglonPatronesBase();
    public bool CostoModificadoManual { get; set; }

    [JsonIgnore]
    public int? IdMovimientoInventario
    {
        get
        {
            // Returns null until a loader has stored the key. The cast assumes GetClaves returns a
            // Dictionary<string, object> and the stored value is an int.
            if (((Dictionary<string, object>)GetClaves()).TryGetValue(PUNTEROCLAVE, out object? valor))
            {
                return (int)valor;
            }
            return default(int?);
        }
    }

    /// <summary>
    /// Sets the quantity, tax classes and rate, then spreads the line amount over the tax-data
    /// objects. DatosIvaMi must already be set, since it is dereferenced without a check. The
    /// consumption-tax objects are skipped when null.
    /// </summary>
    public virtual void EstablecerCantidadMonto(decimal cantidad, decimal precioBaseImponible, bool exentoIva,
        bool transaccionEnMonedaExtranjera,
        IvaClaseAlicuota? incClaseAlicuota, IvaClaseAlicuota? incbpClaseAlicuota,
        IvaClaseAlicuota ivaClaseAlicuota = IvaClaseAlicuota.General, TasaDeCambio? tasaDeCambio = null)
    {
        Cantidad = cantidad;
        Exento = exentoIva;
        ClaseI = ivaClaseAlicuota;
        ClaseIInc = incClaseAlicuota;
        ClaseIIncBp = incbpClaseAlicuota;
        TasaDeCambioPvp = tasaDeCambio;
        // Writes the backing field directly, so no change notification is raised for
        // CostoUnitario, unlike the other properties set above.
        _costoUnitario = precioBaseImponible;
        // An exempt line puts the whole amount in the exempt slot with a zero base; a taxable
        // line puts it in the base, followed by the quantity.
        if (exentoIva)
        {
            // Example: a price of 10 and quantity 3 give an exempt amount of 30 with base 0. On a
            // taxable line the same values give base 30 and exempt 0.
            DatosIvaMi!.EstablecerMontoUnico(0.00m, cantidad, precioBaseImponible * cantidad,
                ivaClaseAlicuota);
        }
        else
        {
            DatosIvaMi!.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0.00m,
                ivaClaseAlicuota);
        }
        // Under the General VAT class, the consumption-tax data receives the full base with the
        // General class. If incClaseAlicuota is also given, EstablecerMontoUnico is called on the
        // same object again with that class.
        if (ivaClaseAlicuota == IvaClaseAlicuota.General)
        {
            DatosIncMi?.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0.00m,
                IvaClaseAlicuota.General);
        }
        if (incClaseAlicuota != null)
        {
            DatosIncMi?.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0.00m,
                incClaseAlicuota.Value);
        }

        if (incbpClaseAlicuota != null)
        {
            DatosIncbpMi?.EstablecerMontoUnico(precioBaseImponible * cantidad, cantidad, 0.00m,
                incbpClaseAlicuota.Value);
        }
    }
    
    public async Task ProcesoContexto_ActualizarCosto(MivonexInvContext contextoDb,
        CancellationToken cancellationToken = default)
    {
        var itemSeleccionado = await contextoDb.ItemsUnidades.FirstOrDefaultAsync(
            x => x.IdItem == _item && x.IdUnidad == _unidad,
            cancellationToken);
    }

    /// <summary>
    /// SingleAsync throws when no row, or more than one, matches the id. The Include chain is
    /// needed because the description falls back to the item's own description through that
    /// navigation path.
    /// </summary>
    protected async Task<bool> ProcesoContexto_CargarEntidadMovimientoInventario(MivonexInvContext contextoDb,
        int codigoMovimientoInventario,
        Action<MovimientoInventarioA>? accion, Iva iva, Iva? inc, Iva incb,
        CancellationToken cancellationToken = default)
    {
        var lb = await contextoDb.MovimientoInventarioA
            .Include(mia => mia.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
            .Include(c=>c.MovimientoInventarioCompuestoDetalleA)
            .Include(cd => cd.MovimientoInventarioAComanderasDestino)
            .SingleAsync(x => x.IdMovimientoInventario == codigoMovimientoInventario, cancellationToken);
        ((Dictionary<string, object>)GetClaves())[PUNTEROCLAVE] = lb.IdMovimientoInventario;
        // Most fields below are written to backing fields, so they raise no change notification.
        // Item and Descripcion go through their setters and do raise one.
        Dirty = false;
        Item = lb.IdItem;
        DescripciónModificada = lb.TieneDescripcionPersonal == 1;
        Descripcion = DescripciónModificada
            ? lb.DescripcionPersonal
            : lb.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion;
        DatosIvaMi = iva.GetDatosIva();
        DatosIncMi = inc.GetDatosIva();
        DatosIncbpMi = incb.GetDatosIva();
        // A null stored class becomes enum value 0.
        ClaseI = (IvaClaseAlicuota)(lb.ClaseI ?? 0);
        _exento = lb.Exento == 1;
        // The tax base passed is the net cost total minus the net discount total. For example, 100
        // - 10 gives 90, with the stored quantity.
        DatosIvaMi.CargarMontoUnico((lb.CostoTotalNeto ?? 0.0m) - (lb.DescuentoTotalNeto ?? 0.0m),
            lb.Cant, _exento, ClaseI);
        _requiereSeriales = lb.RequiereSeriales == 1;
        almacen = lb.IdDeposito;
        _unidad = lb.IdUnidad;
        _cantidad = lb.Cant;
        _capa = lb.ItemCapaCodigo;
        _costoUnitario = lb.CostoUnitario ?? 0.00m;
        UtilizaBalanzaVenta = lb.UtilizaBalanzaVenta;
        _dctoUnit = lb.DescuentoUnitario ?? 0.0m;
        Quitado = lb.Quitado == 1;
        CostoModificadoManual = lb.CostoModificadoManual == 1;
        ModoCantidadX1 = lb.ModoCantX1;
        ModoCantidadY2 = lb.ModoCantY2;
        ModoCantidadZ3 = lb.ModoCantZ3;
        SumarioCompuesto = lb.SumarioOpcionesCompuesto;
        SumarioCompuesto2 = lb.SumarioOpcionesCompuesto2;
        // A blank currency code means the line has no foreign exchange rate. Otherwise the rate is
        // rebuilt from the stored factor and currency code.
        if (string.IsNullOrWhiteSpace(lb.ExtMoneda))
        {
            TasaDeCambioPvp = null;
        }
        else
        {
            TasaDeCambioPvp = new TasaDeCambio
            {
                Tasa = lb.ExtFactorCambio,
                Divisa = new Divisa { CodigoMoneda = lb.ExtMoneda }
            };
        }
        // Runs after every base field is filled and before the compound lines are rebuilt, so the
        // callback sees the loaded row with its included collections.
        accion?.Invoke(lb);
        DetalleCompuesto.Clear();
        // Each stored compound detail row becomes a fresh component line, replacing whatever
        // DetalleCompuesto held.
        foreach (MovimientoInventarioCompuestoDetalleA? entidad in lb.MovimientoInventarioCompuestoDetalleA.ToList())
        {
            var reng = new InventarioRenglonCompuestoBase();
            reng.ProcesoContexto_Cargar_Entidad(entidad);
            DetalleCompuesto.Add(reng);
        }
        return true;
    }

    /// <summary>
    /// Builds a placeholder line that touches no database. Its item, warehouse, unit and layer are
    /// all "DEF", and its description is chosen from the tax class. Exemption takes precedence over
    /// the class, so an exempt Tasa2 line reads "ARTICULO EXENTO".
    /// </summary>
    protected bool ProcesoContexto_CargarEntidadDummy(decimal costoUnitario, decimal cant,
        IvaClaseAlicuota ivaClaseAlicuota, bool ivaExento, Action? accion, Iva iva, Iva? inc, Iva incb,
        CancellationToken cancellationToken = default)
    {
        Dirty = false;
        Item = "DEF";
        DescripciónModificada = false;
        Descripcion = ivaExento ? "ARTICULO EXENTO" : ivaClaseAlicuota switch
        {
            IvaClaseAlicuota.General => "ARTICULO TASA GENERAL",
            IvaClaseAlicuota.Tasa2 => "ARTICULO TASA 2",
            IvaClaseAlicuota.Tasa3 => "ARTICULO TASA 3",
            _ => "ARTICULO"
        };
        DatosIvaMi = iva.GetDatosIva();
        DatosIncMi = inc.GetDatosIva();
        DatosIncbpMi = incb.GetDatosIva();
        ClaseI = ivaClaseAlicuota;
        _exento = ivaExento;
        DatosIvaMi.CargarMontoUnico(costoUnitario, cant, _exento, ClaseI);
        _requiereSeriales = false;
        almacen = "DEF";
        _unidad = "DEF";
        _cantidad = cant;
        _capa = "DEF";
        _costoUnitario = costoUnitario;
        UtilizaBalanzaVenta = 0;
        _dctoUnit = 0.0m;
        Quitado = false;
        CostoModificadoManual = false;
        TasaDeCambioPvp = null;
        accion?.Invoke();
        DetalleCompuesto.Clear();
        return true;
    }

    /// <summary>
    /// Returns true without writing anything when the line is already stored, not dirty, and
    /// ignorarDirty is false. Otherwise it reloads or creates the row, copies the line into it, and
    /// saves in three rounds.
    /// </summary>
    protected async Task<bool> ProcesoContexto_GuardarEntidadMovimientoInventario(MivonexInvContext contexto,
        Action<MovimientoInventarioA>? accion,
        string codigoCompania, string codigoSedeCompania, string codigoInventarioCompania,
        string codigoMoneda, bool ignorarDirty = false, CancellationToken cancellationToken = default)
    {
        // The exchange factor written when the line has no valid rate.
        const int su = 1;
        bool resultado;
        MovimientoInventarioA? entidad;
        if (EstaEnDB())
        {
            if (Dirty || ignorarDirty)
            {
                int lGetClaves = (int)((Dictionary<string, object>)GetClaves())[PUNTEROCLAVE];
                // Includes the tax, pattern and compound collections so they are tracked and can
                // be cleared below before being rewritten.
                entidad = await contexto.MovimientoInventarioA
                    .Include(m => m.MovimientoInventarioImpuestosA)
                    .Include(p => p.MovimientoInventarioPatronesA)
                    .Include(cd=>cd.MovimientoInventarioCompuestoDetalleA)
                    .SingleAsync(X => X.IdMovimientoInventario == lGetClaves, cancellationToken);
            }
            else
            {
                return true;
            }
        }
        else
        {
            entidad = FactoryInv.NuevoMovimientoInventario(contexto, codigoCompania, codigoSedeCompania,
                codigoInventarioCompania, codigoMoneda!);
        }

        if (entidad != null)
        {
            entidad.IdItem = Item;
            if (DescripciónModificada)
            {
                entidad.TieneDescripcionPersonal = 1;
                entidad.DescripcionPersonal = Descripcion;
            }
            else
            {
                entidad.TieneDescripcionPersonal = 0;
                entidad.DescripcionPersonal = null;
            }

            // Reset first, because the VAT, consumption and INCBP blocks below accumulate into
            // these two fields.
            entidad.Impuesto = 0.00m;
            entidad.AlicuotaImpuesto = 0.00m;
            if (TasaDeCambioPvp?.Valido == true)
            {
                entidad.ExtFactorCambio = TasaDeCambioPvp!.Tasa;
                entidad.ExtMoneda = TasaDeCambioPvp.Divisa!.CodigoMoneda;
            }
            else
            {
                entidad.ExtFactorCambio = su;
                entidad.ExtMoneda = null;
            }
            if (TieneInfoIva)
            {
                // Exempt lines keep rate 0 but still add the VAT data's TotalImpuesto to the
                // amount.
                if (!_exento)
                {
                    entidad.AlicuotaImpuesto = DatosIvaMi!.AlicuotaDesdeClase(ClaseI)!.Alicuota;
                }
                entidad.Impuesto = DatosIvaMi!.TotalImpuesto;
            }

            if (TieneInfoImpoConsumo)
            {
                // The consumption-tax rate is looked up with ClaseIInc, falling back to ClaseI when
                // it is not set, and it is added to the VAT rate, so AlicuotaImpuesto stores the
                // combined rate.
                // The INCBP block adds only its amount, never a rate.
                entidad.AlicuotaImpuesto += DatosIncMi!.AlicuotaDesdeClase(ClaseIInc ?? ClaseI)?.Alicuota ?? 0.00m;
                entidad.Impuesto += DatosIncMi!.TotalImpuesto;
            }
            // Incbp

            if (TieneInfoImpoIncbp)
            {
                entidad.Impuesto += DatosIncbpMi!.TotalImpuesto;
            }

            entidad.UtilizaBalanzaVenta = UtilizaBalanzaVenta;
            entidad.RequiereSeriales = (byte)(RequiereSeriales ? 1 : 0);
            entidad.IdDeposito = Almacen;
            entidad.IdUnidad = _unidad;
            // Reads the property, so a pattern total overrides the stored quantity.
            entidad.Cant = Cantidad;
            entidad.ItemCapaCodigo = _capa;
            entidad.CostoUnitario = _costoUnitario;
            // Totals come from the unit values. For example, a unit cost of 2.5 and Cant of 4 give
            // 10; a unit discount of 0.5 gives 2.
            entidad.CostoTotalNeto = _costoUnitario * entidad.Cant;
            entidad.DescuentoUnitario = DctoUnit;
            entidad.DescuentoTotalNeto = entidad.DescuentoUnitario * entidad.Cant;
            entidad.CostoModificadoManual = (byte)(CostoModificadoManual ? 1 : 0);
            entidad.ClaseI = (int)ClaseI;
            entidad.Exento = (byte)(_exento ? 1 : 0);
            entidad.ClaseIinc = (int?)ClaseIInc;
            // Null when no consumption-tax class is set, false otherwise.
            entidad.ClaseIincExento = ClaseIInc == null ? null : false;
            entidad.ModoCantX1 = ModoCantidadX1;
            entidad.ModoCantY2 = ModoCantidadY2;
            entidad.ModoCantZ3 = ModoCantidadZ3;
            entidad.SumarioOpcionesCompuesto = SumarioCompuesto;
            entidad.SumarioOpcionesCompuesto2 = SumarioCompuesto2;
            // Runs after the base fields are set and before the child collections are cleared and
            // the row is added or updated, so the callback can adjust any column.
            accion?.Invoke(entidad);
            // Null-conditional, because a row from the factory may have no collection yet. An
            // existing row's collections were loaded by the Include calls above.
            entidad.MovimientoInventarioCompuestoDetalleA?.Clear();
            entidad.MovimientoInventarioPatronesA?.Clear();
            // Add inserts a new row; Update marks an existing one as modified.
            if (EstaEnDB() == false)
            {
                contexto.Add(entidad);
            }
            else
            {
                contexto.Update(entidad);
            }

            // This first save yields the generated IdMovimientoInventario, which the pattern rows
            // and compound rows below need.
            await contexto.SaveChangesAsync(cancellationToken);
            Patrones.ProcesoContexto_AgregarPatronRenglon(contexto, entidad.IdMovimientoInventario);
            foreach (InventarioRenglonCompuestoBase reng in DetalleCompuesto)
            {
                reng.CodigoMovimientoInventario = entidad.IdMovimientoInventario;
                // Each component is tied to this movement's id, inventory and layer. Its quantity
                // is copied onto the returned row before that row is added.
                MovimientoInventarioCompuestoDetalleA? mcd = await reng.ProcesoContexto_Guardar_Entidad(contexto, true,
                    entidad.Inv,
                    entidad.ItemCapaCodigo, cancellationToken);
                mcd.Cant = reng.Cant;
                contexto.Add(mcd);
            }

            await contexto.SaveChangesAsync(cancellationToken);
            
            if (TieneInfoIva || TieneInfoImpoConsumo || TieneInfoImpoIncbp)
            {
                // Each tax is saved only if the previous one succeeded. A false result skips the
                // remaining taxes, but the final SaveChangesAsync still runs and the method
                // returns false.
                resultado = !TieneInfoIva || DatosIvaMi!.GuardarMi(entidad, contexto);
                if (resultado && TieneInfoImpoConsumo)
                {
                    resultado = DatosIncMi!.GuardarMi(entidad, contexto);
                }
                if (resultado && TieneInfoImpoIncbp)
                {
                    resultado = DatosIncbpMi!.GuardarMi(entidad, contexto);
                }
                await contexto.SaveChangesAsync(cancellationToken);
            }
            else
            {
                // A line with no tax data counts as saved once the movement and child rows are
                // written.
                resultado = true;
            }

        }
        else
        {
            resultado = false;
        }
        return resultado;
    }

    /// <summary>
    /// Rebuilds the components from the item's compound definition. The list is cleared first, so
    /// it stays empty when the item is missing or its TipoItem is not 1. Each component gets unit
    /// "DEF" and takes its unit cost from that item-unit's current cost in inventory inv. It keeps
    /// the default cost when no such row exists.
    /// </summary>
    public void ProcesoContexto_RefrescarCompuestoE(MivonexInvContext contexto, string inv)
    {
        DetalleCompuesto.Clear();
        Items? IdStockItem = contexto.Items.FirstOrDefault(X => X.IdItem == Item && X.TipoItem == 1);
        if (IdStockItem == null)
        {
            return;
        }
        IdStockItem.ItemCompuestoDetalleIdItemNavigation.ToList()
            .ForEach(ItemCompuestoDetalle =>
            {
                var nuevoCompuesto = new InventarioRenglonCompuestoBase
                {
                    Item = ItemCompuestoDetalle.IdRenglon,
                    Cant = ItemCompuestoDetalle.Cant!.Value,
                    Unidad = "DEF"
                };
                ItemsUnidadesInv? itemUnidadInv = contexto
                    .ItemsUnidadesInv
                    .FirstOrDefault(itemUnidadInv =>
                        itemUnidadInv.IdItem == nuevoCompuesto.Item &&
                        itemUnidadInv.IdUnidad == nuevoCompuesto.Unidad && itemUnidadInv.Inv == inv);
                if (itemUnidadInv != null)
                {
                    nuevoCompuesto.CostoUnitario = itemUnidadInv.CostoActual;
                }

                DetalleCompuesto.Add(nuevoCompuesto);
            });
    }

    /// <summary>
    /// N2 formats the quantity with two decimals, using the current culture's separators.
    /// </summary>
    public override string ToString()
    {
        return
            $"Item: {Item}, Desc: {Descripcion} Cant: {Cantidad:N2}";
    }
}
