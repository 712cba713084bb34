/*
 * Converts purchase requisitions between the EF Core entities in MivonexInvContext and the API
 * models, covering a paged list, a segment lookup, loading a single record and saving one.
 * GuardarRequisicionCompra writes the header, attachment links and detail rows onto one tracked
 * graph and saves them with a single SaveChangesAsync call. It then reloads the result through
 * ObtenerRequisicionCompra, so callers always get the stored state back. A new record whose Guid
 * already exists is not inserted again; the stored record is returned instead.
 */
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models.Compras;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace PribeBex.Base.Modelos.Mivonex.BO.Compras
{
	public static class ExtensionesRequisicionCompras
	{
		/// <summary>
		/// Builds one page of the requisition table, newest first. The total is counted before
		/// paging, so it covers every record rather than only the page. With no Paginacion, every
		/// row is returned.
		/// </summary>
		public static async Task<ModelRespuestaListadoRequisicionCompras> GenerarTablaRequisicionesCompras(this PeticionListadoRequisicionCompras peticion, MivonexInvContext contextoDb, UsuarioDbMivonex usuario, CancellationToken cancellationToken = default)
		{
			ModelRespuestaListadoRequisicionCompras salida = new();
			// Query base
			var query = contextoDb.RequisicionCompras.AsQueryable();

			// Carga lookups
			query = query
				.Include(o => o.PrioridadNavigation)
				.Include(s => s.SegmentoNavigation)
				.OrderByDescending(o => o.Id);

			// --- Resultado total sin paginar ---
			var totalRegistros = await query.CountAsync(cancellationToken);

			// --- Aplicar paginación ---
			query = peticion.Paginacion?.Aplicar(query) ?? query;

			// --- Ejecuta ---
			List<RequisicionCompras> lRenglones = await query.AsNoTracking().ToListAsync(cancellationToken);

			// Mapping runs in memory after the query. Each action's Por carries only the user Id
			// and no name. Creado is always marked active. Aprobado and Ejecutado stay null while
			// the database value is null, which is how "not decided" is told apart from
			// "rejected".
			salida.Renglones = lRenglones.Select(s => new RenglonRequisicionCompras()
			{
				Id = s.Id,
				Segmento = s.SegmentoNavigation.Descripcion,
				Prioridad = s.PrioridadNavigation.Descripcion,
				Objetivo = s.Objetivo,
				Creado = new AccionUsuarioModel()
				{
					Activo = true,
					Fecha = s.CreadoFecha,
					Por = new ModelBaseNombre() { Id = s.CreadoPor }
				},
				Abierto = new AccionUsuarioModel()
				{
					Activo = s.Abierto,
					Fecha = s.AbiertoFecha,
					Por = new ModelBaseNombre() { Id = s.AbiertoPor },
					Comentarios = s.AbiertoObservaciones,
				},
				Aprobado = s.Aprobado==null?null:new AccionUsuarioModel()
				{
					Activo = s.Aprobado.Value,
					Fecha = s.AprobadoFecha,
					Por = new ModelBaseNombre() { Id = s.AprobadoPor },
					Comentarios = s.AprobadoObservaciones
				},
				Ejecutado = s.Ejecutado == null ? null : new AccionUsuarioModel()
				{
					Activo = s.Ejecutado.Value,
					Fecha = s.EjecutadoFecha,
					Por = new ModelBaseNombre() { Id = s.EjecutadoPor },
					Comentarios = s.EjecutadoObservaciones
				},
				GrupoCompanias=s.GrupoCompaniaSede,
				ValorEstimado = s.MontoEstimado == null ? null : new PribeBex.Prime.Models.MontoMonedaModel()
				{
					Monto = s.MontoEstimado.Value,
					Moneda = PribeBex.Prime.Models.MonedaModel.GetMonedaModel(s.MontoEstimadoMoneda)
				},
			}).ToList();

			// Copies the request's paging values and the unpaged total into the response.
			salida.EstablecerPaginacionDesdePeticion(peticion, totalRegistros);

			return salida;
		}

		/// <summary>
		/// Returns the requisition segments as Id/name pairs sorted by description. It is not an
		/// extension method and is called through the class.
		/// </summary>
		public static async Task<List<ModelBaseNombreInt>> ListadoSegmentos(MivonexInvContext context, CancellationToken cancellationToken = default)
		{
			var lsalida = await context.RequisicionComprasSegmentos.AsNoTracking().OrderBy(o => o.Descripcion)
													.Select(s => new ModelBaseNombreInt()
													{
														Id = s.Id,
														Nombre = s.Descripcion,
													}).ToListAsync(cancellationToken);
			return lsalida;
		}

		public static async Task<RequisicionComprasModel> ObtenerRequisicionCompra(this MivonexInvContext context, int id, CancellationToken cancellationToken=default)
		{
			// Attachments and detail rows are loaded here because the mapping below reads both
			// collections.
			var reg = await context.RequisicionCompras.Include(r => r.RequisicionComprasArchivosExternos).Include(f => f.RequisicionComprasDetalle).FirstOrDefaultAsync(r => r.Id == id, cancellationToken);
			// A missing Id gives null rather than an exception.
			if (reg==null) { return null; }
			// The row version (Rwvs) is wrapped in SemaforoConcurrencia for the header and for
			// each row, so a later save can detect concurrent changes. A row's Anulado is null
			// unless the row is annulled. ItemUnidad is null when either the item or the unit is
			// missing.
			RequisicionComprasModel salida = new RequisicionComprasModel()
			{
				Id = reg.Id,
				Guid = reg.GlobalId,
				Segmento = reg.Segmento,
				Objetivo = reg.Objetivo,
				ArchivosAdjuntos=reg.RequisicionComprasArchivosExternos.Select(s=>s.IdArchivoExterno).ToList(),
				Abierto = new AccionUsuarioModel()
				{
					Activo = reg.Abierto,
					Fecha = reg.AbiertoFecha,
					Por = new ModelBaseNombre() { Id = reg.AbiertoPor },
					Comentarios = reg.AbiertoObservaciones,
				},
				Creado = new AccionUsuarioModel()
				{
					Activo = true,
					Fecha = reg.CreadoFecha,
					Por = new ModelBaseNombre() { Id = reg.CreadoPor }
				},
				Aprobado = reg.Aprobado == null ? null : new AccionUsuarioModel()
				{
					Activo = reg.Aprobado.Value,
					Fecha = reg.AprobadoFecha,
					Por = new ModelBaseNombre() { Id = reg.AprobadoPor },
					Comentarios = reg.AprobadoObservaciones
				},
				Ejecutado = reg.Ejecutado == null ? null : new AccionUsuarioModel()
				{
					Activo = reg.Ejecutado.Value,
					Fecha = reg.EjecutadoFecha,
					Por = new ModelBaseNombre() { Id = reg.EjecutadoPor },
					Comentarios = reg.EjecutadoObservaciones
				},
				Prioridad = (PribeBex.Base.Tipos.Prioridad)reg.Prioridad,
				GrupoCompanias = reg.GrupoCompaniaSede,
				ValorEstimado = reg.MontoEstimado == null ? null : new PribeBex.Prime.Models.MontoMonedaModel()
				{
					Monto = reg.MontoEstimado.Value,
					Moneda = PribeBex.Prime.Models.MonedaModel.GetMonedaModel(reg.MontoEstimadoMoneda)
				},
				SemaforoConcurrencia=new SemaforoConcurrencia(reg.Rwvs),
				Renglones=reg.RequisicionComprasDetalle.Select(s=>new RequisicionComprasRenglonModel() { 
					Id=s.Id,
					Concepto=s.Concepto,
					Cantidad=s.Cantidad,
					EnlaceExterno=s.EnlaceExterno==null?null:new Uri(s.EnlaceExterno),
					ValorEstimadoUnitario=s.ValorEstimadoUnitario,
					Valido=s.Valido,
					Observaciones=s.Observaciones,
					SemaforoConcurrencia = new SemaforoConcurrencia(s.Rwvs),
					Anulado=s.Anulado==false?null:new AccionUsuarioModel() { Activo=s.Anulado, Fecha=s.AnuladoFecha, Por=new ModelBaseNombre() { Id=s.AnuladoPor } },
					ItemUnidad=s.IdItem==null||s.IdUnidad==null?null:new PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves.ItemUnidad() { Codigo=s.IdItem, Unidad=s.IdUnidad },
				}).ToList()
			};
			return salida;
		}

		/// <summary>
		/// Stamps the current user as the actor of an action that arrives without a user Id. A null
		/// action is left null, and an Id the client already set is kept.
		/// </summary>
		private static void AsegurarUsuarioEnAccionUsuario(AccionUsuarioModel accion, UsuarioDbMivonex usuario)
		{
			if (accion != null)
			{
				if (accion.Por?.Id == null)
				{
					accion.Por = new ModelBaseNombre() { Id = usuario.Login, Nombre = usuario.NombreCompleto };
				}
			}
		}

		/// <summary>
		/// Inserts when body.Id is 0 and updates otherwise, then returns the reloaded record.
		/// </summary>
		public static async Task<RequisicionComprasModel> GuardarRequisicionCompra(this RequisicionComprasModel body,
			MivonexInvContext context, UsuarioDbMivonex usuario,
			CancellationToken cancellationToken = default)
		{
			// Normalizar fecha actual
			DateTime ahora = FechaDb.FechaActual(context);

			// esNuevo
			bool esNuevo = body.Id == 0;
			if (esNuevo)
			{
				// Guards against duplicate inserts: a repeated create with the same Guid returns
				// the existing record unchanged and writes nothing.
				var registroExistente = await context.RequisicionCompras.AsNoTracking().FirstOrDefaultAsync(a => a.GlobalId == body.Guid, cancellationToken);
				if (registroExistente != null)
				{
					var registroCompleto4Devolver = await context.ObtenerRequisicionCompra(registroExistente.Id, cancellationToken);
					return registroCompleto4Devolver;
				}
			}
			RequisicionCompras? registro = null;
			if (esNuevo)
			{
				// Creation date, creator and GlobalId are only set here, so an update never
				// changes them.
				registro = new RequisicionCompras()
				{
					CreadoFecha = FechaDb.FechaActual(context),
					CreadoPor = usuario.Login,
					GlobalId = body.Guid,
				};
			}
			else
			{
				// The entity is loaded with tracking, together with its attachments and detail
				// rows, so the edits below are saved.
				registro = await context.RequisicionCompras.Include(r => r.RequisicionComprasArchivosExternos).Include(i => i.RequisicionComprasDetalle).FirstOrDefaultAsync(r => r.Id == body.Id, cancellationToken);
			}

			// Aseguro usuarios en acciones
			AsegurarUsuarioEnAccionUsuario(body.Abierto, usuario);
			AsegurarUsuarioEnAccionUsuario(body.Aprobado, usuario);
			AsegurarUsuarioEnAccionUsuario(body.Ejecutado, usuario);

			// Mapeo de cabecera
			registro.Abierto = (body.Abierto?.Activo) ?? false;
			// Abierto is stored as false when absent, while Aprobado and Ejecutado below keep null
			// when absent.
			registro.AbiertoPor = body.Abierto?.Por?.Id;
			// `??=` also writes into the body: a missing date becomes the current date, and a date
			// the client sent is kept.
			registro.AbiertoFecha = body.Abierto == null ? null : (body.Abierto.Fecha ??= ahora);
			registro.AbiertoObservaciones = body.Abierto?.Comentarios;

			registro.Aprobado = body.Aprobado?.Activo;
			registro.AprobadoPor = body.Aprobado?.Por?.Id;
			registro.AprobadoFecha = body.Aprobado == null ? null : (body.Aprobado.Fecha ??= ahora);
			registro.AprobadoObservaciones = body.Aprobado?.Comentarios;

			registro.Ejecutado = body.Ejecutado?.Activo;
			registro.EjecutadoPor = body.Ejecutado?.Por?.Id;
			registro.EjecutadoFecha = body.Ejecutado == null ? null : (body.Ejecutado.Fecha ??= ahora);
			registro.EjecutadoObservaciones = body.Ejecutado?.Comentarios;

			decimal dTotal = body.TotalEstimado;
			// The client's ValorEstimado is replaced by one recomputed from TotalEstimado, always
			// in USD. For example, a total of 150.5 gives 150.5 USD. A total of zero or less
			// stores null amount and currency.
			if (dTotal > 0) { body.ValorEstimado = new Prime.Models.MontoMonedaModel(dTotal, "USD"); }
			else { body.ValorEstimado = null; }

			registro.MontoEstimado = body.ValorEstimado?.Monto;
			registro.MontoEstimadoMoneda = body.ValorEstimado?.Moneda?.Id;

			// Otros campos de cabecera
			registro.Objetivo = body.Objetivo;
			registro.Segmento = body.Segmento;

			// Every existing attachment link is deleted and the list is rebuilt from the body.
			foreach (var ae in registro.RequisicionComprasArchivosExternos)
			{
				context.Remove(ae);
			}
			int orden = 0;
			// Ids with no ArchivosExternos row are skipped and do not use an order number. For
			// example, [A, unknown, B] gives A order 1 and B order 2. Each linked file is marked
			// active.
			foreach (var archivo in body.ArchivosAdjuntos)
			{
				var archivoExt = await context.ArchivosExternos.FirstOrDefaultAsync(s => s.Id == archivo, cancellationToken);
				if (archivoExt != null)
				{
					archivoExt.Activo = true;
					orden++;
					registro.RequisicionComprasArchivosExternos.Add(new RequisicionComprasArchivosExternos() { IdArchivoExterno = archivo, Orden = orden, Tipo = 0});
				}
			}
			registro.Prioridad = (int)body.Prioridad;
			registro.FechaEntregaSolicitada = body.FechaEntregaSolicitada;
			registro.GrupoCompaniaSede = body.GrupoCompanias;

			// Reglas de detalle
			if (!esNuevo) {
				// Existing rows start invalid, and only rows present in the body become valid
				// again. Rows left out of the request stay in the database with Valido false
				// instead of being deleted.
				foreach (var deta in registro.RequisicionComprasDetalle)
				{
					deta.Valido = false;
				}
			}
			foreach (var r in body.Renglones)
			{
				RequisicionComprasDetalle deta = null;
				bool esRenglonNuevo = r.Id == 0;
				if (esRenglonNuevo)
				{
					deta = new RequisicionComprasDetalle();
				}
				else
				{
					// Single throws when the row Id does not belong to this requisition.
					deta= registro.RequisicionComprasDetalle.Single(f=>f.Id==r.Id);
				}
				deta.Valido = true;
				deta.Concepto = r.Concepto;

				deta.Anulado = r.Anulado?.Activo ?? false;
				deta.AnuladoPor = r.Anulado?.Por?.Id;
				// An annulled row keeps its first annulment date and gets the current date only if
				// it had none. Clearing the annulment also clears the date.
				deta.AnuladoFecha = deta.Anulado ? (deta.AnuladoFecha ??= ahora) : null;

				if (r.ItemUnidad == null)
				{
					deta.IdItem = null;
					deta.IdUnidad = null;
				}
				else
				{
					deta.IdItem = r.ItemUnidad.Codigo;
					deta.IdUnidad = r.ItemUnidad.Unidad;
				}
				deta.Cantidad = r.Cantidad;
				deta.ValorEstimadoUnitario = r.ValorEstimadoUnitario;
				deta.EnlaceExterno = r.EnlaceExterno?.ToString();
				deta.Observaciones = r.Observaciones;
				// Only new rows are added to the collection; existing rows are already tracked.
				if (esRenglonNuevo)
				{
					registro.RequisicionComprasDetalle.Add(deta);
				}
			}
			if (esNuevo)
			{
				// Adding the header also inserts its new detail rows and attachment links.
				context.Add(registro);
			}
			// Save
			await context.SaveChangesAsync(cancellationToken);

			// Recuperar registro completo
			RequisicionComprasModel salida = await context.ObtenerRequisicionCompra(registro.Id, cancellationToken);
			// The reloaded record carries the identity values and row versions assigned by the
			// database.
			return salida;
		}
	}
}
