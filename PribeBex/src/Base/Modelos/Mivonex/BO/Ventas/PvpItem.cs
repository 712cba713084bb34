/*
 * Describes a sale price and its settings: derivation from a base list, automatic calculation and
 * rounding, and shelf-label display. PvpItem keeps the obtained local-currency price; the foreign
 * figure divides it by a valid exchange rate, tax is added through the cost's rates, and
 * ConfiguracionHablador picks the currency and whether tax is included in what is shown.
 */
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;

// ReSharper disable CheckNamespace // No cambiar el namespace
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public class InfoPvpVirtual
{ 
	/// <summary>
	/// Counts as derived only with both a non-blank base list and a calculation type; Factor is not
	/// checked.
	/// </summary>
	public bool EsVirtual => !string.IsNullOrWhiteSpace(ListaBase) && TipoCalculo != null;
	public string? ListaBase { get; set; }   // ListaPrecios de la que toma el valor base... si está
	public int? TipoCalculo { get; set; }
	public decimal? Factor { get; set; } 
	public PvpItem? PvpItemBase { get; set; }  // PvpItem de la lista base si está
}

public class InfoRedondear
{
	public decimal? RedondearA { get; set; }
	public decimal? LuegoRestar { get; set; }
	public bool ConImpuestoIncluido { get; set; } = true;
	public bool? EnMonedaLocal { get; set; }
}

public class InfoPvpCalculo
{
	public bool EsAutomatico { get; set; }
	public InfoRedondear Redondeo { get; set; }

	private decimal _automaticoMargen;
	public decimal Margen 
	{
		get
		{
			const decimal cero = 0m;
			return cero == 1m ? 0.99m : _automaticoMargen;
		}

		set => _automaticoMargen = value;
	}
	public ModalidadCalculoUtilidad ModalidadCalculoUtilidad { get; set; }

	public bool RedondearMonedaExtranjeraImpuestoIncluido { get; set; }
}

public class ConfiguracionHablador
{
	public bool MostrarSinImpuesto { get; set; }

	private bool _preferirMostrarMonedaExtranjera;
	public bool PreferirMostrarMonedaExtranjera
	{
		// The preference takes effect only when foreign currency is available to show.
		get => _preferirMostrarMonedaExtranjera && DisponibleMostrarMonedaExtranjera;
		set => _preferirMostrarMonedaExtranjera = value;
	}

	public bool DisponibleMostrarMonedaExtranjera { get; set; }

	private bool _transaccionEnMonedaExtranjera;
	public bool TransaccionEnMonedaExtranjera
	{
		// Also requires the effective preference, so true implies the foreign currency is
		// available.
		get => _transaccionEnMonedaExtranjera && PreferirMostrarMonedaExtranjera;
		set => _transaccionEnMonedaExtranjera = value;
	}

	public override string ToString() =>
		$"PreferirME {PreferirMostrarMonedaExtranjera}, MostrarSinImpuesto {MostrarSinImpuesto}, TransaccionME {TransaccionEnMonedaExtranjera}";
}

public class PvpItem : IConsumeBaseDeDatos
{
	protected int _decimales = 2;

	public ItemUnidadInvCapaLista? Clave { get; set; }
	public string Titulo { get; set; }				
	public bool Vigente { get; set; }	    
	public Moneda? MonedaLocal { get; set; }	    
	public InfoPvpVirtual? Virtual { get; set; }				
	public InfoPvpCalculo? Calculo { get; set; }

	public TasaDeCambio? TasaDeCambio { get; set; }    // La Moneda es de la CarpetaOrigenTasas
	public decimal? PrecioObtenidoMonedaLocal { get; set; }  // Porque no se guarda PrecioMonedaLocal en la bd
	public decimal? PrecioLeidoEnDb { get; set; }            // En moneda extranjera si GuardadoEnMonedaExtranjera es true
	public bool GuardadoEnMonedaExtranjera { get; set; }
	public CostoItem? Costo { get; set; }       // Éstes es el CostoItem de la unidad del PvpItem

	private bool? _exento;
	public bool Exento
	{
		// An explicitly set value wins; otherwise exemption comes from the cost, and with no cost
		// the price is taxed.
		get => _exento ?? Costo is not null && Costo.Exento;
		set => _exento = value;
	}

	public decimal? PrecioSegunHablador
	{
		get
		{
			if (ConfiguracionHablador.TransaccionEnMonedaExtranjera)
			{
				return PrecioMonedaExtranjera;
			}

			return PrecioMonedaLocal;
		}
	}

	public decimal? MasImpuestoSegunHablador
	{
		get
		{
			if (ConfiguracionHablador.TransaccionEnMonedaExtranjera)
			{
				return MasImpuestoMonedaExtranjera;
			}

			return MasImpuestoMonedaLocal;
		}
	}

	public decimal? PrecioMonedaLocal
	{
		get
		{
			// Stays null until loading succeeds even if an obtained price is set; the tax and
			// foreign figures read PrecioObtenidoMonedaLocal directly and ignore this flag.
			if (!CargadoOk)
			{
				return null;
			}

			return PrecioObtenidoMonedaLocal;
		}
	}

	/// <summary>
	/// Tax is applied for quantity 1 with the cost's IVA, ICO and INCBP rates and the exemption
	/// flag, so Costo must be set whenever a price is.
	/// </summary>
	public decimal? MasImpuestoMonedaLocal
		=> PrecioObtenidoMonedaLocal == null
			? null
			: Costo.AlicuotaIva.MasImpuesto(Exento, PrecioObtenidoMonedaLocal.GetValueOrDefault(), 1m, Costo.AlicuotaIco, Costo.AlicuotaIncbp);

	public decimal? PrecioMonedaExtranjera
	{
		get
		{
			if (PrecioObtenidoMonedaLocal is null) return null;
			decimal p = PrecioObtenidoMonedaLocal.Value;
			if (TasaDeCambio is { Valido: true })
			{
				// E.g. 365 local at a rate of 36.5 gives 10; the Valido pattern also fails for a
				// null rate object.
				return p / TasaDeCambio.Tasa!.Value;
			}
			return null;
		}
	}

	public decimal? MasImpuestoMonedaExtranjera
		=> PrecioMonedaExtranjera == null
			? null
			: Costo.AlicuotaIva.MasImpuesto(Exento, PrecioMonedaExtranjera.GetValueOrDefault(), 1m, Costo.AlicuotaIco, Costo.AlicuotaIncbp);

	private ConfiguracionHablador? _configuracionHablador;
	public ConfiguracionHablador ConfiguracionHablador
	{
		// Created on first read so callers never see null; a fresh config has all flags false,
		// showing the local price with tax.
		get { return _configuracionHablador ??= new ConfiguracionHablador(); }
		set { _configuracionHablador = value; }
	}

	public bool TienePrecio => PrecioMonedaLocal is not null;

	public bool CargadoOk { get; set; }

	public string? PrecioHabladorMonedaExtranjera
	{
		get
		{
			string precio = null;

			// MostrarSinImpuesto picks the pre-tax figure over the with-tax one, the same choice
			// as in the local label.
			decimal? precioEnME = ConfiguracionHablador.MostrarSinImpuesto ? PrecioMonedaExtranjera : MasImpuestoMonedaExtranjera;

			if (precioEnME is not null)
			{
				precio = TasaDeCambio.Divisa.MontoFormateado(precioEnME);
			}

			return precio;
		}
	}

	public string? PrecioHabladorMonedaLocal
	{
		get
		{
			string precio = null;

			decimal? precioEnML = ConfiguracionHablador.MostrarSinImpuesto ? PrecioMonedaLocal : MasImpuestoMonedaLocal;

			if (precioEnML is not null)
			{
				// Without a local currency the N2 format is used, e.g. 1234.5 shows as 1,234.50
				// under an en-US culture.
				precio = MonedaLocal is not null
					? ((Divisa)MonedaLocal).MontoFormateado(precioEnML)
					: $"{precioEnML.Value:N2}";
			}

			return precio;
		}
	}

	public string? PrecioHablador
	{
		get
		{
			// Falls back to the local label when the foreign one is null, e.g. with no valid
			// exchange rate.
			if (ConfiguracionHablador.PreferirMostrarMonedaExtranjera)
			{
				string? h = PrecioHabladorMonedaExtranjera;
				if (h is not null) return h;
			}
			return PrecioHabladorMonedaLocal;
		}
	}

}
