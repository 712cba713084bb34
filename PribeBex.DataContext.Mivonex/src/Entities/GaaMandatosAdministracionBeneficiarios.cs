/*
 * Lists a party that shares in a mandate, with its Rif, name, kind, active flag and percentage.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaMandatosAdministracionBeneficiarios
{
    public string IdMandato { get; set; }

    public string Rif { get; set; }

    public string Nombre { get; set; }

    /// <summary>
    /// A byte here, while the mandate's PersoneriaRetencion is int?, so moving a value from there
    /// to here needs a cast.
    /// </summary>
    public byte Personeria { get; set; }

    public bool Activo { get; set; }

    public decimal Porcentaje { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual GaaMandatosAdministracion IdMandatoNavigation { get; set; }
}
