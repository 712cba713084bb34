/*
 * Gives one collection-commission value for a day range, from DiaDesde to DiaHasta, within a staff
 * member's site assignment.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PersonalCompaniaSedeComisionesCobranzasDias
{
    public string IdPersonal { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public int DiaHasta { get; set; }

    public int DiaDesde { get; set; }

    public decimal Valor { get; set; }

    public virtual PersonalCompaniaSede PersonalCompaniaSede { get; set; } = null!;
}
