/*
 * Extension helpers that check whether an account number or ID number is still free, list sold
 * devices with their commission and payment state, and resolve a serial into its item, sale,
 * commission and affiliate data. The serial path runs in order: ItemUnidadInvCapaFromSerial finds
 * the inventory layer, CargarInfoItem fills the item, and CargarInfoItemVendidoDesdeSerial adds
 * sale, scheme and commission data, optionally recording the sold device. All methods share the
 * caller's MivonexInvContext. Lookups use no-tracking queries except where a row must be changed
 * and saved.
 */
using System.Linq.Expressions;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Afiliados;
using PribeBex.Dto.Mivonex.Models.Terceros;
using PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Cabecera;
using PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Fichas;
using PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Renglones;
using PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Terceros;

public static class AfiliadosFactory
{
	/// <summary>
	/// Three outcomes share one result. For null or non-numeric input, Id keeps its default. For a
	/// numeric value that is not 20 characters long, Id is false with a hint; for example, "123"
	/// gives Id = false. For 20 digits, Id is true when no tercero uses that account.
	/// </summary>
	public static async Task<ModelBaseTriState> NuevoNumeroDeCuentaValido(this string nuevoValor,
		MivonexInvContext contextoDb,
		CancellationToken cancellationToken = default)
	{
		var salida = new ModelBaseTriState();
		if (nuevoValor == null)
			return salida;

		if (nuevoValor.IsNumeric() == false)
			return salida;

		if (nuevoValor.Length != 20)
		{
			salida.Id = false;
			salida.Sugestion = "Complete los 20 digitos del número de cuenta";
			return salida;
		}

		// Only the first matching tercero is read; a taken number shows the owner's Email passed
		// through EnmascararEmail.
		var tercero = await
			contextoDb.Terceros.AsNoTracking()
				.FirstOrDefaultAsync(
					c => c.RecibirPagoCodigoCuentaCliente == nuevoValor, cancellationToken);
		salida.Id = tercero == null;
		if (tercero != null)
			salida.Nombre = tercero.Email.EnmascararEmail();
		return salida;
	}
	
	/// <summary>
	/// Same result shape as the account check, but with no numeric or length rule, so any non-null
	/// text is looked up.
	/// </summary>
	public static async Task<ModelBaseTriState> NuevoNumeroDeCedulaValido(this string nuevoValor,
		MivonexInvContext contextoDb,
		CancellationToken cancellationToken = default)
	{
		var salida = new ModelBaseTriState();
		if (nuevoValor == null)
			return salida;
		

		var tercero = await
			contextoDb.Terceros.AsNoTracking()
				.FirstOrDefaultAsync(
					c => c.Cedula == nuevoValor, cancellationToken);
		salida.Id = tercero == null;
		if (tercero != null)
			salida.Nombre = tercero.Email.EnmascararEmail();
		return salida;
	}

	/// <summary>
	/// Returns null for anonymous users. A tercero sees only their own rows, and any other user
	/// sees every row of the view.
	/// </summary>
	public static async Task<ModelRespuestaEquiposVendidos?> GenerarTablaEquiposVendidos(
		PeticionListadoEquiposVendidosTerceros peticion, MivonexInvContext contextoDb, UsuarioDbMivonex usuario,
		CancellationToken cancellationToken = default)
	{
		var salida = new ModelRespuestaEquiposVendidos();
		var renglonesNominales = contextoDb.VistaComisionesTerceros
			.AsQueryable();
		if (usuario.EsTercero)
			renglonesNominales = renglonesNominales.Where(l => l.TerceroCodigo == usuario.TerceroAsignado);
		else if (usuario.EsAnonimo)
			return null;
		// Sorting by creation date is done in the database before the rows are materialized.
		renglonesNominales = renglonesNominales.OrderBy(o => o.EquipoVendidoFechaCreacion);
		var registros = await renglonesNominales.AsNoTracking().ToListAsync(cancellationToken: cancellationToken);
		// TerceroCodigo!.Value throws when a row has no tercero code, so the view must always
		// supply it.
		salida.Renglones = registros
			.Select(s => new RenglonEquiposVendidosTerceros
			{
				Id = s.CodigoEv,
				Serial = s.EquipoSerial,
				Afiliado = new ModelBaseNombreInt
				{
					Id = s.TerceroCodigo!.Value,
					Nombre = s.TerceroNombres + " " + s.TerceroApellidos
				},
				VendidoPor = new ModelBaseNombre
				{
					Id = s.IdCompania,
					Nombre = s.CompaniaNombre.Decrypt()
				},
				VendidoA = new ModelBaseNombre
				{
					Id = s.ClienteCodigo,
					Nombre = s.ClienteDescripcion
				},
				ComisionGenerada = s.EquipoVendidoComisionGenerada == null
					? null
					: new AccionUsuarioModel
					{
						Por = new ModelBaseNombre { Id = s.EquipoVendidoComisionGeneradaPor },
						Fecha = s.EquipoVendidoComisionGeneradaFecha
					},
				ComisionMonto = s.EquipoVendidoComisionGenerada == null
					? null
					: new MontoMonedaModel(s.EquipoVendidoComisionGenerada.Value, s.EquipoVendidoComisionGeneradaMoneda),
				Abierto = s.EquipoVendidoCodigoStatus,
				Clave = s.CodigoEv,
				Equipo = new ModelBaseNombre
				{
					Id = s.IdItem,
					Nombre = s.DescripcionItem04
				},
				Creado = s.EquipoVendidoFechaCreacion,
				Pagado = s.PagoCodigo == null ?
					null
					:
					new AccionUsuarioModel
					{
						Por = new ModelBaseNombre
						{
							Id = s.PagoRealizadoPor
						},
						Fecha = s.PagoRealizadoFecha
					},
				FiniquitadoEnBanco = s.PagoFiniquitadoEnBanco == null ? null :
					new AccionUsuarioModel
					{
						Activo = s.PagoFiniquitadoEnBanco.Value,
						Por = new ModelBaseNombre
						{
							Id = s.PagoFiniquitadoEnBancoPor
						},
						Fecha = s.PagoFiniquitadoEnBancoFecha,
						Comentarios = s.PagoFiniquitadoEnBancoReferenciaUnica,
					}
			}).ToList();
		return salida;
	}
	
	/// <summary>
	/// Returns true whenever the item itself loads, even when no valid sale exists for the serial.
	/// Returns false only when no layer is found or CargarInfoItem fails.
	/// </summary>
	public static async Task<bool> CargarInfoItemVendidoDesdeSerial(this InfoItemSerialVentaComision data,
	MivonexInvContext contextoDb, string serial, UsuarioDbMivonex usuario, bool registrarEquipoVendido,
	string? forzarInventario = null, string? forzarCapa = null,
	CancellationToken cancellationToken = default)
	{
		var ifo = await serial.ItemUnidadInvCapaFromSerial(contextoDb, forzarInventario, forzarCapa, cancellationToken);
		if (ifo != null && await data.CargarInfoItem(contextoDb, ifo, cancellationToken))
		{
			// Reset before the sale lookup so a reused data object carries no serial details from
			// an earlier call.
			data.Serial = new SerialVentaComision();
			// Takes the most recently validated sale of this serial that was completed and not
			// cancelled; the Includes load the company and client names used below.
			var registroVenta = await contextoDb.MovimientoInventarioSerialesA
				.AsNoTracking()
				.Include(m => m.IdMovimientoInventarioNavigation.IdVentaNavigation.CompaniasSede.IdCompaniaNavigation)
				.Include(i => i.IdMovimientoInventarioNavigation.IdVentaNavigation
					.ClientesSedes.IdClienteNavigation)
				.OrderByDescending(o => o.IdMovimientoInventarioNavigation.IdVentaNavigation.FechaValidacion)
				.FirstOrDefaultAsync(m => m.Serial == serial
				                          && m.IdMovimientoInventarioNavigation.IdVentaNavigation.VentaRealizada == 1
				                          && m.IdMovimientoInventarioNavigation.IdVentaNavigation.Anulado == 0,
					cancellationToken);
			if (registroVenta != null)
			{
				var companiaActiva = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.IdCompania;
				var companiaSedeActiva = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.IdSedeCompania;
				// These defaults stay in force when the user has no active scheme for the sale's
				// company and branch.
				var esquemaActivo = "DEF";
				var nivelSuperiorEsquemaActivo = 1;
				// The scheme list comes from the tercero whose Email matches the user's claim
				// email, not from the sale.
				var esquemasComisiones = await contextoDb.Terceros
					.AsNoTracking()
					.Include(c => c.EsquemasComisiones)
					.FirstOrDefaultAsync(t => t.Email == usuario.ClaimEmail, cancellationToken);
				var esquemaActual = esquemasComisiones?.EsquemasComisiones?
					.FirstOrDefault(e => e.Activo && e.IdCompania == companiaActiva
						&& e.IdSedeCompania == companiaSedeActiva);
				if (esquemaActual != null)
				{
					esquemaActivo = esquemaActual.IdEsquema;
					nivelSuperiorEsquemaActivo = esquemaActual.Nivel;
				}
				data.Serial.Numero = registroVenta.Serial;
					data.Serial.VendidoPor = new ModelBaseNombre
					{
						Id = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.IdCompania,
						Nombre = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.CompaniasSede
							.IdCompaniaNavigation.Descripcion.Decrypt()
					};
					data.Serial.VendidoA = new ModelBaseNombre
					{
						Id = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.IdCliente,
						Nombre = registroVenta.IdMovimientoInventarioNavigation.IdVentaNavigation.ClientesSedes
							.IdClienteNavigation.Descripcion
					};
					data.Serial.CodigoMovimientoInventario = registroVenta.IdMovimientoInventario;
					// The newest registration of this serial, if any, decides whether a new one
					// may be added further down.
					var registroEquipoVendido = await contextoDb.TercerosEquiposVendidos
						.AsNoTracking()
						.Include(t => t.IdTerceroNavigation)
						.OrderByDescending(o => o.Id)
						.FirstOrDefaultAsync(f => f.Serial == data.Serial.Numero, cancellationToken);
					if (registroEquipoVendido != null)
					{
						data.Serial.CodigoRegistro = registroEquipoVendido.Id;
						data.Serial.RegistradoPor = new ModelBaseNombreInt
						{
							Id = registroEquipoVendido.IdTerceroNavigation.Id,
							Nombre = registroEquipoVendido.IdTerceroNavigation.Nombres + " "
							                                                          + registroEquipoVendido.IdTerceroNavigation
								                                                          .Apellidos
						};
					}
					// The commission must match company, branch, item, unit "DEF", the active
					// scheme and segment 1, and have a currency.
					var comisionVentaEncontrada = await contextoDb.ItemsComisionesVentas
						.AsNoTracking()
						.Include(c => c.EsquemasComisiones)
						.FirstOrDefaultAsync(x => x.IdCompania == companiaActiva
						                          && x.IdSedeCompania == companiaSedeActiva
						                          && x.IdItem == data.CodigoItem
						                          && x.IdUnidad == "DEF"
						                          && x.IdEsquema == esquemaActivo
						                          && x.MonedaMonto != null
						                          && x.Segmento == 1, cancellationToken);
					// When the active scheme has no price for this item, the "DEF" scheme is
					// tried. CodigoEsquema still stores the active scheme, while NivelEncontrado
					// shows the matched row's level.
					if (comisionVentaEncontrada == null && !Constantes.EsDef(esquemaActivo))
					{
						comisionVentaEncontrada = await contextoDb.ItemsComisionesVentas
							.AsNoTracking()
							.Include(c => c.EsquemasComisiones)
							.FirstOrDefaultAsync(x => x.IdCompania == companiaActiva
							                          && x.IdSedeCompania == companiaSedeActiva
							                          && x.IdItem == data.CodigoItem
							                          && x.IdUnidad == "DEF"
							                          && x.IdEsquema == "DEF"
							                          && x.MonedaMonto != null
							                          && x.Segmento == 1, cancellationToken);
					
					}
					if (comisionVentaEncontrada != null)
					{
						data.Serial.ComisionGenerada = new InfoComision
						{
							CodigoCompania = companiaActiva,
							CodigoSedeCompania = companiaSedeActiva,
							CodigoEsquema = esquemaActivo,
							NivelNominal = nivelSuperiorEsquemaActivo,
							NivelEncontrado = comisionVentaEncontrada.EsquemasComisiones.Nivel,
							MontoComision = new MontoMonedaModel(comisionVentaEncontrada.Monto,
								comisionVentaEncontrada.MonedaMonto)
						};
					}
					// Loaded again with tracking because a new sold-device row may be added to its
					// collection and saved.
					var terceroAfiliado = await contextoDb.Terceros
						.FirstOrDefaultAsync(t => t.Email == usuario.ClaimEmail, cancellationToken);

					if (terceroAfiliado != null)
					{
						// Prefills the contact form. A missing birth date becomes eighteen years
						// before today, a missing bank becomes "0102", and the stored WhatsApp
						// number gets a leading "0".
						if (terceroAfiliado.RequiereActualizacionDatosDeContacto)
						{
							data.ActualizarDatos = new NuevoTerceroInput
							{
								Apellidos = terceroAfiliado.Apellidos,
								Nombre = terceroAfiliado.Nombres,
								Cedula = terceroAfiliado.Cedula,
								FechaNac = terceroAfiliado.FechaNacimiento ?? DateTime.Today.AddYears(-18),
								Banco = terceroAfiliado.RecibirPagoBanco ?? "0102",
								NumeroCuenta = terceroAfiliado.RecibirPagoCodigoCuentaCliente,
								NumeroTelefono = "0" + terceroAfiliado.RecibirPagoWhatsAppNumero,
							};
						}
						
						data.Afiliado = new ModelBaseNombreInt
						{
							Id = terceroAfiliado.Id,
							Nombre = terceroAfiliado.Nombres + " " + terceroAfiliado.Apellidos
						};
						// A record is only created on request and only if no earlier registration
						// exists, so repeated calls do not add duplicates.
						if (registrarEquipoVendido && registroEquipoVendido == null)
						{
							var nuevoEquipoVendido = new TercerosEquiposVendidos
							{
								Creado = FechaDb.FechaActual(contextoDb),
								IdMovimientoInventario = registroVenta.IdMovimientoInventario,
								Serial = registroVenta.Serial,
								ComisionGenerada = data.Serial.ComisionGenerada?.MontoComision?.Monto,
								ComisionGeneradaMoneda = data.Serial.ComisionGenerada?.MontoComision?.Moneda?.Id,
								IdEsquemaComision = data.Serial.ComisionGenerada?.CodigoEsquema,
								IdCompania = data.Serial.ComisionGenerada?.CodigoCompania,
								IdSedeCompania = data.Serial.ComisionGenerada?.CodigoSedeCompania
							};
							terceroAfiliado.TercerosEquiposVendidos.Add(nuevoEquipoVendido);
							// Saving here assigns the new row's Id, which the lines below read.
							await contextoDb.SaveChangesAsync(cancellationToken);
							data.Serial.RegistradoPor = new ModelBaseNombreInt
							{
								Id = terceroAfiliado.Id,
								Nombre = terceroAfiliado.Nombres + " " + terceroAfiliado.Apellidos
							};
							// CodigoRegistro is set to the new sold-device row Id, as in the branch
							// above.
							data.Serial.CodigoRegistro = nuevoEquipoVendido.Id;
							data.Serial.MensajesOk.Add(Res.Texto.AfiliadosSolicitudIntroducidaConExito);
						}
						
					}
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Only serials in an active cycle with MotivoCiclo 2, whose sale was completed and not
	/// cancelled, qualify. The two optional arguments narrow the match to one inventory or layer.
	/// </summary>
	internal static async Task<ItemUnidadInvCapa?> ItemUnidadInvCapaFromSerial(this string serial, MivonexInvContext contextoDb,
		string? forzarInventario = null, string? forzarCapa = null,
		CancellationToken cancellationToken = default)
	{
		// Blank or whitespace serials return null without querying.
		if (string.IsNullOrWhiteSpace(serial))
			return null;
		var queryM = contextoDb.MovimientoInventarioSerialesA.AsNoTracking()
			.Include(c => c.IdCicloNavigation)
			.Include(m => m.IdMovimientoInventarioNavigation.ItemsUnidadesInvCapas).Where(w =>w.Serial == serial
		                                                && w.IdCicloNavigation.Activo == 1
		                                                && w.IdCicloNavigation.MotivoCiclo == 2
		                                                && w.IdMovimientoInventarioNavigation.IdVentaNavigation.VentaRealizada == 1
		                                                && w.IdMovimientoInventarioNavigation.IdVentaNavigation.Anulado == 0);
		if(forzarInventario != null)
			queryM = queryM.Where(w => w.IdMovimientoInventarioNavigation.Inv == forzarInventario);
		if(forzarCapa != null)
			queryM = queryM.Where(w => w.IdMovimientoInventarioNavigation.ItemCapaCodigo == forzarCapa);

		// All matches are loaded, and the layer of the first one is used; null when nothing
		// matches or the movement has no layer.
		var capaDisponible = (await queryM.ToListAsync(cancellationToken))
			.FirstOrDefault()
			?.IdMovimientoInventarioNavigation.ItemsUnidadesInvCapas;
		if (capaDisponible != null)
		{
			return new ItemUnidadInvCapa
			{
				Codigo = capaDisponible.IdItem,
				Capa = capaDisponible.ItemCapaCodigo,
				Unidad = capaDisponible.IdUnidad,
				Inventario = capaDisponible.Inv
			};
		}
		return null;
	}	

	/// <summary>
	/// Adds a bank row whose description is its own code when the code is unknown. The row is only
	/// staged and is written when the context is next saved.
	/// </summary>
	private static async Task AsegurarBanco(MivonexInvContext contextoDb, NuevoTerceroInput model, CancellationToken cancellationToken)
	{
		var banco = await contextoDb.Bancos.FirstOrDefaultAsync(b => b.Idbanco == model.Banco, cancellationToken);
		if (banco == null)
		{
			contextoDb.Add(new Bancos
			{
				Idbanco = model.Banco,
				Descripcion = model.Banco,
			});
		}
	}
}
