using CommunityToolkit.Mvvm.ComponentModel;
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;

/// <summary>
/// Datos básicos de un artículo comunes a sus fichas de venta, inventario y toma física.
/// </summary>
public class InfoItemEncabezado : ObservableObject, IConsumeBaseDeDatos
{
    public string? CodigoItem { get; set; }

    public string? DescripcionItem { get; set; }

    public int? PunteroImagen { get; set; }

    public IvaClaseAlicuota ClaseI { get; set; }

    public bool Exento { get; set; }

    public TipoItem TipoItem { get; set; }

    public bool CargadoOk { get; set; }
}
