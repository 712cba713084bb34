/*
 * Builds the printable lines of one restaurant order ticket from the inventory database and
 * records that it was printed. The constructor stores the ticket code, the printer area and the
 * title mode in Parametros, and Generar hands off to ProcesoContexto_Generar. That method loads
 * the ticket and picks its inventory movements, which are removed items for a cancellation ticket
 * and active items otherwise. It keeps only the movements routed to the requested printer area,
 * maps each one to a RenglonComanda, then increments the print counter and saves through the same
 * context.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant.Renglones;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant;

/// <summary>
/// The constructor arguments compania and usuario go to the base factory, and the other three are
/// copied into Parametros once, at construction.
/// </summary>
public class ComandaFactory(
	Compania compania,
	UsuarioDbMivonex usuario,
	int codigoComanda,
	string comanderaDestino,
	bool modoChino) : ReporteFactoryBase<MivonexInvContext, Comanda>(compania, usuario)
{
	/// <summary>
	/// The properties are settable, so a caller can change them after construction.
	/// ProcesoContexto_Generar reads them when it runs, so such changes take effect there.
	/// </summary>
	public ParametrosFactory Parametros { get; } = new()
	{
		CodigoComanda = codigoComanda,
		ImpresoraComanda = comanderaDestino,
		ModoChino = modoChino
	};

	public override async Task<Comanda> Generar(MivonexInvContext contextoDb, CancellationToken cancellationToken = default)
	{
		return await ProcesoContexto_Generar(contextoDb, cancellationToken);
	}

	/// <summary>
	/// If no ticket has the requested code, this returns a new Comanda whose Renglones this method
	/// never sets, and nothing is saved.
	/// </summary>
	public async Task<Comanda> ProcesoContexto_Generar(MivonexInvContext contextoDb, CancellationToken cancellationToken)
	{
		Comanda resultado = new();

		// FirstOrDefaultAsync makes a missing ticket yield null instead of throwing.
		Comandas? entidadComanda = await contextoDb.Comandas
			.Where(x => x.IdComanda == Parametros.CodigoComanda)
			.FirstOrDefaultAsync(cancellationToken);

		if (entidadComanda is not null)
		{
            // The presence of any Valores row with this variable id decides the number printed as
            // the sale code. With a row, it is the sale id; without one, it is the sale's daily
            // correlative. A null in either falls back to 0.
            bool modoCorrelativoVentaPerpetua = await contextoDb.Valores.Where(v => v.IdVariable == "IDEX34").AnyAsync(cancellationToken);

            List<RenglonComanda> lista = [];

			IQueryable<MovimientoInventarioA> movimientos;
			// A cancellation ticket (EsAnulacion == 1) lists movements that are marked Quitado and
			// point back to it through IdComandaAnulacion. A normal ticket lists its own movements
			// that are neither cancelled nor removed.
			if (entidadComanda.EsAnulacion == 1)
			{
				movimientos = contextoDb.MovimientoInventarioA
					.Where(m => m.Quitado == 1 && m.IdComandaAnulacion == entidadComanda.IdComanda);

            }
			else
			{
                movimientos = contextoDb.MovimientoInventarioA
					.Where(m => m.Anulado == 0 && m.Quitado == 0 && m.IdComanda == entidadComanda.IdComanda);

            }
			// The Include chains eager-load every navigation the mapping reads, including item,
			// seller, customer and printer destinations. Ordering by movement id fixes the line
			// order on the printed ticket.
			movimientos = movimientos.Include(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.IdMarcaNavigation)
				.Include(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
				.Include(m => m.IdVentaNavigation.IdUsuarioNavigation)
				.Include(m => m.IdVentaNavigation.ClientesSedes.IdClienteNavigation)
				.Include(m => m.IdVentaNavigation)
				.Include(m => m.MovimientoInventarioAComanderasDestino)
				.OrderBy(o => o.IdMovimientoInventario);
			

			// SingleAsync throws if the ticket's station has no row or more than one row.
			EstacionesDeTrabajo registroEstacion = await contextoDb.EstacionesDeTrabajo
				.SingleAsync(x => x.IdEstacion == entidadComanda.Estacion, cancellationToken);

			// These are filled lazily inside the loop and then reused for every later line, so all
			// lines show the environment and table of the first printed movement.
			Ambientes? registroAmbiente = null;
			Mesas? registroMesa = null;

			foreach (MovimientoInventarioA m in await movimientos.ToListAsync(cancellationToken))
			{
				bool aplicarComanda = true;
				// A null or blank printer area disables filtering. Otherwise a movement prints
				// only if one of its destination rows has that area id.
				if (!string.IsNullOrWhiteSpace(Parametros.ImpresoraComanda))
				{
					aplicarComanda = m.MovimientoInventarioAComanderasDestino.Where(c => c.IdAreaComanda == Parametros.ImpresoraComanda).Any();
				}

				if (aplicarComanda)
				{
					// The ??= means the query repeats on later movements while it keeps returning
					// null. Once a row is found, it is not queried again.
					registroAmbiente ??= await contextoDb.Ambientes
						.SingleOrDefaultAsync(x => x.IdAmbiente == m.IdVentaNavigation.Ambiente, cancellationToken);

					// This follows the same lookup-once rule as the environment, keyed by the
					// sale's table.
					registroMesa ??= await contextoDb.Mesas
						.SingleOrDefaultAsync(x => x.IdMesa == m.IdVentaNavigation.Mesa, cancellationToken);

					// The customer id "DEF" hides the customer code, the amount to pay and the
					// delivery title. In that case the purchase document is shown as the
					// description. The environment code is shown when no environment row exists or
					// it allows it, because ?? binds before ?:. For table "12" with no
					// environment, the table title is "MESA 12". Foreign-currency amounts appear
					// only when the exchange factor is above zero, which avoids division by zero.
					// For example, GranTotal 400 with factor 40 gives 10. The delivery amount to
					// pay is GranTotal plus both delivery fees, so 100 + 5 + 3 = 108.
					RenglonComanda renglon = new()
					{
						cpoCODIGOVENTA = modoCorrelativoVentaPerpetua ? m.IdVenta ?? 0 : m.IdVentaNavigation.CorrelativoDia ?? 0,
						cpoESTACION = registroEstacion.Nombre,
						cpoCODIGOITEM = m.IdItem,
						cpoReferenciaItem = m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.ReferenciaFabrica,
						cpoDESCRIPCIONITEM = m.RestaurantEsEntrada
							? string.Format(Modelos.Mivonex.Res.Texto.ComandaRestaurantIndicadorEntrada, m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta)
							: m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,

						cpoDESCRIPCIONITEM1 = m.RestaurantEsEntrada
							? string.Format(Modelos.Mivonex.Res.Texto.ComandaRestaurantIndicadorEntrada, m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion)
							: m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion,

						cpoDESCRIPCIONITEM2 = m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion2,
						cpoCANTIDAD = m.Cant,
						cpoIDCOMANDA = (int)entidadComanda.IdComanda,
						cpoFECHAEMISION = entidadComanda.FechaCreacion,
						cpoCODIGOAMBIENTE = registroAmbiente?.MostrarNombreEnComanda ?? true ? m.IdVentaNavigation.Ambiente : null,
						cpoNOTASCOMANDA = m.SumarioNotas,
						cpoCODIGOMESA = m.IdVentaNavigation.Mesa,
						cpoPRECIOFULL = (m.PrecioTotalNeto + m.Impuesto).Value,
						cpoUNIDAD = m.IdUnidad,
						cpoUSUARIO = m.IdVentaNavigation.IdUsuario,
						cpoVARIANTES = m.SumarioVariantes,
						cpoTituloMesa = string.IsNullOrWhiteSpace(m.IdVentaNavigation.Mesa) ? null : (registroAmbiente?.NombreMesaSingular ?? "MESA").ToUpperInvariant() + " " + m.IdVentaNavigation.Mesa,
						cpoOPCIONESCOMPUESTO = m.SumarioOpcionesCompuesto,
						cpoOPCIONESCOMPUESTO2 = m.SumarioOpcionesCompuesto2,
						cpoFechaEntrega = m.IdVentaNavigation.FechaEntregaPedido,
						cpoTITULOCOMANDA = entidadComanda.EsAnulacion == 1
							? Parametros.ModoChino ? Modelos.Mivonex.Res.Texto.ComandaTituloAnulacionChino : Modelos.Mivonex.Res.Texto.ComandaTituloAnulacion
							: Parametros.ModoChino ? Modelos.Mivonex.Res.Texto.ComandaTituloChino : Modelos.Mivonex.Res.Texto.ComandaTitulo,

						cpoNOMBREVENDEDOR = m.IdVentaNavigation.IdUsuarioNavigation.Nombre,
						cpoAmbienteDescripcion = registroAmbiente?.Descripcion,
						cpoMesaDescripcion = registroMesa?.Descripcion,
						cpoCodigoCliente = m.IdVentaNavigation.IdCliente == "DEF" ? null : m.IdVentaNavigation.IdCliente,
						cpoNOMBRECLIENTEATENDER = m.IdVentaNavigation.DocumentoCompra,
						cpoFormaDePago = string.IsNullOrWhiteSpace(m.IdVentaNavigation.FormaDePagoSugerido) ? string.Empty : string.Format(Modelos.Mivonex.Res.Texto.ComandaFormaDePago, m.IdVentaNavigation.FormaDePagoSugerido),
						cpoTituloMontoAPagar = m.IdVentaNavigation.IdCliente == "DEF" ? string.Empty : Modelos.Mivonex.Res.Texto.ComandaMontoAPagar,
						cpoMontoAPagar = m.IdVentaNavigation.IdCliente == "DEF" ? null : m.IdVentaNavigation.GranTotal,
						cpoDescripcionCliente = m.IdVentaNavigation.IdCliente == "DEF" ? m.IdVentaNavigation.DocumentoCompra : m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Descripcion,
						cpoRIFCliente = m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Rif,
						cpoRepresentanteCliente = m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Representante,
						cpoDireccionCliente = string.IsNullOrWhiteSpace(m.IdVentaNavigation.ClientesSedes.Direccion) ? m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Direccion : m.IdVentaNavigation.ClientesSedes.Direccion,
						cpoReferenciaCliente = m.IdVentaNavigation.ClientesSedes.Referencia,
						cpoTelefonosCliente = string.IsNullOrWhiteSpace(m.IdVentaNavigation.ClientesSedes.Telefonos) && string.IsNullOrWhiteSpace(m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Telefonos) ? string.Empty : string.Format(Modelos.Mivonex.Res.Texto.ComandaTelefono, string.IsNullOrWhiteSpace(m.IdVentaNavigation.ClientesSedes.Telefonos) ? m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Telefonos : m.IdVentaNavigation.ClientesSedes.Telefonos),
						cpoObservacionesCliente = m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.Observaciones,
						cpoIdCliente = m.IdVentaNavigation.IdCliente,
						cpoTituloEntrega = m.IdVentaNavigation.IdCliente == "DEF" ? string.Empty : Modelos.Mivonex.Res.Texto.ComandaTituloEntrega,
						cpoCOMANDERADESTINO = Parametros.ImpresoraComanda,
						cpoNumeroAccion = string.IsNullOrWhiteSpace(m.IdVentaNavigation.CodigoMembresia)
                            ? (string.IsNullOrWhiteSpace(m.IdVentaNavigation.DocumentoCompra) ? null : "Invit. " + m.IdVentaNavigation.DocumentoCompra)
                            : "ACCION No. " + m.IdVentaNavigation.CodigoMembresia,
						cpoTituloMontoAPagarExt = m.IdVentaNavigation.IdCliente == "DEF" || m.IdVentaNavigation.FactorDeCambioUtilizado <= 0 ? null : "TOTAL " + m.IdVentaNavigation.MonedaExtranjeraUtilizada + ":",
						cpoMontoAPagarExt = m.IdVentaNavigation.IdCliente == "DEF" || m.IdVentaNavigation.FactorDeCambioUtilizado <= 0 ? null : (m.IdVentaNavigation.GranTotal / m.IdVentaNavigation.FactorDeCambioUtilizado),
                        cpoPersonaContactoDelivery = m.IdVentaNavigation.DeliveryActivo ? m.IdVentaNavigation.ClientesSedes.PersonaContacto : null,
						cpoTituloMontoVentaDelivery = m.IdVentaNavigation.DeliveryActivo ? "TOTAL:" : null,
						cpoMontoVentaDelivery = m.IdVentaNavigation.DeliveryActivo ? m.IdVentaNavigation.GranTotal : null,
						cpoTituloMontoVentaDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? "TOTAL " + m.IdVentaNavigation.MonedaExtranjeraUtilizada + ":" : null,
						cpoMontoVentaDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? (m.IdVentaNavigation.GranTotal / m.IdVentaNavigation.FactorDeCambioUtilizado) : null,
						cpoDeliveryWhatsApp = m.IdVentaNavigation.DeliveryActivo ? "Whatsapp: " + m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.WhatsAppPrefijo + m.IdVentaNavigation.ClientesSedes.IdClienteNavigation.WhatsAppNumero : null,
						cpoTituloDelivery = m.IdVentaNavigation.DeliveryActivo ? "DELIVERY:" : null,
						cpoMontoDelivery = m.IdVentaNavigation.DeliveryActivo ? (m.IdVentaNavigation.DeliveryMontoEmpresa + m.IdVentaNavigation.DeliveryMontoTransportista) : null,
						cpoTituloMontoAPagarDelivery = m.IdVentaNavigation.DeliveryActivo ? "MONTO A PAGAR:" : null,
						cpoMontoAPagarDelivery = m.IdVentaNavigation.DeliveryActivo ? (m.IdVentaNavigation.GranTotal + m.IdVentaNavigation.DeliveryMontoEmpresa + m.IdVentaNavigation.DeliveryMontoTransportista) : null,
						cpoTituloDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? "DELIVERY " + m.IdVentaNavigation.MonedaExtranjeraUtilizada + ":" : null,
						cpoMontoDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? (m.IdVentaNavigation.DeliveryMontoEmpresa + m.IdVentaNavigation.DeliveryMontoTransportista) / m.IdVentaNavigation.FactorDeCambioUtilizado : null,
						cpoTituloMontoAPagarDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? "MONTO A PAGAR " + m.IdVentaNavigation.MonedaExtranjeraUtilizada + ":" : null,
						cpoMontoAPagarDeliveryExt = m.IdVentaNavigation.DeliveryActivo && m.IdVentaNavigation.FactorDeCambioUtilizado > 0 ? (m.IdVentaNavigation.GranTotal + m.IdVentaNavigation.DeliveryMontoEmpresa + m.IdVentaNavigation.DeliveryMontoTransportista) / m.IdVentaNavigation.FactorDeCambioUtilizado : null
					};

					// A line is added only for movements that passed the printer filter, so the
					// list can be empty even when the ticket exists.
					lista.Add(renglon);
				}
			}

			// A null counter stays null and is never started. A value of 2 becomes 3. This runs
			// even when no line passed the printer filter.
			entidadComanda.NumeroImpresiones = entidadComanda.NumeroImpresiones is null
				? null
				: entidadComanda.NumeroImpresiones + 1;

			// This persists the counter change on the tracked ticket entity.
			await contextoDb.SaveChangesAsync(cancellationToken);

			// Renglones is assigned only when the ticket was found.
			resultado.Renglones = lista;
		}

		return resultado;
	}
	/// <summary>
	/// Holds the settings that ProcesoContexto_Generar reads when it builds the ticket.
	/// </summary>
	public class ParametrosFactory
	{
		/// <summary>
		/// The ticket id that is matched against IdComanda.
		/// </summary>
		public int CodigoComanda { get; set; }
		/// <summary>
		/// This is matched against each movement's IdAreaComanda and also printed on every line as
		/// the destination printer.
		/// </summary>
		public string? ImpresoraComanda { get; set; }
		/// <summary>
		/// Chooses between the two title resources, for both normal and cancellation tickets.
		/// </summary>
		public bool ModoChino { get; set; }
	}
}
