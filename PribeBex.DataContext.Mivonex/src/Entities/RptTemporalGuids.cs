/*
 * Pairs an IdInstancia with a CodigoGuid string. Both are declared non-null but hold null until
 * something assigns them.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalGuids
{
    public string IdInstancia { get; set; } = null!;
    public string CodigoGuid { get; set; } = null!;
}
