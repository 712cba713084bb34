/*
 * Describes a leave permission type under a country contract. It holds default days and whether
 * they are working days, who pays, gender applicability and an explanation. It links to the
 * contract and to the permission rows for each definition.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeContratosNominaPermisos
{
    public string IdPais { get; set; }

    public string IdContrato { get; set; }

    public string IdPermiso { get; set; }

    public bool Sistema { get; set; }

    public string Titulo { get; set; }

    public string ReferenciaLegal { get; set; }

    public bool AplicacionObligatoria { get; set; }

    /// <summary>
    /// Nullable, so a type can have no default day count, and null stays distinct from 0.
    /// </summary>
    public int? DiasPredeterminados { get; set; }

    public bool DiasHabiles { get; set; }

    /// <summary>
    /// The two payer flags and InstitucionQueRemunera are independent. Both flags true, both false,
    /// or a name with the institution flag false can all be stored.
    /// </summary>
    public bool RemuneradoPorEmpleador { get; set; }

    public bool RemuneradoPorInstitucion { get; set; }

    public string InstitucionQueRemunera { get; set; }

    public string Explicacion { get; set; }

    public bool AplicaHombres { get; set; }

    public bool AplicaMujeres { get; set; }

    public decimal? PorcentajeRemuneracionInstitucion { get; set; }

    public virtual NbeContratosNomina NbeContratosNomina { get; set; }

    public virtual ICollection<NbeDefinicionesNominaPermisos> NbeDefinicionesNominaPermisos { get; set; } = new List<NbeDefinicionesNominaPermisos>();
}
