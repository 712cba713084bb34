/*
 * An EcTv record with a title, a company id, a byte Activo, and optional URL, IdSedeCompania and
 * IdAmbiente values. It also carries ModificadoPor and ModificadoFecha, plus optional references
 * to a CompaniasSede and an Ambientes object.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcTv
{
    public string IdTv { get; set; } = null!;
    public byte Activo { get; set; }
    public string Titulo { get; set; } = null!;
    public string IdCompania { get; set; } = null!;
    public string? Url { get; set; }
    public string? IdSedeCompania { get; set; }
    public string? IdAmbiente { get; set; }
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public virtual CompaniasSede? CompaniasSede { get; set; }
    public virtual Ambientes? IdAmbienteNavigation { get; set; }
}
