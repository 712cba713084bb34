/*
 * Extends inventory item details with what a sale needs: the price list, a single default price
 * with shelf-label text built from it, and the button that started the sale. Setting
 * ListadoPrecios recomputes PrecioItemUnico, whose setter tells bindings that both label strings
 * changed. Directo relies on that price to decide if the item can go straight to the account, and
 * both account-line builders share NuevoRenglonCuenta.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Utils;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

// ReSharper disable CheckNamespace
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas
// ReSharper restore CheckNamespace
{
	public class InfoItemVentaDetalles: InfoItemInventarioDetalles, Utils.Cache.ICacheable 
	{
		private List<ItemUnidadInvCapaPrecios> _listadoPrecios;
		private ItemUnidadInvCapaPrecios _precioItemUnico;

		public EspecificacionesItem Especificaciones { get; set; }

		public RenglonCuenta GetRenglonCuenta()
		{
			return new RenglonCuenta()
			{
				ItemDescripcion = DescripcionItem,
				Boton = BotonOrigen
			};
		}
		/// <summary>
		/// Notifications go out only when the value really changes; both label strings are computed
		/// from this price, so views must be told to re-read them.
		/// </summary>
		public ItemUnidadInvCapaPrecios PrecioItemUnico
		{
			get => _precioItemUnico;
			set
			{
				if (SetProperty(ref _precioItemUnico, value))
				{
					OnPropertyChanged(nameof(PrecioPredeterminadoHabladorMonedaLocal));
					OnPropertyChanged(nameof(PrecioPredeterminadoHabladorMonedaExtranjera));
				}
			}
		}

		public string? PrecioPredeterminadoHabladorMonedaLocal
		{
			get
			{
				if (PrecioItemUnico is null) return null;
				const string sep = " ";
				// Price text and unit suffix are joined by a space; e.g. a price text of 12.50
				// with unit CAJA gives "12.50 (CAJA)", while unit DEF adds no parenthesised
				// suffix.
				var valor = new string?[]
				{
					PrecioItemUnico.PreciosItem.Precios[0].PrecioHabladorMonedaLocal,
					PrecioItemUnico.Unidad == "DEF" ? null : $"({PrecioItemUnico.Unidad})"
				};
				return string.Join(sep, valor);
			}
		}

		public string? PrecioPredeterminadoHabladorMonedaExtranjera
		{
			get
			{
				// Null unless the first price's label config prefers foreign currency, which
				// itself requires that currency to be available.
				if (PrecioItemUnico?.PreciosItem?.Precios[0].ConfiguracionHablador?.PreferirMostrarMonedaExtranjera != true) return null;
				const string sep = " ";
				var valor = new string?[]
				{
					PrecioItemUnico.PreciosItem.Precios[0].PrecioHabladorMonedaExtranjera,
					PrecioItemUnico.Unidad == "DEF" ? null : $"({PrecioItemUnico.Unidad})"
				};
				return string.Join(sep, valor);
			}
		}

		public List<ItemUnidadInvCapaPrecios>? ListadoPrecios
		{
			get => _listadoPrecios;
			set
			{
				if (SetProperty(ref _listadoPrecios, value))
				{
					ListadoPreciosPropertyChanged();
				}
			}
		}

		public List<DefinicionVariantes> ListaVariantes {get;set;}
		public List<DefinicionVariantesVariantes> ListaVariantesDetalle {get;set;}
		public Boton BotonOrigen { get; set; }

		/// <summary>
		/// True only with no image pointer, no variants, a single price, and no composite detail
		/// that has options; e.g. a combo whose drink offers flavours is not direct.
		/// </summary>
		public bool Directo
		{
			get
			{
				if (PunteroImagen > 0) return false;
				if (ListaVariantes?.Count > 0) return false;
				if (PrecioItemUnico is null) return false;
				if (DetallesCompuesto is null || DetallesCompuesto.Count == 0) return true;
				return !DetallesCompuesto.Where(dc => dc.RequiereAtencionUsuario).Any();
			}
		}

		public Guid? VersionObjetoId
		{
			get => BotonOrigen?.VersionObjetoId;
			set { }
		}

		 public ItemUnidadInvCapaPrecios? GetPrecioItemUnico()
		{
			// Keeps entries that actually have prices; the price is unique only if exactly one
			// entry remains holding exactly one price, so two priced units, or one unit in two
			// lists, give null.
			var pios = ListadoPrecios?
				.Where(p => p.PreciosItem is not null && p.PreciosItem.TienePrecios)
				.ToList();
			return pios?.Count == 1 && pios[0].PreciosItem?.NumeroPrecios == 1 ? pios[0] : null;
		}

		private void ListadoPreciosPropertyChanged()
		{
			PrecioItemUnico = GetPrecioItemUnico();
		}

		public RenglonCuenta RenglonCuentaCarrito(string codigoLista, ExistenciaItem existenciaSeleccionada, decimal cantidad)
		{
			var cuenta = NuevoRenglonCuenta(cantidad, existenciaSeleccionada.IdDeposito);
			cuenta.Clave = BotonOrigen.ItemUnidadInvCapaLista();
			cuenta.Clave.ListaDePrecios = codigoLista;
			cuenta.Clave.Unidad = existenciaSeleccionada.IdUnidad;
			cuenta.Clave.Capa = existenciaSeleccionada.ItemCapaCodigo;
			cuenta.Clave.Inventario = existenciaSeleccionada.Inv;
			return cuenta;
		}


		public RenglonCuenta? RenglonCuentaDirecto()
		{
			if (!Directo) return null;
			// Not null here, because Directo already returned false when PrecioItemUnico was null.
			var p = PrecioItemUnico;
			var r = NuevoRenglonCuenta(1m, BotonOrigen?.Item?.IdDeposito);
			r.Clave = p.PreciosItem.Precios[0].Clave;
			// With quantity 1 this is simply the first price's local amount with tax.
			r.PrecioMasImpuesto = p.PreciosItem.Precios[0].MasImpuestoMonedaLocal * r.Cant;
			return r;
		}

		private RenglonCuenta NuevoRenglonCuenta(decimal cant, string? idDeposito)
		{
			// Variants start empty; each composite detail becomes an option row with its quantity
			// hidden, and a null DetallesCompuesto leaves the options null.
			var r = new RenglonCuenta()
			{
				Cant = cant,
				Variantes = [],
				ItemDescripcion = DescripcionItem,
				IdDeposito = idDeposito,
				Boton = BotonOrigen,
				OpcionesCompuestoSeleccionadas = DetallesCompuesto?
					.Select(ocs => new RenglonDestalleCompuestoOpciones()
					{
						CantidadSeleccionada = ocs.Cantidad,
						CodigoItem = ocs.CodigoItem,
						MostrarCantidad = false,
						Titulo = ocs.Titulo
					})
					.ToList()
			};
			return r;
		}
	}
}
