
/*
 * A restaurant pro forma line holds a description, up to three optional summary texts and its
 * amounts. DescripcionCompleta joins the description with those summaries for printing or display.
 * TieneCompuesto applies the same non-null test to the summaries that DescripcionCompleta uses to
 * decide what to append.
 */
using System;
using System.Text;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant
{
    // The sibling namespace BO.Environment would otherwise hide System.Environment here.
    using Environment = System.Environment;
    public class RenglonProformaRestaurant
    {
        public string Descripcion { get; set; }

        public string SumarioVariantes { get; set; }

        public string SumarioOpcionesCompuesto { get; set; }

        public string SumarioOpcionesCompuesto2 { get; set; }

        public decimal Cant { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal PrecioTotalNeto { get; set; }

        public bool TieneCompuesto => this.SumarioVariantes != null || this.SumarioOpcionesCompuesto != null || this.SumarioOpcionesCompuesto2 != null;

        /// <summary>
        /// With incluirDetalles, each non-null summary is appended on its own line in a fixed
        /// order. If any summary was added, a closing line break follows, so "Pizza" with only
        /// SumarioVariantes "Grande" gives "Pizza", newline, "Grande", newline. Empty strings count
        /// as present and add blank lines.
        /// </summary>
        public static string DescripcionCompleta(RenglonProformaRestaurant renglon, bool incluirDetalles)
        {
            if (incluirDetalles)
            {
                // A null Descripcion starts the builder empty, so the detailed form returns text
                // while the plain form returns null.
                StringBuilder descripcionCompleta = new StringBuilder(renglon.Descripcion);

                bool incluyoDetalles = false;

                if (renglon.SumarioVariantes != null)
                {
                    incluyoDetalles = true;
                    descripcionCompleta.Append($"{Environment.NewLine}{renglon.SumarioVariantes}");
                }

                if (renglon.SumarioOpcionesCompuesto != null)
                {
                    incluyoDetalles = true;
                    descripcionCompleta.Append($"{Environment.NewLine}{renglon.SumarioOpcionesCompuesto}");
                }

                if (renglon.SumarioOpcionesCompuesto2 != null)
                {
                    incluyoDetalles = true;
                    descripcionCompleta.Append($"{Environment.NewLine}{renglon.SumarioOpcionesCompuesto2}");
                }

                if (incluyoDetalles)
                {
                    // Added only when something was appended, so a line without summaries comes
                    // back unchanged.
                    descripcionCompleta.AppendLine();
                }

                return descripcionCompleta.ToString();
            }

            return renglon.Descripcion;
        }
    }
}
