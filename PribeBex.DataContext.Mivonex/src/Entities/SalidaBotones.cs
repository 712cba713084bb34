/*
 * One configurable output button. It holds a category id, an optional parent, name, order, item,
 * list, quantity, discount, image, deposit, unit and ambiente references, plus audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SalidaBotones
{
    public int IdCategoria { get; set; }
    public int? Padre { get; set; }
    public string Nombre { get; set; }
    /// <summary>
    /// Orden and OrdenAnterior are strings, so any sort on them compares text rather than numbers.
    /// </summary>
    public string Orden { get; set; }
    public int? IdRama { get; set; }
    public byte? Activo { get; set; }
    public string Descripcion { get; set; }
    public string IdItem { get; set; }
    public string IdLista { get; set; }
    public int? Cant { get; set; }
    public decimal? Descuento { get; set; }
    public string ImagenBoton { get; set; }
    public string IdDeposito { get; set; }
    public string OrdenAnterior { get; set; }
    public byte? VCustom { get; set; }
    public string IdAmbiente { get; set; }
    public string IdUnidad { get; set; }
    /// <summary>
    /// The only non-nullable int besides IdCategoria, so an unset pointer reads 0.
    /// </summary>
    public int PunteroImagen { get; set; }
    public int? OrigenImagenDb { get; set; }
    public int? IdOrigenNimagenDb { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Has no null-forgiving initializer, unlike most navigations here, so a missing ambiente is
    /// simply null.
    /// </summary>
    public virtual Ambientes IdAmbienteNavigation { get; set; }
}
