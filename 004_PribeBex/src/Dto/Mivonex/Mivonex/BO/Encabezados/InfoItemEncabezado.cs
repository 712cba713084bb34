using CommunityToolkit.Mvvm.ComponentModel;
using PribeBex.Base.Interfaces;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;

/// <summary>
/// Datos básicos de un artículo comunes a sus fichas de venta, inventario y toma física.
/// </summary>
public class InfoItemEncabezado : ObservableObject, IConsumeBaseDeDatos
{
    public string? CodigoItem { get; set; }

    public string? DescripcionItem { get; set; }

    public int? PunteroImagen { get; set; }

    public bool CargadoOk { get; set; }
}
