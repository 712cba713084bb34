/*
 * One item line of a warranty exchange, pairing the outgoing serial and deposit with the incoming
 * serial and deposit for an IdItem.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CambiosPorGarantiaDetalle
{
    public int IdCpgd { get; set; }

    /// <summary>
    /// Same kind of value as CambiosPorGarantia.IdCambio; the parent object itself is reachable
    /// through IdCambioNavigation.
    /// </summary>
    public int IdCambio { get; set; }

    public string IdItem { get; set; }

    public string SerialSalida { get; set; }

    public string SerialEntrada { get; set; }

    public string DepositoSalida { get; set; }

    public string DepositoEntrada { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual CambiosPorGarantia IdCambioNavigation { get; set; }
}
