/*
 * Holds the settings of one price list for one department: profit percentage, tax inclusion,
 * rounding rules, calculation mode and a suggested discount.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ListaDePreciosDepartamentos
{
    public string IdLista { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public decimal? PorcentajeUtilidad { get; set; }

    /// <summary>
    /// IncluirImpuesto, Automatico and CalcularHuerfano are nullable bytes, while the later
    /// RedondearBaseImponible and RedondearEnMonedaLocal are bools that default to false.
    /// </summary>
    public byte? IncluirImpuesto { get; set; }

    public int? Redondear { get; set; }

    public decimal? RedondearA { get; set; }

    public int? ModoCalculo { get; set; }

    public byte? Automatico { get; set; }

    public byte? CalcularHuerfano { get; set; }

    public decimal? SugerirDescuento { get; set; }

    /// <summary>
    /// RestarLuegoDeRedondear is a non-nullable decimal that reads 0 when unset, unlike the
    /// nullable RedondearA above it.
    /// </summary>
    public decimal RestarLuegoDeRedondear { get; set; }

    public bool RedondearBaseImponible { get; set; }

    public bool RedondearEnMonedaLocal { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual ListaDePrecios IdListaNavigation { get; set; } = null!;
}
