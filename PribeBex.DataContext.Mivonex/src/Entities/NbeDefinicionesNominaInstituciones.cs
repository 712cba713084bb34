/*
 * Activates a contract institution for one payroll definition, repeating the country and contract
 * ids. It holds an Activo flag and the payroll detail rows that refer to it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaInstituciones
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdInstitucion { get; set; }

    /// <summary>
    /// Activo is a plain bool that reads false until set. The ids and references are not kept in
    /// step here.
    /// </summary>
    public bool Activo { get; set; }

    public virtual ICollection<NbeNominasPersonalDetalle> NbeNominasPersonalDetalle { get; set; } = new List<NbeNominasPersonalDetalle>();

    public virtual NbeContratosNominaInstituciones NbeContratosNominaInstituciones { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }
}
