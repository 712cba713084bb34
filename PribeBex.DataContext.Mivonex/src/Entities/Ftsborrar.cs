/*
 * Pairs a table name with a date, with no navigation links.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Ftsborrar
    {
        public string Tabla { get; set; }
        public DateTime Fecha { get; set; }
    }
}
