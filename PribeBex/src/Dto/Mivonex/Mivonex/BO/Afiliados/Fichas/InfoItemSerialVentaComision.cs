using PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Cabecera;
using PribeBex.Dto.Mivonex.Mivonex.BO.Encabezados;
using PribeBex.Dto.Mivonex.Models.Terceros;
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Fichas;

/// <summary>
/// Ficha de un equipo vendido buscado por su serial: el artículo, la venta y la comisión del afiliado.
/// </summary>
public class InfoItemSerialVentaComision : InfoItemEncabezado
{
    public SerialVentaComision? Serial { get; set; }

    /// <summary>
    /// El afiliado del usuario que consulta, si lo tiene.
    /// </summary>
    public ModelBaseNombreInt? Afiliado { get; set; }

    /// <summary>
    /// Datos de contacto del afiliado por completar, cuando se le piden.
    /// </summary>
    public NuevoTerceroInput? ActualizarDatos { get; set; }
}
