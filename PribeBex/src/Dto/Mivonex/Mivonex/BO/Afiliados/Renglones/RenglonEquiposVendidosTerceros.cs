/*
 * Holds one equipment sale by an affiliate, with parties, item, and the commission's generation
 * and payment recorded as who acted and when.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Renglones;

/// <summary>
/// Equipo vendido por un afiliado, con su comisión y su pago.
/// </summary>
public class RenglonEquiposVendidosTerceros : RenglonBase<int>
{
    public string? Serial { get; set; }

    public ModelBaseNombreInt? Afiliado { get; set; }

    public ModelBaseNombre? VendidoPor { get; set; }

    public ModelBaseNombre? VendidoA { get; set; }

    public ModelBaseNombre? Equipo { get; set; }

    public DateTime Creado { get; set; }

    public bool? Abierto { get; set; }

    /// <summary>
    /// Built with a null date, an AccionUsuarioModel has Activo false, so that step has not
    /// happened yet.
    /// </summary>
    public AccionUsuarioModel? ComisionGenerada { get; set; }

    public MontoMonedaModel? ComisionMonto { get; set; }

    public AccionUsuarioModel? Pagado { get; set; }

    public AccionUsuarioModel? FiniquitadoEnBanco { get; set; }
}
