/*
 * Pairs a purchase identifier with a movement identifier and an integer type, with no navigation
 * members.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ComprasInventario
    {
        public int IdCompra { get; set; }
        public int IdMovimiento { get; set; }
        public int Tipo { get; set; }
    }
}
