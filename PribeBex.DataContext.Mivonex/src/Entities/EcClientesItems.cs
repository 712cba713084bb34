/*
 * Lists an item for a client with its description and optional brand and department ids, with no
 * navigations.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcClientesItems
{
    public string IdCliente { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? IdMarca { get; set; }

    public string? IdDepartamento { get; set; }
}
