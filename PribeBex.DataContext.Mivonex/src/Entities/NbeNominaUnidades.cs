/*
 * Describes a unit used on payroll detail lines, with a title, singular form, abbreviation and
 * format string. Detail lines point to it through CodigoUnidad, and the constructor creates the
 * list of those lines empty.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominaUnidades
    {
        public NbeNominaUnidades()
        {
            NbeNominasPersonalDetalle = new List<NbeNominasPersonalDetalle>();
        }

        public int IdUnidad { get; set; }
        public string Titulo { get; set; }
        public string Singular { get; set; }
        public string Abreviatura { get; set; }
        public string Formato { get; set; }

        public virtual ICollection<NbeNominasPersonalDetalle> NbeNominasPersonalDetalle { get; set; }
    }
}
