/*
 * Represents a sale document as an in-memory business object that can be loaded from a stored
 * sale, a purchase or an open web cart, totalled from its lines and written back to the inventory
 * database. Loading fills the company, client, location, tax, transaction and line data, then
 * records the row version in SemaforoConcurrencia. A later ProcesoContextoGuardar checks that
 * version before updating an existing sale, and inserts a new one when Codigo is empty. Saving
 * recomputes totals from Renglones, writes the sale, its lines and its taxes, and can then create
 * kitchen orders and mark the sale validated. ProcesoContexto_ModoDemo builds a sample sale
 * entirely in memory without saving it.
 */
using PribeBex.Base.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Interfaces;
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Documentos;
using PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using PribeBex.Base.Modelos.Mivonex.BO.Ubicacion;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Modelos.Mivonex.Res.DocumentoCorrelativoExistente;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using PribeBex.Dto.Mivonex.Mivonex.BO.Ubicacion;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IvaBd = PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva.Iva;
using VentasBd = PribeBex.DataContext.Mivonex.EntitiesInv.Ventas;
using CompaniasSede = PribeBex.DataContext.Mivonex.EntitiesInv.CompaniasSede;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesInv.FechaDb;
using DocumentosBd = PribeBex.DataContext.Mivonex.EntitiesInv.Documentos;
using Transporte = PribeBex.Base.Modelos.Mivonex.BO.Restaurant.Transporte;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas
{
	/// <summary>
	/// Company context (Compania) comes from the base class. The three tax objects, Renglones and
	/// the concurrency semaphore are shared by the load, total and save paths, so the order in
	/// which those methods run decides which values are persisted.
	/// </summary>
	public class Venta
		: ObjetoNegocioMivonexCompaniaBase,
		IConsumeBaseDeDatos,
		IBoTransaccionBase
	{
		#region COSTANTES

		/// <summary>
		/// Separator used between the parts of a composite variant description when the
		/// configuration row checked below is absent.
		/// </summary>
		private const string SeparadorVariantesCompuestoPorDefecto = ", ";

		/// <summary>
		/// Este método estático asíncrono determina el separador adecuado para las variantes compuestas
		/// en función de la existencia de un registro específico en la base de datos.
		/// </summary>
		/// <param name="contextoDb">El contexto de la base de datos MivonexInvContext.</param>
		/// <param name="cancellationToken">El token de cancelación para la operación asíncrona.</param>
		/// <returns>Una tarea con el resultado de la función asíncrona. El resultado es el separador adecuado para las variantes compuestas.</returns>
		public static async Task<string> GetSeparadorVariantesCompuesto(MivonexInvContext contextoDb, CancellationToken cancellationToken = default)
		{
			// Only the existence of a Valores row with this variable id matters; its stored value
			// is never read.
			var valorDb = await contextoDb.Valores.AnyAsync(v => v.IdVariable == "IDEX36",
				cancellationToken: cancellationToken);

			// When the row exists, each variant goes on its own bulleted line (newline, asterisk,
			// space). Otherwise variants are joined inline, as in "RED, LARGE".
			return valorDb ? "\n* " : SeparadorVariantesCompuestoPorDefecto;
		}

		#endregion COSTANTES

		/// <summary>
		/// The three tax accumulators are replaced with fresh objects from the default tax records
		/// by every load, save and demo path. Totalizar calls Limpiar on _datosIva and
		/// _datosImpoconsumo without a null check, so both must be assigned before it runs.
		/// </summary>
		protected DatosIva _datosImpoconsumo;
		protected DatosIva _datosIva;
		protected DatosIva _datosIncbp;
		/// <summary>
		/// Filled at the start of ProcesoContextoGuardar and handed to every line's save, so lines
		/// are stored with the separator that is current at save time.
		/// </summary>
		private string _separadorVariantesCompuesto;
		/// <summary>
		/// Backing field for Codigo. Its setter also keeps CargadoOk in step with whether a value
		/// exists.
		/// </summary>
		private int? _codigo;
		/// <summary>
		/// Created lazily by DatosTransaccion, so reading that property never returns null.
		/// </summary>
		private InfoTransaccion _datosTransaccion;

		public string CompaniaNombreComercial { get; protected set; }
		public string CompaniaNombre { get; protected set; }
		public EstadoMunicipioParroquia UbicacionSedeCompania { get; protected set; }
		public EstadoMunicipioParroquia UbicacionFiscalCompania { get; protected set; }
		public string CompaniaCodigo { get; set; }
		public string CompaniaSedeCodigo { get; set; }
		public string CompaniaRif { get; protected set; }
		public string CompaniaEmail { get; protected set; }

		public string ClienteRif { get; protected set; }
		public string ClienteNombre { get; protected set; }
		public string ClienteEmail { get; protected set; }
		public decimal MontoPropina { get; protected set; }
		public EstadoMunicipioParroquia UbicacionSedeCliente { get; protected set; }

		public EstadoMunicipioParroquia UbicacionFiscalCliente { get; protected set; }

		public Transporte Transporte { get; set; }
		public string Ambiente { get; set; }
		public string Mesa { get; set; }
		/// <summary>
		/// TRUE el cliente hizo el pedido a crédito
		/// </summary>
		public bool ACredito { get; set; }
		/// <summary>
		/// Leyenda de la cuenta por cobrar
		/// </summary>
		public string ConceptoCxC { get; set; }
		/// <summary>
		/// Placeholder seller. For a new sale, ProcesoContextoGuardar overwrites it with the user's
		/// assigned seller before writing the row.
		/// </summary>
		public string Vendedor { get; set; } = "DEF";
		public string CodigoCliente { get; set; }

		/// <summary>
		/// Case-insensitive match against the placeholder client code, so "def" also counts. A null
		/// CodigoCliente compares as less than "DEF" and yields false.
		/// </summary>
		public bool ClienteEsConsumidorFinal => (string.Compare(CodigoCliente, "DEF", true)) == 0;

		public decimal? AlicuotaRetencionIvaCliente { get; set; }
		public int DiasCredito { get; set; } = 15;
		public string SedeEntrega { get; set; } = "DEF";
		public string SuplantarClienteCredito { get; set; }
		public string OrdenDeCompra { get; set; }
		public bool EsPuntoDeVenta { get; set; }
		public bool EsNota { get; set; }

		/// <summary>
		/// Loads replace this collection with a new instance rather than clearing it. Anything
		/// subscribed to the old collection's change events does not see lines loaded afterwards.
		/// </summary>
		public ObservableCollection<VentaRenglon> Renglones { get; private set; }
			= [];

		public DatosIva DatosIva => _datosIva;
		public DatosIva DatosImpoConsumo => _datosImpoconsumo;

		public DatosIva DatosIncbp => _datosIncbp;

		public decimal SubTotal { get; private set; }
		/// <summary>
		/// Fixed at zero, so Neto is effectively SubTotal minus DescuentoRenglon.
		/// </summary>
		public static decimal DescuentoGlobal => 0M;
		public decimal DescuentoRenglon { get; private set; }
		public DocumentoCorrelativoExistente DocumentoCorrelativo { get; private set; }
		public DocumentoCorrelativoExistente DocumentoReversoCorrelativo { get; private set; }
		public DocumentoCorrelativoExistente DocumentoCorrelativoAfectado { get; private set; }

		/// <summary>
		/// Matches the requested registry code against the direct fiscal document first, then the
		/// reverse one. The affected-sale document is not considered. Returns null when neither is
		/// loaded or neither matches.
		/// </summary>
		public DocumentoCorrelativoExistente? DocumentoCorrelativoSegunCodigoRegistro(int codigoRegistro)
		{
			if (DocumentoCorrelativo?.CodigoRegistro == codigoRegistro)
				return DocumentoCorrelativo;

			if (DocumentoReversoCorrelativo?.CodigoRegistro == codigoRegistro)
				return DocumentoReversoCorrelativo;

			return null;
		}

		/// <summary>
		/// Example: SubTotal 100 and DescuentoRenglon 10 give Neto 90.
		/// </summary>
		public decimal Neto
				=> (SubTotal - DescuentoGlobal) - DescuentoRenglon;

		/// <summary>
		/// Only the VAT retention is taken off. Consumption-tax retentions are not. With no VAT
		/// data the total is returned unchanged.
		/// </summary>
		public decimal TotalAPagar => TotalGeneral - (DatosIva?.TotalRetenido ?? 0);

		/// <summary>
		/// Each tax object may be null and then contributes zero.
		/// </summary>
		public decimal TotalImpuestos =>
			(DatosIva?.TotalImpuesto ?? 0) +
			(DatosImpoConsumo?.TotalImpuesto ?? 0) +
			(DatosIncbp?.TotalImpuesto ?? 0);

		/// <summary>
		/// Example: Neto 90, taxes 14.40 and a tip of 9 give TotalGeneral 113.40. The tip is
		/// included here but not in the GranTotal stored by ProcesoContextoGuardar.
		/// </summary>
		public decimal TotalGeneral => (Neto + TotalImpuestos) + MontoPropina;

		public int Piezas { get; private set; }

		/// <summary>
		/// Builds a new list on each call, excluding lines flagged Quitado.
		/// </summary>
		public List<VentaRenglon> RenglonesValidos() => Renglones.Where(r => !r.Quitado).ToList();

		public UsuarioDbMivonex UsuarioDbMivonex { get; private set; }

		/// <summary>
		/// Holds the row version read when the sale was loaded. ProcesoContextoGuardar compares it
		/// with the stored version and stops without saving on a mismatch.
		/// </summary>
		protected SemaforoConcurrencia SemaforoConcurrencia { get; } = new();

		/// <summary>
		/// The user is kept for seller, login and cart lookups. Nothing is read from the database
		/// here.
		/// </summary>
		public Venta(Companias.Compania compania, UsuarioDbMivonex usuario)
			: base(compania)
		{
			UsuarioDbMivonex = usuario;
		}

		#region CAMPOS AUXILIARES PARA PEDIDOS

		public DateTime? FechaEntregaSolicitada { get; set; }

		#endregion CAMPOS AUXILIARES PARA PEDIDOS

		public int? CodigoNuevaComanda { get; set; }
		public int? CodigoNuevaComandaAnulacion { get; set; }
		public int? CodigoVentaAfectada { get; protected set; }

		/// <summary>
		/// El valor de este campo significa un forzado del inventario
		/// por lo que va a ganar siempre
		/// </summary>
		public string ForzarInventario { get; set; }
		/// <summary>
		/// El valor de este campo significa un forzado  de la compañía
		/// por lo que va a ganar siempre
		/// </summary>
		public string ForzarCompania { get; set; }
		/// <summary>
		/// El valor de este campo significa un forzado de la sede
		/// por lo que va a ganar siempre
		/// </summary>
		public string ForzarSede { get; set; }
		/// <summary>
		/// Código de registro en la Db
		/// </summary>
		public int? Codigo
		{
			get => _codigo;
			protected set
			{
				_codigo = value;
				// Assigning any value marks the sale as loaded, and assigning null clears that
				// mark. The flag can still be set directly through its own setter.
				CargadoOk = _codigo.HasValue;
			}
		}

		/// <summary>
		/// Información de la transacción modelada como un objeto estandar
		/// </summary>
		public InfoTransaccion DatosTransaccion => _datosTransaccion ??= new InfoTransaccion();

		/// <summary>
		/// Bandera que indica si la carga de la transacción se hizo con éxito
		/// o no. Solo tiene aplicación cuando se edita el documento
		/// </summary>
		public bool CargadoOk { get; set; }

		/// <summary>
		/// Retorna el total de pizas involucradas en esta venta
		/// </summary>
		/// <returns>Total de piezas en la venta</returns>
		public decimal TotalPiezas()
		{
			// Counts every line, including those flagged Quitado, which Totalizar skips. Example:
			// lines of 2 and 1.5 units, one removed, give 3.5 here.
			if (Renglones?.Any() == true)
			{
				return Renglones.Sum(r => r.Cantidad);
			}

			return 0;
		}

		/// <summary>
		/// Resets the running totals and taxes, then sums only the lines not flagged Quitado. It
		/// returns false only when the collection is empty. A collection whose lines are all
		/// removed returns true with zero totals, and ProcesoContextoGuardar treats that as a valid
		/// sale to write.
		/// </summary>
		private bool Totalizar()
		{
			var totalizoOk = false;

			SubTotal = 0m;
			DescuentoRenglon = 0m;
			Piezas = 0;

			// Clearing first makes repeated calls idempotent, because each line's taxes are added
			// onto the accumulators afterwards.
			_datosIva.Limpiar();
			_datosImpoconsumo.Limpiar();
			_datosIncbp?.Limpiar();

			if (Renglones.Any())
			{
				foreach (var renglon in Renglones)
				{
					if (!renglon.Quitado)
					{
						// Example: PrecioUnit 12.50 and Cantidad 3 add 37.50 to SubTotal. DctoUnit
						// 1 adds 3 to DescuentoRenglon.
						SubTotal += renglon.PrecioUnit * renglon.Cantidad;
						DescuentoRenglon += renglon.DctoUnit * renglon.Cantidad;

						// The cast truncates fractional quantities: 2.75 adds 2. Piezas can
						// therefore be lower than TotalPiezas.
						Piezas += (int)renglon.Cantidad;

						DatosIva?.SumarRenglon(renglon.DatosIvaMi);
						DatosImpoConsumo?.SumarRenglon(renglon.DatosIncMi);
						DatosIncbp?.SumarRenglon(renglon.DatosIncbpMi);
					}
				}

				totalizoOk = true;
			}

			return totalizoOk;
		}

		/// <summary>
		/// Guarantees that the client/delivery-site pair referenced by the sale exists, inserting a
		/// principal, active site with default zone when it does not. The insert is saved
		/// immediately, in its own SaveChanges before the sale row.
		/// </summary>
		private async Task ProcesoContexto_AsegurarClienteSede(MivonexInvContext contextoDb,
			CancellationToken cancellationToken = default)
		{
			var yaExisteSede = await contextoDb.ClientesSedes
				.AnyAsync(X => X.IdCliente == CodigoCliente &&
				X.IdSede == SedeEntrega,
					cancellationToken: cancellationToken);

			if (!yaExisteSede)
			{
				ClientesSedes nuevaSedeDefault = new()
				{
					IdCliente = CodigoCliente,
					IdSede = SedeEntrega,
					Descripcion = "SEDE PRINCIPAL",
					IdZona = "DEF",
					Activo = 1,
					EsPrincipal = 1
				};

				contextoDb.Set<ClientesSedes>().Add(nuevaSedeDefault);
				await contextoDb.SaveChangesAsync(cancellationToken);
			}
		}

		/// <summary>
		/// Set by ProcesoContexto_Cargar and ProcesoContexto_ModoDemo. The save path reads the
		/// defaults from the context directly instead.
		/// </summary>
		public IvaBd IvaPredeterminado { get; private set; }
		public IvaBd IcoPredeterminado { get; private set; }
		public IvaBd IncbpPredeterminado { get; private set; }

		/// <summary>
		/// Este método asíncrono de contexto carga todas las piezas correspondientes a los
		/// campos de venta y los renglones de venta desde una entidad de compra proveniente
		/// de la base de datos.
		/// </summary>
		/// <param name="contextoDb">El contexto de la base de datos MivonexInvContext.</param>
		/// <param name="contextoSecurity">El contexto de seguridad MivonexSecurityContext.</param>
		/// <param name="idCompra">El ID de la compra a cargar.</param>
		/// <param name="cancellationToken">El token de cancelación para la operación asíncrona.</param>
		/// <returns>El resultado de la función asíncrona. El resultado es un valor bool que indica si la entidad de compra se carga
		/// correctamente o no.
		/// </returns>
		public async Task<bool> ProcesoContexto_CargarDesdeCompra(MivonexInvContext contextoDb,
			MivonexSecurityContext contextoSecurity,
			int idCompra,
			SemaforoConcurrencia semaforoConcurrenciaChequear = null,
			CancellationToken cancellationToken = default)
		{
			// Builds a note-style sale view of a purchase. Returns false when the purchase or its
			// company site is missing. Renglones is left as it was.
			var entidadCompra = await contextoDb.Compras
				.FirstOrDefaultAsync(x => x.IdCompra == idCompra,
					cancellationToken: cancellationToken);

			if (entidadCompra == null) return false;

			var registroCompaniaSede = await contextoDb.CompaniasSede
				.Include(c => c.IdCompaniaNavigation)
				.FirstOrDefaultAsync(s => s.IdCompania == entidadCompra.IdCompania &&
				s.IdCompaniaSede == entidadCompra.IdSedeCompania,
					cancellationToken: cancellationToken);
			if (registroCompaniaSede == null) return false;

			PagoCaja = await CajaYBancosFactory.GetPagoCajaCompra(contextoDb,
				contextoSecurity,
				entidadCompra.IdCompra,
				cancellationToken);

			// Default tax records from which the three tax accumulators are created below.
			var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
			var incPredeterminado = contextoDb.GetIncPredeterminado();
			var incbPredeterminado = contextoDb.GetIncbpPredeterminado();

			CompaniaCodigo = entidadCompra.IdCompania;
			CompaniaSedeCodigo = entidadCompra.IdSedeCompania;
			// Stored company fields go through Encriptor.Decrypt before being kept on the object.
			CompaniaNombreComercial = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.NombreComercial);
			CompaniaNombre = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.Descripcion);
			CompaniaEmail = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.Email);
			CompaniaRif = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.Rif);

			// CompaniaCodigo must already be set, because the helper uses it to look up the
			// company's fiscal site.
			await CargarUbicacionCompaniaSede(contextoDb, registroCompaniaSede, cancellationToken);

			// The client locations reuse the same objects as the company locations, so a later
			// change to one is visible through the other.
			UbicacionFiscalCliente = UbicacionFiscalCompania;
			UbicacionSedeCliente = UbicacionSedeCompania;

			MontoPropina = 0;
			Ambiente = "DEF";
			Mesa = null;
			OrdenDeCompra = null;
			EsPuntoDeVenta = false;
			// A purchase loaded this way is always flagged as a note and never as point of sale.
			EsNota = true;

			_datosIva = ivaPredeterminado.GetDatosIva();
			_datosIva.CargarCompra(entidadCompra);

			_datosImpoconsumo = incPredeterminado.GetDatosIva();
			_datosImpoconsumo.CargarCompra(entidadCompra);

			_datosIncbp = incbPredeterminado.GetDatosIva();
			_datosIncbp.CargarCompra(entidadCompra);

			// The subtotal is taken as stored, with null read as zero, and not recomputed.
			// Discounts are reset to zero.
			SubTotal = entidadCompra.SubTotal ?? 0;
			DescuentoRenglon = 0;

			// The purchase is presented as an already-validated, non-draft transaction, using its
			// creator and creation date as validator and validation date.
			DatosTransaccion.GlobalId = null;
			DatosTransaccion.Anulado = false;
			DatosTransaccion.AnuladoPor = null;
			DatosTransaccion.ValidoPor = entidadCompra.RealizadoPor;
			DatosTransaccion.FechaValidacion = entidadCompra.FechaCreacionRegistro;
			DatosTransaccion.FechaAnulacion = null;
			DatosTransaccion.FechaCreacion = entidadCompra.FechaCreacionRegistro;
			DatosTransaccion.Valido = true;
			DatosTransaccion.Borrador = false;
			DatosTransaccion.CodigoMoneda = entidadCompra.MonedaTransaccion;

			var entidadCuenta = await contextoDb.MovimientoCuenta
				.FirstOrDefaultAsync(x => x.IdCompra == entidadCompra.IdCompra,
					cancellationToken: cancellationToken);

			// Credit status comes only from whether an account movement row is linked to this
			// purchase. Its concept and client are copied when it exists and cleared otherwise.
			ACredito = entidadCuenta != null;
			if (ACredito)
			{
				ConceptoCxC = entidadCuenta.Concepto;
				SuplantarClienteCredito = entidadCuenta.IdCliente;
			}
			else
			{
				ConceptoCxC = null;
				SuplantarClienteCredito = null;
			}

			return true;
		}
		/// <summary>
		/// Sets the company's site location from the given site row. When that site holds the
		/// fiscal address, its address text is replaced by the company's main address. Otherwise
		/// the company's fiscal site is searched using CompaniaCodigo, and UbicacionFiscalCompania
		/// is set only when one is found. In every other case the fiscal location keeps its
		/// previous value.
		/// </summary>
		private async Task CargarUbicacionCompaniaSede(MivonexInvContext contextoDb,
			CompaniasSede registroCompaniaSede,
			CancellationToken cancellationToken)
		{
			UbicacionSedeCompania = new EstadoMunicipioParroquia
			{
				Direccion = Encriptor.Decrypt(registroCompaniaSede.Direccion),
				CodigoPais = registroCompaniaSede.IdPais,
				CodigoEstado = registroCompaniaSede.IdEstado,
				CodigoMunicipio = registroCompaniaSede.IdMunicipio,
				CodigoParroquia = registroCompaniaSede.IdParroquia
			};

			if (registroCompaniaSede.DireccionEsFiscal == 1)
			{
				UbicacionSedeCompania.Direccion = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.Direccion);
			}
			else
			{
				// Depends on CompaniaCodigo having been assigned by the caller, which both loading
				// paths do before calling this helper.
				var registroFiscal = await contextoDb.CompaniasSede.FirstOrDefaultAsync(s => s.IdCompania == CompaniaCodigo &&
				s.DireccionEsFiscal == 1,
					cancellationToken: cancellationToken);

				if (registroFiscal != null)
				{
					UbicacionFiscalCompania = new EstadoMunicipioParroquia
					{
						Direccion = Encriptor.Decrypt(registroCompaniaSede.IdCompaniaNavigation.Direccion),
						CodigoPais = registroFiscal.IdPais,
						CodigoEstado = registroFiscal.IdEstado,
						CodigoMunicipio = registroFiscal.IdMunicipio,
						CodigoParroquia = registroFiscal.IdParroquia
					};
				}
			}

		}

		/// <summary>
		/// Finds the open cart for the current company and site: a draft that is neither realized
		/// nor annulled and whose web order is not finished. It then loads that sale fully. Returns
		/// false when no cart exists.
		/// </summary>
		public async Task<bool> ProcesoContexto_CargarCarrito(MivonexInvContext contextoDb,
			MivonexSecurityContext contextoSecurity,
			SemaforoConcurrencia semaforoConcurrenciaChequear = null,
			CancellationToken cancellationToken = default)
		{
			var queryCarrito = contextoDb.Ventas.Where(v => v.VentaRealizada == 0 &&
				v.Anulado == 0 &&
				v.Borrador == 1 &&
				v.IdCompania == Compania.CodigoCompania &&
				v.IdSedeCompania == Compania.CodigoSede);

			// Client users match carts by assigned client, while other users match by their login.
			queryCarrito = UsuarioDbMivonex.EsCliente
			? queryCarrito.Where(v => v.VentasPedidosWeb.ClienteAsignado == UsuarioDbMivonex.ClienteAsignado && v.VentasPedidosWeb.Finalizado == false)
			: queryCarrito.Where(v => v.VentasPedidosWeb.IdUsuario == UsuarioDbMivonex.Login && v.VentasPedidosWeb.Finalizado == false);

			// If several open carts match, the one with the highest sale id is loaded. No tracking
			// is needed because only its id is used.
			var entidadCarrito = await queryCarrito.OrderByDescending(v => v.IdVenta)
				.AsNoTracking()
				.FirstOrDefaultAsync(cancellationToken: cancellationToken);

			return null != entidadCarrito && await ProcesoContexto_Cargar(contextoDb, contextoSecurity,
				entidadCarrito.IdVenta,
				semaforoConcurrenciaChequear,
				cancellationToken);
		}

		/// <summary>
		/// Este método asíncrono de contexto carga todas las piezas correspondientes a los
		/// campos de venta y los renglones de venta desde una entidad de venta proveniente
		/// de la base de datos
		/// </summary>
		public async Task<bool> ProcesoContexto_Cargar(MivonexInvContext contextoDb,
			MivonexSecurityContext contextoSecurity,
			int idVenta,
			SemaforoConcurrencia semaforoConcurrenciaChequear = null,
			CancellationToken cancellationToken = default)
		{
			// Exposed defaults, set before the sale lookup so they are available even when the
			// sale is not found.
			IvaPredeterminado = contextoDb.GetIvaPredeterminado();
			IcoPredeterminado = contextoDb.GetIncPredeterminado();
			IncbpPredeterminado = contextoDb.GetIncbpPredeterminado();

			// The includes bring the inventory lines, client and site addresses, carrier, taxes,
			// documents and company in a single query. The code below dereferences ClientesSedes
			// and CompaniasSede without null checks.
			var entidadVenta = await contextoDb.Ventas
				.Include(M => M.MovimientoInventarioA)
				.Include(cl => cl.ClientesSedes.IdClienteNavigation)
				.Include(csd => csd.ClientesSedes.ClientesSedesDirecciones)
				.Include(t => t.TransportistaNavigation)
				.Include(vi => vi.VentasImpuestos)
				.Include(d => d.Documentos)
				.Include(cs => cs.CompaniasSede.IdCompaniaNavigation)
				.FirstOrDefaultAsync(x => x.IdVenta == idVenta,
					cancellationToken: cancellationToken);

			if (entidadVenta != null)
			{
				PagoCaja = await CajaYBancosFactory.GetPagoCajaVenta(contextoDb,
					contextoSecurity,
					entidadVenta.IdVenta,
					cancellationToken);

				var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
				var incPredeterminado = contextoDb.GetIncPredeterminado();
				var incbPredeterminado = contextoDb.GetIncbpPredeterminado();

				// The optional caller-supplied semaphore is checked against the row version. This
				// object's own semaphore is set further down.
				semaforoConcurrenciaChequear?.Validar(entidadVenta.Rwvs);

				MontoPropina = entidadVenta.MontoPropina;
				ClienteRif = entidadVenta.ClientesSedes.IdClienteNavigation.Rif;
				Codigo = entidadVenta.IdVenta;
				CodigoCliente = entidadVenta.IdCliente;
				SedeEntrega = entidadVenta.IdSede;
				ClienteNombre = entidadVenta.ClientesSedes.IdClienteNavigation.Descripcion;
				// The email is kept, lowercased, only when it passes validation. Otherwise
				// ClienteEmail keeps whatever it held before.
				if (Validacion.DireccionEmail(entidadVenta.ClientesSedes.IdClienteNavigation.Email))
					ClienteEmail = entidadVenta.ClientesSedes.IdClienteNavigation.Email?.ToLowerInvariant();

				Transporte = ProcesoContexto_CargarTransporte(entidadVenta, Compania);

				// Client location is filled only when the site has an address record. A principal
				// site uses the client's main address. Any other site uses its own address text
				// and also builds a fiscal location from the address record of the same client and
				// site.
				if (entidadVenta.ClientesSedes.ClientesSedesDirecciones != null)
				{
					UbicacionSedeCliente = new EstadoMunicipioParroquia
					{
						CodigoPais = entidadVenta.ClientesSedes.ClientesSedesDirecciones.IdPais,
						CodigoEstado = entidadVenta.ClientesSedes.ClientesSedesDirecciones.IdEstado,
						CodigoMunicipio = entidadVenta.ClientesSedes.ClientesSedesDirecciones.IdMunicipio,
						CodigoParroquia = entidadVenta.ClientesSedes.ClientesSedesDirecciones.IdParroquia
					};

					if (entidadVenta.ClientesSedes.EsPrincipal == 1)
					{
						UbicacionSedeCliente.Direccion = entidadVenta.ClientesSedes.IdClienteNavigation.Direccion;
					}
					else
					{
						UbicacionSedeCliente.Direccion = entidadVenta.ClientesSedes.Direccion;

						// Queried from the context rather than taken from the included navigation,
						// with the client and site codes assigned above.
						var registroSede = await contextoDb.ClientesSedes
						.Include(csd => csd.ClientesSedesDirecciones)
						.FirstOrDefaultAsync(cs => cs.IdCliente == CodigoCliente &&
						cs.IdSede == SedeEntrega, cancellationToken: cancellationToken);

						var direccionFiscal = registroSede?.ClientesSedesDirecciones;
						if (direccionFiscal != null)
						{
							UbicacionFiscalCliente = new EstadoMunicipioParroquia
							{
								CodigoPais = direccionFiscal.IdPais,
								CodigoEstado = direccionFiscal.IdEstado,
								CodigoMunicipio = direccionFiscal.IdMunicipio,
								CodigoParroquia = direccionFiscal.IdParroquia,

								Direccion = entidadVenta.ClientesSedes.IdClienteNavigation.Direccion
							};
						}
					}

				}

				Vendedor = entidadVenta.IdUsuario;

				CompaniaCodigo = entidadVenta.IdCompania;
				CompaniaSedeCodigo = entidadVenta.IdSedeCompania;
				CompaniaNombreComercial = Encriptor.Decrypt(entidadVenta.CompaniasSede.IdCompaniaNavigation.NombreComercial);
				CompaniaNombre = Encriptor.Decrypt(entidadVenta.CompaniasSede.IdCompaniaNavigation.Descripcion);
				CompaniaEmail = Encriptor.Decrypt(entidadVenta.CompaniasSede.IdCompaniaNavigation.Email);
				CompaniaRif = Encriptor.Decrypt(entidadVenta.CompaniasSede.IdCompaniaNavigation.Rif);

				await CargarUbicacionCompaniaSede(contextoDb, entidadVenta.CompaniasSede, cancellationToken);

				Ambiente = entidadVenta.Ambiente;
				Mesa = entidadVenta.Mesa;
				OrdenDeCompra = entidadVenta.DocumentoCompra;
				EsPuntoDeVenta = entidadVenta.PuntoDeVenta == 1;
				EsNota = entidadVenta.EsNota == 1;

				// Each accumulator is rebuilt from its default record and then filled from the
				// stored sale taxes.
				_datosIva = ivaPredeterminado.GetDatosIva();
				_datosIva.CargarVenta(entidadVenta);

				_datosImpoconsumo = incPredeterminado.GetDatosIva();
				_datosImpoconsumo.CargarVenta(entidadVenta);
				_datosIncbp = incbPredeterminado.GetDatosIva();
				_datosIncbp.CargarVenta(entidadVenta);

				// Totals come from the stored row. Totalizar is not run during a load.
				SubTotal = entidadVenta.SubTotal;
				DescuentoRenglon = entidadVenta.Descuentos;

				// Remembered so that a later save can detect whether the row was changed by
				// someone else in the meantime.
				SemaforoConcurrencia.EstablecerValor(entidadVenta.Rwvs);

				DatosTransaccion.GlobalId = entidadVenta.GlobalId;
				DatosTransaccion.Anulado = entidadVenta.Anulado == 1;
				DatosTransaccion.AnuladoPor = entidadVenta.AnuladoPor;
				DatosTransaccion.ValidoPor = entidadVenta.RealizadoPor;
				DatosTransaccion.FechaValidacion = entidadVenta.FechaValidacion;
				DatosTransaccion.FechaAnulacion = entidadVenta.FechaAnulacion;
				DatosTransaccion.FechaCreacion = entidadVenta.FechaCreacion;
				// Database flags are stored as 1/0 and converted to booleans here. Valido mirrors
				// VentaRealizada.
				DatosTransaccion.Valido = entidadVenta.VentaRealizada == 1;
				DatosTransaccion.Borrador = entidadVenta.Borrador == 1;
				DatosTransaccion.CodigoMoneda = entidadVenta.MonedaTransaccion;

				var entidadCuenta = await contextoDb.MovimientoCuenta
					.FirstOrDefaultAsync(x => x.IdVenta == entidadVenta.IdVenta,
						cancellationToken: cancellationToken);

				ACredito = entidadCuenta != null;
				if (ACredito)
				{
					ConceptoCxC = entidadCuenta.Concepto;
					SuplantarClienteCredito = entidadCuenta.IdCliente;
				}
				else
				{
					ConceptoCxC = null;
					SuplantarClienteCredito = null;
				}

				// Each inventory movement becomes a VentaRenglon loaded by its own id. Lines load
				// one after another, each with its own queries.
				var listadoRenglonesDb = entidadVenta.MovimientoInventarioA.ToList();

				List<VentaRenglon> listadoRenglones = [];
				foreach (var movimientoInventarioDb in listadoRenglonesDb)
				{
					var nuevoRenglon = new VentaRenglon(ivaPredeterminado, incPredeterminado);

					await nuevoRenglon.ProcesoContexto_Cargar(contextoDb,
						movimientoInventarioDb.IdMovimientoInventario,
						cancellationToken);

					listadoRenglones.Add(nuevoRenglon);
				}

				// Replaces the collection instance instead of adding to the existing one.
				Renglones = [.. listadoRenglones];

				ClaveBase<string> clave = new ClaveBaseString
				{
					Codigo = CodigoCliente
				};

				// Looks up the fiscal document issued for this sale, then its reverse document.
				// For a sale that affects another one, the affected sale's direct document is also
				// loaded. DocumentoCorrelativoAfectado otherwise keeps its previous value.
				var r1 = await DocumentoFiscal.FuncionContexto_TieneDocumentoFiscal(contextoDb, idVenta,
					reverso: false,
					cancellationToken);
				DocumentoCorrelativo = r1;

				var r2 = await DocumentoFiscal.FuncionContexto_TieneDocumentoFiscal(contextoDb, idVenta,
					reverso: true,
					cancellationToken);
				DocumentoReversoCorrelativo = r2;

				CodigoVentaAfectada = entidadVenta.IdVentaAfectada;
				if (CodigoVentaAfectada.HasValue)
				{
					var r3 = await DocumentoFiscal.FuncionContexto_TieneDocumentoFiscal(contextoDb,
						entidadVenta.IdVentaAfectada!.Value,
						reverso: false,
						cancellationToken);
					DocumentoCorrelativoAfectado = r3;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// With delivery active, rebuilds the transport from the stored carrier, fees, date,
		/// suggested payment method and exchange rate. Otherwise it returns an empty transport
		/// whose foreign-currency commission flag follows whether the company is Venezuelan.
		/// </summary>
		public static Transporte ProcesoContexto_CargarTransporte(VentasBd entidadVenta, Companias.Compania compania)
		{
			if (entidadVenta.DeliveryActivo)
			{
				TasaDeCambio tasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(entidadVenta.FactorDeCambioUtilizado, entidadVenta.MonedaExtranjeraUtilizada);

				return new(entidadVenta.Transportista,
							entidadVenta.TransportistaNavigation?.Nombre,
							tasaDeCambio,
							entidadVenta.DeliveryMontoTransportista,
							entidadVenta.DeliveryMontoEmpresa,
							entidadVenta.FechaEntregaPedido,
							entidadVenta.FormaDePagoSugerido)
				{
					IncluirEnVenta = entidadVenta.DeliveryEnRenglones
				};
			}
			else
			{
				return new()
				{
					ComisionesEnMonedaExtranjera = compania.EsVenezolana
				};
			}
		}

		/// <summary>
		/// Writes the sale's exchange factor and currency only when every line carries a valid rate
		/// equal in value and currency to the first line's rate, and returns that rate. In any
		/// other case, including an empty collection, it stores factor 1 with no currency and
		/// returns null.
		/// </summary>
		private TasaDeCambio AsegurarTasaUnicaDeCambio(VentasBd entidadVenta)
		{
			var primerRenglon = Renglones.FirstOrDefault();
			var primeraTasaDeCambio = primerRenglon?.TasaDeCambioPvp;

			if (primeraTasaDeCambio?.Valido == true)
			{
				// All lines are compared, including removed ones. Example: two lines at 36.50 in
				// the same currency store 36.50 and that currency. A third at 36.60 falls back to
				// factor 1 with no currency.
				var resultado = Renglones.ToList().TrueForAll(x =>
				{
					var tasaDeCambio = x.TasaDeCambioPvp;

					return (tasaDeCambio?.Valido == true) &&
					(primeraTasaDeCambio.Tasa.Value == tasaDeCambio.Tasa.Value &&
					(primeraTasaDeCambio.Divisa.CodigoMoneda == tasaDeCambio.Divisa.CodigoMoneda));
				});

				if (resultado)
				{
					entidadVenta.FactorDeCambioUtilizado = primeraTasaDeCambio.Tasa.Value;
					entidadVenta.MonedaExtranjeraUtilizada = primeraTasaDeCambio.Divisa.CodigoMoneda;
					return primeraTasaDeCambio;
				}
				else
				{
					entidadVenta.FactorDeCambioUtilizado = 1;
					entidadVenta.MonedaExtranjeraUtilizada = null;
				}
			}
			else
			{
				entidadVenta.FactorDeCambioUtilizado = 1;
				entidadVenta.MonedaExtranjeraUtilizada = null;
			}

			return null;
		}

		/// <summary>
		/// Este método asíncrono de contexto guarda en la base de datos la venta que está contenida en la instancia actual de Venta.
		/// </summary>
		/// <param name="contextoDb">El contexto de la base de datos MivonexInvContext.</param>
		/// <param name="validar">Un valor bool que indica si la venta debe ser validada o no. El valor predeterminado es false.</param>
		/// <param name="nuevaFechaValidacion">Una fecha opcional que especifica la nueva fecha de validación para la venta. Esta fecha sólo se usa cuando validar es true.</param>
		/// <param name="cancellationToken">El token de cancelación para la operación asíncrona.</param>
		/// <returns>Una tarea con el resultado de la función asíncrona. El resultado es un valor bool que indica si la venta se guarda correctamente o no.</returns>
		public async Task<bool> ProcesoContextoGuardar(MivonexInvContext contextoDb,
			bool validar = false, DateTime? nuevaFechaValidacion = null,
			bool comoBorrador = false,
			string clienteCarritoAsignado = null,
			string usuarioCarritoAsignado = null,
			CancellationToken cancellationToken = default,
			bool sinComanda = false)
		{
			// Flow: check the workstation, reload the separator and taxes, then either fetch and
			// concurrency-check the existing row or create a new one. Next come Totalizar, the
			// header fields, a first save to obtain the id, the day correlative, lines and taxes,
			// comandas, and optionally validation. Returns false without writing the sale when
			// there is no workstation, the version check fails or there are no lines.
			VentasBd entidadVenta;

			var resultado = false;
			var nuevoRegistro = false;

			var iva = contextoDb.GetIvaPredeterminado();
			var inc = contextoDb.GetIncPredeterminado();
			// Without a workstation for this context the method returns before anything is read or
			// written.
			var estacionDeTrabajo = Base.Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo.GetEstacionDeTrabajo(contextoDb);

			if (estacionDeTrabajo == null)
			{
				return false;
			}

			// Reloaded on each save so that lines use the current configuration.
			_separadorVariantesCompuesto = await GetSeparadorVariantesCompuesto(contextoDb, cancellationToken);

			// Fresh accumulators, refilled by Totalizar from the line taxes. Any tax figures from
			// an earlier load are discarded.
			_datosIva = iva.GetDatosIva();
			_datosImpoconsumo = inc.GetDatosIva();
			_datosIncbp = contextoDb.GetIncbpPredeterminado().GetDatosIva();

			// A null Codigo compares as false, so an unsaved sale takes the insert branch.
			// SingleAsync throws if the stored sale no longer exists.
			if (Codigo > 0)
			{
				entidadVenta = await contextoDb.Ventas
					.Include(I => I.VentasImpuestos)
					.Include(M => M.MovimientoInventarioA)
					.SingleAsync(X => X.IdVenta == Codigo,
						cancellationToken: cancellationToken);

				// Stops when the stored row version no longer matches the one captured at load
				// time.
				if (!SemaforoConcurrencia.TryValidar(entidadVenta.Rwvs))
					return false;
			}
			else
			{
				// A new sale uses the company's transaction currency unless one was already
				// chosen.
				DatosTransaccion.CodigoMoneda ??= Compania.CodigoMonedaParaTransaccion;

				// Company, site and inventory codes honour the Forzar overrides when they are
				// non-blank.
				entidadVenta = contextoDb.NuevoVentas(CodigoCompaniaEfectivo(),
					CodigoSedeEfectivo(),
					CodigoInventarioEfectivo(),
					UsuarioDbMivonex.Login,
					DatosTransaccion.CodigoMoneda);

				if (comoBorrador)
					entidadVenta.Borrador = 1;

				// Line costs are refreshed only when the sale is first created, and this happens
				// before Totalizar.
				foreach (var renglon in Renglones)
				{
					await renglon.ProcesoContexto_ActualizarCosto(contextoDb, cancellationToken);
				}

				// A client-assigned cart takes precedence. A user cart is created only when no
				// client is given.
				if (clienteCarritoAsignado != null)
				{
					entidadVenta.VentasPedidosWeb = new()
					{
						Iniciado = FechaDb.FechaActual(contextoDb),
						ClienteAsignado = clienteCarritoAsignado
					};
				}
				else if (usuarioCarritoAsignado != null)
				{
					entidadVenta.VentasPedidosWeb = new()
					{
						Iniciado = FechaDb.FechaActual(contextoDb),
						IdUsuario = usuarioCarritoAsignado
					};
				}

				nuevoRegistro = true;
			}

			// With no lines, nothing further happens and the method returns false. The new entity
			// is never added to the context.
			if (Totalizar())
			{
				await ProcesoContexto_AsegurarClienteSede(contextoDb, cancellationToken);

				if (nuevoRegistro)
				{
					// The seller is stamped only when the sale is first created. Edits keep the
					// stored seller.
					Vendedor = UsuarioDbMivonex.VendedorAsignadoODef;
					entidadVenta.IdUsuario = Vendedor;
				}

				CompaniaCodigo = entidadVenta.IdCompania;
				CompaniaSedeCodigo = entidadVenta.IdSedeCompania;

				entidadVenta.Ambiente = Ambiente;
				entidadVenta.Mesa = Mesa;

				entidadVenta.IdCliente = CodigoCliente;
				entidadVenta.IdSede = SedeEntrega;

				// Truncated to at most 15 characters by the Left extension.
				entidadVenta.DocumentoCompra = OrdenDeCompra.Left(15);
				entidadVenta.PuntoDeVenta = EsPuntoDeVenta.Numero10();

				entidadVenta.SubTotal = SubTotal;
				entidadVenta.Descuentos = DescuentoRenglon;

				entidadVenta.OtroDescuento = 0M; // DEFAULT SEGUN VISTA PREVIA DE LA FACTURACIÓN
				// Example: SubTotal 100 and DescuentoRenglon 10 give Neto 90.
				entidadVenta.Neto = SubTotal - 0M/*DctoGlobal*/ - DescuentoRenglon;
				// When the VAT data is marked EsNa, all taxes are stored as zero. Example: Neto 90
				// and taxes 14.40 give GranTotal 104.40, without any tip.
				entidadVenta.Impuestos = DatosIva.EsNa
					? 0M
					: DatosIva.TotalImpuesto +
					DatosImpoConsumo.TotalImpuesto +
					(DatosIncbp?.TotalImpuesto ?? 0M);
				entidadVenta.GranTotal = (entidadVenta.SubTotal - entidadVenta.Descuentos -
					entidadVenta.OtroDescuento) + entidadVenta.Impuestos;

				// Stored cost is unit cost times quantity over the non-removed lines only.
				entidadVenta.CostoActual = Renglones.Where(X => !X.Quitado).Sum(X => X.CostoUnitario * X.Cantidad);

				entidadVenta.Estacion = estacionDeTrabajo.IdWS;

				// First() cannot fail here, because Totalizar returned true only with at least one
				// line, though that line may be a removed one.
				entidadVenta.PrimerRenglon = Renglones.First().Descripcion;
				entidadVenta.GlobalId = DatosTransaccion?.GlobalId;

				// Must run before the delivery fees are computed, because they are converted with
				// the returned rate, which may be null.
				var tasaDeCambioUtilizada = AsegurarTasaUnicaDeCambio(entidadVenta);

				// Delivery fields are written only when a transport is present and active.
				// Otherwise the stored ones are left unchanged.
				entidadVenta.DeliveryActivo = Transporte?.TieneTransporte ?? false;
				if (entidadVenta.DeliveryActivo)
				{
					entidadVenta.Transportista = Transporte.CodigoTransportista;
					entidadVenta.DeliveryMontoEmpresa = Transporte.ComisionEfectivaEmpresa(tasaDeCambioUtilizada);
					entidadVenta.DeliveryMontoTransportista = Transporte.ComisionEfectivaTransportista(tasaDeCambioUtilizada);
					entidadVenta.DeliveryEnRenglones = Transporte.IncluirEnVenta;
					entidadVenta.FechaEntregaPedido = Transporte.FechaEntregaSolicitada;
					entidadVenta.FormaDePagoSugerido = Transporte.MedioDePagoIndicadoPorCliente;
				}

				if (nuevoRegistro)
				{
					contextoDb.Set<VentasBd>().Add(entidadVenta);
				}

				// This first save assigns IdVenta to a new row, which the lines below need as
				// their parent id.
				await contextoDb.SaveChangesAsync(cancellationToken);

				Codigo = entidadVenta.IdVenta;

				if (nuevoRegistro)
				{
					// A new sale takes the current number from the most recent day-correlative
					// row, and that counter is then advanced. When no such row exists,
					// CorrelativoDia is not set.
					var correlativosJornadaDia = await contextoDb.CorrelativosJornadas
					.OrderByDescending(o => o.Id).FirstOrDefaultAsync(cancellationToken: cancellationToken);
					if (correlativosJornadaDia != null)
					{
						entidadVenta.CorrelativoDia = correlativosJornadaDia.NumeroActualVenta;
						correlativosJornadaDia.NumeroActualVenta++;
						await contextoDb.SaveChangesAsync(cancellationToken);
					}
				}

				// RENGLONES

				resultado = await Renglones.ToList()
					.TrueForAllAsync(renglon => renglon.ProcesoContexto_Guardar(contextoDb,
						Codigo ?? 0,
						CodigoCompaniaEfectivo(),
						CodigoSedeEfectivo(),
						CodigoInventarioEfectivo(),
						entidadVenta.IdUsuario,
						UsuarioDbMivonex.VendedorAsignado,
						DatosTransaccion.CodigoMoneda,
						_separadorVariantesCompuesto,
						cancellationToken));

				// IVA Y CODIGOS DE IMPUESTOS NACIONALES
				resultado = resultado && _datosIva.GuardarVenta(entidadVenta, contextoDb) && _datosImpoconsumo.GuardarVenta(entidadVenta, contextoDb) && _datosIncbp.GuardarVenta(entidadVenta, contextoDb);
				// Persists the line and tax rows written above. This runs even when a line or tax
				// save reported failure.
				await contextoDb.SaveChangesAsync(cancellationToken);
				// Kitchen orders are created only after all lines and taxes saved successfully,
				// and only when the caller did not ask to skip them.
				if (resultado && !sinComanda)
				{
					await ProcesoContexto_CrearComandas(estacionDeTrabajo, contextoDb, cancellationToken);
				}

				// VALIDACION SOLO SI NO HABIAN FALLADO INTENTOS PREVIOS
				if (resultado && validar)
				{
					// Validation happens once. A sale already marked realized is not re-stamped.
					if (entidadVenta.VentaRealizada == 0)
					{
						if (resultado)
						{
							DatosTransaccion.Valido = true;
							DatosTransaccion.ValidoPor = UsuarioDbMivonex.Login;

							// A supplied date overrides the database's current date as the
							// validation date.
							if (nuevaFechaValidacion.HasValue)
							{
								DatosTransaccion.FechaValidacion = nuevaFechaValidacion.Value;
							}
							else
							{
								DatosTransaccion.FechaValidacion = FechaDb.FechaActual(contextoDb);
							}

							entidadVenta.FechaValidacion = DatosTransaccion.FechaValidacion;
							entidadVenta.DiaValidacion = DatosTransaccion.DiaValidacion;

							entidadVenta.VentaRealizada = DatosTransaccion.Valido.Numero10();

							// The sale's inventory movements are marked with the same validity
							// flag so that stock and sale agree.
							var movimientos = await contextoDb.MovimientoInventarioA
							.Where(x => x.IdVenta == entidadVenta.IdVenta)
							.ToListAsync(cancellationToken: cancellationToken);

							foreach (var movimiento in movimientos)
								movimiento.Valido = DatosTransaccion.Valido.Numero10();

							await contextoDb.SaveChangesAsync(cancellationToken);
						}
					}
				}
			}

			// True only when lines and taxes saved and the sale had lines, whether or not
			// validation was requested.
			return resultado;
		}

		/// <summary>
		/// Groups pending inventory lines into at most one new order and at most one new
		/// cancellation order per call. Lines already attached to an order are skipped, so repeated
		/// saves only send new or newly removed items.
		/// </summary>
		private async Task ProcesoContexto_CrearComandas(Base.Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo estacionDeTrabajo, MivonexInvContext contextoDb, CancellationToken cancellationToken = default)
		{
			// COMANDA POSITIVAS
			CodigoNuevaComanda = null;
			// Candidates are active lines of this sale that have no order yet and are routed to at
			// least one order printer.
			var registrosPositivos = await contextoDb.MovimientoInventarioA.Where(m => m.IdVenta == Codigo && m.Quitado == 0 && !m.IdComanda.HasValue && m.MovimientoInventarioAComanderasDestino.Any()).ToListAsync(cancellationToken: cancellationToken);
			Comandas registroComanda = null;
			if (registrosPositivos != null)
			{
				foreach (var registroMiComanda in registrosPositivos)
				{
					// The first candidate creates the order and saves it to obtain IdComanda. Each
					// candidate is then attached and the order's line count increased.
					if (registroComanda == null)
					{
						registroComanda = new Comandas
						{
							EsAnulacion = 0,
							IdVenta = Codigo ?? 0,
							Estacion = estacionDeTrabajo.IdWS,
							FechaCreacion = FechaDb.FechaActual(contextoDb),
							NumeroImpresiones = 0,
							Renglones = 0
						};

						contextoDb.Set<Comandas>().Add(registroComanda);

						await contextoDb.SaveChangesAsync(cancellationToken);
						CodigoNuevaComanda = registroComanda.IdComanda;
					}

					registroMiComanda.IdComanda = registroComanda.IdComanda;
					registroComanda.Renglones = registroComanda.Renglones + 1;
				}
			}

			// COMANDA ANULACIÓN
			var registrosAnulacion = await contextoDb.MovimientoInventarioA.Where(m => m.IdVenta == Codigo && m.Quitado == 1 && !m.IdComandaAnulacion.HasValue && m.MovimientoInventarioAComanderasDestino.Any()).ToListAsync(cancellationToken: cancellationToken);
			// Same pattern for removed lines that have not yet been sent as a cancellation. The
			// order is flagged EsAnulacion.
			CodigoNuevaComandaAnulacion = null;
			Comandas registroAnulacion = null;
			if (registrosAnulacion != null)
			{
				foreach (var registroMiComanda in registrosAnulacion)
				{
					if (registroAnulacion == null)
					{
						registroAnulacion = new Comandas
						{
							EsAnulacion = 1,
							Estacion = estacionDeTrabajo?.IdWS,
							IdVenta = Codigo ?? 0,
							FechaCreacion = FechaDb.FechaActual(contextoDb),
							NumeroImpresiones = 0,
							Renglones = 0
						};

						contextoDb.Set<Comandas>().Add(registroAnulacion);

						await contextoDb.SaveChangesAsync(cancellationToken);
						CodigoNuevaComandaAnulacion = registroAnulacion.IdComanda;
					}

					registroMiComanda.IdComandaAnulacion = registroAnulacion.IdComanda;
					registroAnulacion.Renglones = registroAnulacion.Renglones + 1;
				}
			}

			// The final save stores the line links and counts, and runs only when an order was
			// actually created.
			if (CodigoNuevaComanda.HasValue || CodigoNuevaComandaAnulacion.HasValue)
				await contextoDb.SaveChangesAsync(cancellationToken);
		}

		/// <summary>
		/// Example: a ForzarInventario of "ALM2" wins over the company's inventory. A blank or
		/// whitespace value falls back to the company code.
		/// </summary>
		private string CodigoInventarioEfectivo() => !string.IsNullOrWhiteSpace(ForzarInventario)
			? ForzarInventario : Compania.CodigoInventario;

		private string CodigoSedeEfectivo() => !string.IsNullOrWhiteSpace(ForzarSede)
			? ForzarSede : Compania.CodigoSede;

		private string CodigoCompaniaEfectivo() => !string.IsNullOrWhiteSpace(ForzarCompania)
			? ForzarCompania : Compania.CodigoCompania;

		/// <summary>
		/// A missing location counts as success, so unfilled locations never block the overall
		/// result.
		/// </summary>
		private static async Task<bool> CompletarUbicacion(MivonexInvContext contextoDb,
			EstadoMunicipioParroquia estadoMunicipioParroquia,
			CancellationToken cancellationToken = default)
		{
			if (estadoMunicipioParroquia == null) return true;
			return await estadoMunicipioParroquia.CompletarUbicacion(contextoDb, cancellationToken);
		}

		public async Task<bool> CompletarUbicaciones(MivonexInvContext contextoDb,
			CancellationToken cancellationToken = default)
		{
			// The && chain stops at the first failure. Locations after a failing one are not
			// completed.
			var usandoUbicacionOk = (await CompletarUbicacion(contextoDb, UbicacionFiscalCliente, cancellationToken)) &&
				(await CompletarUbicacion(contextoDb, UbicacionFiscalCompania, cancellationToken)) &&
				(await CompletarUbicacion(contextoDb, UbicacionSedeCliente, cancellationToken)) &&
				(await CompletarUbicacion(contextoDb, UbicacionSedeCompania, cancellationToken));

			LogHandler.LogInfo($"Resultado lectura ubicaciones de empresa y comprador en venta (Departamento/Municipio): {usandoUbicacionOk}");

			return usandoUbicacionOk;
		}

		public PagoCaja PagoCaja { get; set; }

		private decimal MontoSegunCeros(decimal monto, int ceros)
		{
			return monto * (decimal)Math.Pow(10, ceros);
		}

		/// <summary>
		/// Fills this object with a sample sale built from the given client, seller and company
		/// site, without saving anything. Returns false when the client has no site, the seller is
		/// not found, or the company site is not found.
		/// </summary>
		public async Task<bool> ProcesoContexto_ModoDemo(MivonexInvContext contextoDb,
			MivonexSecurityContext contextoSecurity,
			decimal precioUnitarioPieza, decimal descuentoUnitarioPieza, decimal cantidadBasePiezas,
			string idCompania, string idSede, string idCliente,
			string idVendedor, bool esNota, bool esReverso,
			DocumentosBd entidadDocumento, DocumentosBd entidadDocumentoReverso, DocumentosBd entidadDocumentoAfectado,
			bool conPropina,
			CancellationToken cancellationToken = default)
		{
			IvaPredeterminado = contextoDb.GetIvaPredeterminado();
			IcoPredeterminado = contextoDb.GetIncPredeterminado();
			IncbpPredeterminado = contextoDb.GetIncbpPredeterminado();

			var ivaPredeterminado = contextoDb.GetIvaPredeterminado();
			var incPredeterminado = contextoDb.GetIncPredeterminado();
			var incbPredeterminado = contextoDb.GetIncbpPredeterminado();

			var entidadCliente = await contextoDb.Clientes.AsNoTracking()
				.Include(s => s.ClientesSedes)
				.ThenInclude(s => s.ClientesSedesDirecciones)
				.FirstOrDefaultAsync(c => c.IdCliente == idCliente,
					cancellationToken: cancellationToken);

			// Takes the client's first site. A missing client also leads to false here.
			var entidadSede = entidadCliente?.ClientesSedes.FirstOrDefault();
			if (entidadSede == null) return false;

			var entidadVendedor = await contextoDb.Personal.FirstOrDefaultAsync(p => p.IdPersonal == idVendedor,
					cancellationToken: cancellationToken);
			if (entidadVendedor == null) return false;

			var entidadCompaniaSede = await contextoDb.CompaniasSede.Include(c => c.IdCompaniaNavigation).AsNoTracking()
				.FirstOrDefaultAsync(s => s.IdCompania == idCompania && s.IdCompaniaSede == idSede,
				cancellationToken: cancellationToken);
			if (entidadCompaniaSede == null) return false;

			ClienteRif = entidadCliente.Rif;
			// A fixed code marks the object as loaded, through the Codigo setter.
			Codigo = 1;
			CodigoCliente = entidadCliente.IdCliente;
			SedeEntrega = entidadSede.IdSede;
			ClienteNombre = entidadCliente.Descripcion;
			if (Validacion.DireccionEmail(entidadCliente.Email))
				ClienteEmail = entidadCliente.Email?.ToLowerInvariant();

			if (entidadSede.ClientesSedesDirecciones != null)
			{
				UbicacionSedeCliente = new EstadoMunicipioParroquia
				{
					CodigoPais = entidadSede.ClientesSedesDirecciones.IdPais,
					CodigoEstado = entidadSede.ClientesSedesDirecciones.IdEstado,
					CodigoMunicipio = entidadSede.ClientesSedesDirecciones.IdMunicipio,
					CodigoParroquia = entidadSede.ClientesSedesDirecciones.IdParroquia
				};

				if (entidadSede.EsPrincipal == 1)
				{
					UbicacionSedeCliente.Direccion = entidadCliente.Direccion;
				}
				else
				{
					UbicacionSedeCliente.Direccion = entidadSede.Direccion;

					var direccionFiscal = (await contextoDb.ClientesSedes
						.Include(csd => csd.ClientesSedesDirecciones)
						.FirstOrDefaultAsync(cs => cs.IdCliente == CodigoCliente &&
						cs.IdSede == SedeEntrega, cancellationToken: cancellationToken))?.ClientesSedesDirecciones;

					if (direccionFiscal != null)
					{
						UbicacionFiscalCliente = new EstadoMunicipioParroquia
						{
							CodigoPais = direccionFiscal.IdPais,
							CodigoEstado = direccionFiscal.IdEstado,
							CodigoMunicipio = direccionFiscal.IdMunicipio,
							CodigoParroquia = direccionFiscal.IdParroquia,

							Direccion = entidadCliente.Direccion
						};
					}
				}
			}

			Vendedor = entidadVendedor.IdPersonal;

			CompaniaCodigo = entidadCompaniaSede.IdCompania;
			CompaniaSedeCodigo = entidadCompaniaSede.IdCompaniaSede;
			CompaniaNombreComercial = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.NombreComercial);
			CompaniaNombre = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.Descripcion);
			CompaniaEmail = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.Email);
			CompaniaRif = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.Rif);

			UbicacionSedeCompania = new EstadoMunicipioParroquia
			{
				Direccion = Encriptor.Decrypt(entidadCompaniaSede.Direccion),
				CodigoPais = entidadCompaniaSede.IdPais,
				CodigoEstado = entidadCompaniaSede.IdEstado,
				CodigoMunicipio = entidadCompaniaSede.IdMunicipio,
				CodigoParroquia = entidadCompaniaSede.IdParroquia
			};

			// Same location rules as CargarUbicacionCompaniaSede, written out against the demo
			// company site.
			if (entidadCompaniaSede.DireccionEsFiscal == 1)
			{
				UbicacionSedeCompania.Direccion = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.Direccion);
			}
			else
			{
				var registroFiscal = await contextoDb.CompaniasSede.FirstOrDefaultAsync(s => s.IdCompania == CompaniaCodigo &&
				s.DireccionEsFiscal == 1,
					cancellationToken: cancellationToken);

				if (registroFiscal != null)
				{
					UbicacionFiscalCompania = new EstadoMunicipioParroquia
					{
						Direccion = Encriptor.Decrypt(entidadCompaniaSede.IdCompaniaNavigation.Direccion),
						CodigoPais = registroFiscal.IdPais,
						CodigoEstado = registroFiscal.IdEstado,
						CodigoMunicipio = registroFiscal.IdMunicipio,
						CodigoParroquia = registroFiscal.IdParroquia
					};
				}
			}

			Ambiente = "DEF";
			Mesa = null;
			OrdenDeCompra = null;
			EsPuntoDeVenta = false;
			EsNota = esNota;

			// Datos del renglón
			var precioUnitario = precioUnitarioPieza;
			var descuentoPieza = descuentoUnitarioPieza;
			// A reverse sample negates the quantity, so all amounts come out negative.
			var cantidadPieza = esReverso ? cantidadBasePiezas * -1 : cantidadBasePiezas;
			var unidadPresentacion = 4;
			// Example: price 10, discount 1 and 2 pieces give a line amount of 18. With the
			// multiplier 4 below, SubTotal is 80 and DescuentoRenglon is 8.
			var renglonMonto = (precioUnitario - descuentoPieza) * cantidadPieza;

			// IVA Y CODIGOS DE IMPUESTOS NACIONALES
			_datosIva = ivaPredeterminado.GetDatosIva();
			// The same amount is loaded into the general, reduced, general-plus-additional and
			// exempt VAT buckets.
			_datosIva.RenglonGeneral.CargarRenglonDummy(renglonMonto, 1);
			_datosIva.RenglonReducida.CargarRenglonDummy(renglonMonto, 1);
			_datosIva.RenglonGeneralMasAdicional.CargarRenglonDummy(renglonMonto, 1);
			_datosIva.CargarExentoDummy(renglonMonto);

			_datosImpoconsumo = incPredeterminado.GetDatosIva();
			_datosIncbp = incbPredeterminado.GetDatosIva();

			SubTotal = (precioUnitario * cantidadPieza) * unidadPresentacion;
			DescuentoRenglon = (descuentoPieza * cantidadPieza) * unidadPresentacion;
			// The tip is 10 percent of TotalGeneral as it stands before the tip is assigned, which
			// on a fresh instance includes no tip. Example: 200 gives 20.
			MontoPropina = conPropina ? TotalGeneral * 0.1M : 0;

			DatosTransaccion.Anulado = false;
			DatosTransaccion.AnuladoPor = null;
			DatosTransaccion.ValidoPor = "DEF";
			DatosTransaccion.FechaValidacion = FechaDb.FechaActual(contextoDb);
			DatosTransaccion.FechaAnulacion = null;
			DatosTransaccion.FechaCreacion = DatosTransaccion.FechaValidacion.Value;
			DatosTransaccion.Valido = true;
			DatosTransaccion.Borrador = false;

			DatosTransaccion.CodigoMoneda = entidadCompaniaSede.IdCompaniaNavigation.IdMoneda;

			// The sample is always treated as a credit sale.
			ACredito = true;

			List<VentaRenglon> listadoRenglones = [];
			// Four sample lines with the same amounts cover general, additional and reduced VAT,
			// plus a general line created with the flag set to true.
			var renglon1 = new VentaRenglon(ivaPredeterminado, incPredeterminado);
			renglon1.ProcesoContexto_CargarDummy(contextoDb, IvaClaseAlicuota.GeneralEnPrecio, false, precioUnitario, descuentoPieza, cantidadPieza);
			listadoRenglones.Add(renglon1);

			var renglon2 = new VentaRenglon(ivaPredeterminado, incPredeterminado);
			renglon2.ProcesoContexto_CargarDummy(contextoDb, IvaClaseAlicuota.AdicionalEnPrecio, false, precioUnitario, descuentoPieza, cantidadPieza);
			listadoRenglones.Add(renglon2);

			var renglon3 = new VentaRenglon(ivaPredeterminado, incPredeterminado);
			renglon3.ProcesoContexto_CargarDummy(contextoDb, IvaClaseAlicuota.Reducida, false, precioUnitario, descuentoPieza, cantidadPieza);
			listadoRenglones.Add(renglon3);

			var renglon4 = new VentaRenglon(ivaPredeterminado, incPredeterminado);
			renglon4.ProcesoContexto_CargarDummy(contextoDb, IvaClaseAlicuota.GeneralEnPrecio, true, precioUnitario, descuentoPieza, cantidadPieza);
			listadoRenglones.Add(renglon4);

			Renglones = [.. listadoRenglones];

			ClaveBase<string> clave = new ClaveBaseString
			{
				Codigo = CodigoCliente
			};

			// Documents are wrapped directly from the given entities instead of being looked up.
			// Null arguments leave the corresponding property unchanged.
			if (entidadDocumento != null)
				DocumentoCorrelativo = new(entidadDocumento);

			if (entidadDocumentoReverso != null)
				DocumentoReversoCorrelativo = new(entidadDocumentoReverso);

			if (entidadDocumentoAfectado != null)
				DocumentoCorrelativoAfectado = new(entidadDocumentoAfectado);

			return true;
		}
	}
}
