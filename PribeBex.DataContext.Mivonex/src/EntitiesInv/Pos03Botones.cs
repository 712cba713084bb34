using System;
using System.Collections.Generic;


namespace PribeBex.DataContext.Mivonex.EntitiesInv;


/// <summary>
/// Hierarchical POS button. Padre points to the parent category and Orden holds the position as a
/// string.
/// </summary>
public class Pos03Botones
{
    public int IdCategoria { get; set; }

    /// <summary>
    /// Null for a top-level button.
    /// </summary>
    public int? Padre { get; set; }

    public string Nombre { get; set; }

    public string Orden { get; set; }

    public int? IdRama { get; set; }

    public byte? Activo { get; set; }

    /// <summary>
    /// Detalles del descuento, para precios, o el nro de dias si es estadia, o el detalle de costo cuando es compra
    /// </summary>
    public string Descripcion { get; set; }

    public string IdItem { get; set; }

    public string IdLista { get; set; }

    /// <summary>
    /// Integer quantity, unlike the decimal quantities on movements.
    /// </summary>
    public int? Cant { get; set; }

    public decimal? Descuento { get; set; }

    public string ImagenBoton { get; set; }

    public string IdDeposito { get; set; }

    /// <summary>
    /// Previous position, kept so that a move of the button can be followed or reverted.
    /// </summary>
    public string OrdenAnterior { get; set; }

    public byte? VCustom { get; set; }

    public string IdAmbiente { get; set; }

    public string IdUnidad { get; set; }

    /// <summary>
    /// Si el boton es de una sola imagen o de alternar con la siguiente
    /// </summary>
    public int PunteroImagen { get; set; }

    public int? OrigenImagenDb { get; set; }

    public int? IdOrigenNimagenDb { get; set; }

    public byte[] Rwvs { get; set; }

    /// <summary>
    /// Usuario que modificó el botón, sea movido de lugar o cambiado de nombre.
    /// </summary>
    public string ModificadoPor { get; set; }

    /// <summary>
    /// Fecha en la que se modificó el botón, sea cambiado de lugar o cambiado de nombre.
    /// </summary>
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Button version identifier, alongside the byte-array Rwvs.
    /// </summary>
    public Guid? VersionBoton { get; set; }

    /// <summary>
    /// Columna para la imagen de botonera para deliveryapp que se muestra en el app
    /// </summary>
    public Guid? ImagenIdentificador { get; set; }

    /// <summary>
    /// Calculo de total Vendido por AWeb: sumatoria de totalneto + impuesto (-) descuentos pr p del mov.inv.
    /// </summary>
    public decimal TotalVendidoOrden { get; set; }

    public virtual Ambientes IdAmbienteNavigation { get; set; }

    public virtual ICollection<Departamentos> Departamentos { get; set; } = new List<Departamentos>();

    /// <summary>
    /// Many-to-many kitchen-station areas that receive this button's items.
    /// </summary>
    public virtual ICollection<AreasComanda> IdAreaComanda { get; set; } = new List<AreasComanda>();

    public virtual ICollection<VariantesVenta> IdVariante { get; set; } = new List<VariantesVenta>();
}
