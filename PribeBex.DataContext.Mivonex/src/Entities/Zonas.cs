/*
 * Holds one zone row with its description, company, a nullable row-version byte array and audit
 * fields, and lists the Clientes, ClientesSedes, GaaInmuebles and PersonalZonas rows tied to it.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Zonas
    {
        public string IdZona { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        public string IdCompania { get; set; } = null!;
        public byte[]? Rwvs { get; set; }
        public string ModificadoPor { get; set; } = null!;
        public DateTime? ModificadoFecha { get; set; }

        /// <summary>
        /// Each collection starts as an empty List, so a new Zonas can be added to without a null
        /// check.
        /// </summary>
        public virtual ICollection<Clientes> Clientes { get; set; } = new List<Clientes>();
        public virtual ICollection<ClientesSedes> ClientesSedes { get; set; } = new List<ClientesSedes>();
        public virtual ICollection<GaaInmuebles> GaaInmuebles { get; set; } = new List<GaaInmuebles>();
        public virtual ICollection<PersonalZonas> PersonalZonas { get; set; } = new List<PersonalZonas>();
    }
}
