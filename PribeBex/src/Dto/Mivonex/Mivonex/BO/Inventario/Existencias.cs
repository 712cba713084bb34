/*
 * Sums stock available for sale from a list of stock lines, filtered by unit and optionally by
 * warehouse. Both static helpers return null when the object or its list is missing, and a number
 * otherwise.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using System.Collections.Generic;
using System.Linq;


namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario
{
    public class Existencias
    {
        public bool? RequiereValidacion { get; set; }

        public List<ExistenciaItem> Detalles { get; set; }

        /// <summary>
        /// Returns null, not zero, when there is nothing to sum. With a list present but no
        /// matching line, the sum of an empty sequence gives 0. Example: lines of 5 and 3 in unit
        /// "A", both in sale-enabled deposits, give 8.
        /// </summary>
        public static decimal? TotalExistenciaDisponibleVentas(Existencias existencias, string unidad)
        {
            if (existencias == null)
                return null;

            if (existencias?.Detalles == null)
                return null;

            return existencias
                .Detalles
                .Where(e => e.DepositoDisponibleVenta && e.IdUnidad == unidad)
                .ToList()
                .Sum(e => e.ExistenciaDisponibleVenta);
        }

        /// <summary>
        /// Works like the two-argument overload, but a line must also have IdDeposito equal to
        /// almacen, compared ordinally and case-sensitively.
        /// </summary>
        public static decimal? TotalExistenciaDisponibleVentas(Existencias existencias, string almacen, string unidad)
        {
            if (existencias == null)
                return null;

            if (existencias?.Detalles == null)
                return null;

            return existencias
                .Detalles
                .Where(e => e.IdDeposito == almacen && e.DepositoDisponibleVenta && e.IdUnidad == unidad)
                .ToList()
                .Sum(e => e.ExistenciaDisponibleVenta);
        }

    }
}
