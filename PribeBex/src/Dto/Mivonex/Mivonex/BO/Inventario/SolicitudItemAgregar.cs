namespace PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

/// <summary>
/// Solicitud de dar de alta un artículo que aún no existe en el inventario.
/// </summary>
public class SolicitudItemAgregar
{
    public string? Descripcion { get; set; }

    public string? Caracteristicas { get; set; }

    public string? Marca { get; set; }

    public string? CodigoDeBarrasArticulo { get; set; }

    public Imagen? Imagen { get; set; }
}
