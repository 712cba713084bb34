/*
 * Volume discount value per inventory, factory reference, price list and stock level, with no
 * navigation properties.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemReferenciaFabricaDescuentoVolumen
{
    public string Inv { get; set; }

    public string ReferenciaFabrica { get; set; }

    public string IdLista { get; set; }

    public decimal NivelExistencia { get; set; }

    public decimal Valor { get; set; }
}
