using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Cabecera;

/// <summary>
/// Venta de un serial: quién lo vendió y a quién, quién lo registró y la comisión que genera.
/// </summary>
public class SerialVentaComision
{
    public string? Numero { get; set; }

    public ModelBaseNombre? VendidoPor { get; set; }

    public ModelBaseNombre? VendidoA { get; set; }

    public int CodigoMovimientoInventario { get; set; }

    public int? CodigoRegistro { get; set; }

    public ModelBaseNombreInt? RegistradoPor { get; set; }

    public InfoComision? ComisionGenerada { get; set; }

    public List<string> MensajesOk { get; set; } = [];
}

/// <summary>
/// Comisión de un artículo según el esquema del afiliado; el nivel encontrado puede ser otro que el
/// nominal cuando se toma la del esquema predeterminado.
/// </summary>
public class InfoComision
{
    public string? CodigoCompania { get; set; }

    public string? CodigoSedeCompania { get; set; }

    public string? CodigoEsquema { get; set; }

    public int NivelNominal { get; set; }

    public int NivelEncontrado { get; set; }

    public MontoMonedaModel? MontoComision { get; set; }
}
