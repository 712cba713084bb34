/*
 * A courier company with an int id, a title and name, and optional Rif, URL and tracking URL
 * values. It also has audit fields, an optional country reference through IdPais, and a collection
 * of MlmediosEnvio objects that is empty on a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EmpresasCourier
{
    public int IdEmpresa { get; set; }
    public string? IdPais { get; set; }
    public string Titulo { get; set; } = null!;
    public string Nombre { get; set; } = null!;
    public string? Rif { get; set; }
    public string? Url { get; set; }
    public string? Urltracking { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public virtual DireccionesPaises? IdPaisNavigation { get; set; }
    public virtual ICollection<MlmediosEnvio> MlmediosEnvio { get; set; } = new List<MlmediosEnvio>();
}
