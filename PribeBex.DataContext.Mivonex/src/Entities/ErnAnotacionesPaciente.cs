/*
 * One dated note on a client's patient, with the author, optional text and audit fields. Its
 * required ClientesPacientes reference starts null via null!.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnAnotacionesPaciente
{
    public int IdAnotacion { get; set; }
    public string IdCliente { get; set; } = null!;
    public string IdPaciente { get; set; } = null!;
    public DateTime Fecha { get; set; }
    public string RealizadoPor { get; set; } = null!;
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public string? Anotacion { get; set; }
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
}
