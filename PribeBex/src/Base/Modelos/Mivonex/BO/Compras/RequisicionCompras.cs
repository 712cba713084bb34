/*
 * Models a purchase requisition: each line carries a concept or item-unit, a quantity and an
 * optional estimated unit value, and the header holds the lines with approval steps, attachments
 * and required fields. The header's estimated total is computed from its lines, counting only
 * those still marked valid and not actively annulled.
 */
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Prime.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace PribeBex.Base.Modelos.Mivonex.BO.Compras
{
	public class RequisicionComprasRenglonModel : ModelBaseInt
	{
		#region Propiedades

		public string Concepto
		{
			get; set;
		}
		public ItemUnidad ItemUnidad
		{
			get; set;
		}
		public ModelBaseNombre Proveedor
		{
			get; set;
		}
		public decimal Cantidad
		{
			get; set;
		} = 1;
		public decimal? ValorEstimadoUnitario
		{
			get; set;
		}
		/// <summary>
		/// Null whenever ValorEstimadoUnitario is null; otherwise unit value times quantity, e.g.
		/// 2.5 × 4 = 10.
		/// </summary>
		public decimal? ValorEstimadoTotal
		{
			get => ValorEstimadoUnitario * Cantidad;
		}
		public global::System.Uri EnlaceExterno
		{
			get; set;
		}
		public bool Valido
		{
			get; set;
		} = true;
		public AccionUsuarioModel Anulado
		{
			get; set;
		}
		public string Observaciones { get; set; }
		public Base.Modelos.DB.SemaforoConcurrencia SemaforoConcurrencia
		{
			get; set;
		}
		/// <summary>
		/// Since &amp;&amp; binds tighter than ||, the first clause needs either non-blank concept
		/// text or an item with both code and unit. A null unit value counts as 0 and so passes the
		/// last check.
		/// </summary>
		public bool DatosCompletos =>
			(!string.IsNullOrWhiteSpace(Concepto) || ItemUnidad?.Codigo is not null && ItemUnidad.Unidad is not null)
			&& Cantidad > 0
			&& ValorEstimadoUnitario.GetValueOrDefault(0) >= 0;

		#endregion
		public RequisicionComprasRenglonModel() { }
		/// <summary>
		/// ItemUnidad and Proveedor are rebuilt as new objects from their fields, while Anulado,
		/// EnlaceExterno and SemaforoConcurrencia are assigned as is. Id is not set on the clone.
		/// </summary>
		public RequisicionComprasRenglonModel Clonar() => new()
		{
			Concepto = Concepto,
			ItemUnidad = ItemUnidad is not null ? new ItemUnidad() { Codigo = ItemUnidad.Codigo, Unidad = ItemUnidad.Unidad } : null,
			Proveedor = Proveedor is not null ? new ModelBaseNombre() { Id = Proveedor.Id, Nombre = Proveedor.Nombre } : null,
			Cantidad = Cantidad,
			ValorEstimadoUnitario = ValorEstimadoUnitario,
			EnlaceExterno = EnlaceExterno,
			Valido = Valido,
			Anulado = Anulado,
			Observaciones = Observaciones,
			SemaforoConcurrencia = SemaforoConcurrencia,
		};

	}
	public class RequisicionComprasModel : ModelBaseInt
	{
		public Base.Modelos.DB.SemaforoConcurrencia SemaforoConcurrencia
		{
			get; set;
		}
		public int Segmento
		{
			get; set;
		}
		public AccionUsuarioModel Creado
		{
			get; set;
		}
		public AccionUsuarioModel Abierto
		{
			get; set;
		}
		public AccionUsuarioModel Aprobado
		{
			get; set;
		}
		public AccionUsuarioModel Ejecutado
		{
			get; set;
		}
		public Base.Tipos.Prioridad Prioridad
		{
			get; set;
		} = Base.Tipos.Prioridad.Media;
		/// <summary>
		/// Each new instance gets a fresh Guid unless one is assigned afterwards.
		/// </summary>
		public global::System.Guid Guid { get; set; } = global::System.Guid.NewGuid();
		[Required(ErrorMessage = "Se requiere un objetivo"), Display]
		public string Objetivo
		{
			get; set;
		}

		public List<RequisicionComprasRenglonModel> Renglones
		{
			get; set;
		} = new();
		public MontoMonedaModel ValorEstimado
		{
			get; set;
		}
		public List<int> ArchivosAdjuntos
		{
			get; set;
		} = new();
		public DateTime? FechaEntregaSolicitada { get; set; }
		[Required(ErrorMessage = "Se requiere especificar este campo"), Display]
		public string GrupoCompanias
		{
			get; set;
		}
		public RequisicionComprasModel() { }

		/// <summary>
		/// A line with null Anulado passes the pattern, and null line totals count as 0. For
		/// example, lines of 10 (valid), 5 (Valido false) and 3 (active annulment) give 10.
		/// </summary>
		public decimal TotalEstimado =>
			Renglones.Where(a => a.Valido && a.Anulado is not { Activo: true }).Sum(r => r.ValorEstimadoTotal.GetValueOrDefault());
	}
	/// <summary>
	/// Modelo de datos que incluye lo necesario para obtener o guardar un pedido de compras
	/// </summary>
	public class RequestModelRequisicionCompras : RequestModelBase<RequisicionComprasModel>
	{

	}
}
