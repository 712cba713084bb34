/*
 * Holds an Avance text and named specifications; TieneDatos is true when either is present, and a
 * null list counts as empty.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas
{
    public class EspecificacionesItem
    {
        public string Avance { get; set; }
        public List<ModelBaseNombre> Especificaciones { get; set; }
        public bool TieneDatos=> !string.IsNullOrEmpty(Avance) || (Especificaciones?.Count ?? 0) > 0;
    }
}
