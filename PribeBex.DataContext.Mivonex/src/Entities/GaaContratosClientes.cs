/*
 * Links one contract to a client and an administration mandate. Each key value sits next to a
 * virtual navigation reference to the related entity.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaContratosClientes
{
    public int IdContrato { get; set; }

    public int Tipo { get; set; }

    public string IdCliente { get; set; }

    public string IdMandato { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; }

    public virtual GaaContratos IdContratoNavigation { get; set; }

    public virtual GaaMandatosAdministracion IdMandatoNavigation { get; set; }
}
