/*
 * Pairs an origin number with a destination number for one table name, per IdPunto and InstanciaDb
 * Guid, with a creation time.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CamposAutoNumericoPto
{
    public string IdPunto { get; set; }

    public Guid InstanciaDb { get; set; }

    public string NombreTabla { get; set; }

    public int NumeroOrigen { get; set; }

    public int NumeroDestino { get; set; }

    public DateTime FechaCreacion { get; set; }
}
