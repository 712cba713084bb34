/*
 * Describes a point-of-sale button or category: its name, parent, ordering, optional item, price
 * list, quantity, discount, warehouse, environment and unit, along with image references and edit
 * tracking. Buttons link to web cart entries, comanda areas and sales variants through
 * collections, and to their environment through IdAmbienteNavigation.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pos03Botones
{
    public int IdCategoria { get; set; }

    public int? Padre { get; set; }

    public string Nombre { get; set; } = null!;

    /// <summary>
    /// Orden and OrdenAnterior are strings, so sorting by them is textual: "10" sorts before "9".
    /// </summary>
    public string? Orden { get; set; }

    public int? IdRama { get; set; }

    /// <summary>
    /// Nullable byte rather than bool, so null and each byte value must be checked as separate
    /// cases.
    /// </summary>
    public byte? Activo { get; set; }

    public string? Descripcion { get; set; }

    public string? IdItem { get; set; }

    public string? IdLista { get; set; }

    public int? Cant { get; set; }

    public decimal? Descuento { get; set; }

    public string ImagenBoton { get; set; } = null!;

    public string? IdDeposito { get; set; }

    public string? OrdenAnterior { get; set; }

    public byte? VCustom { get; set; }

    public string? IdAmbiente { get; set; }

    public string? IdUnidad { get; set; }

    public int PunteroImagen { get; set; }

    public int? OrigenImagenDb { get; set; }

    public int? IdOrigenNimagenDb { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; } = null!;

    public DateTime? ModificadoFecha { get; set; }

    public Guid? VersionBoton { get; set; }

    public Guid? ImagenIdentificador { get; set; }

    public virtual ICollection<AwebCarritoPedidosCarrito> AwebCarritoPedidosCarrito { get; set; } = new List<AwebCarritoPedidosCarrito>();

    public virtual ICollection<AreasComanda> IdAreaComanda { get; set; } = new List<AreasComanda>();

    public virtual Ambientes? IdAmbienteNavigation { get; set; }

    public virtual ICollection<VariantesVenta> IdVariante { get; set; } = new List<VariantesVenta>();
}
