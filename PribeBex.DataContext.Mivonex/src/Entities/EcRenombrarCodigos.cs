/*
 * Holds one code rename record: the old value in Anterior, the new one in Nuevo, a point id,
 * counters and dates for validation and attempts, and an error code. The CodigoErrorNavigation
 * reference is non-nullable but initialized with null!, so it reads null on a new instance until
 * it is assigned or loaded.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcRenombrarCodigos
{
    public int IdOperacion { get; set; }
    public string IdPunto { get; set; } = null!;
    public DateTime FechaCreacion { get; set; }
    public string Anterior { get; set; } = null!;
    public string Nuevo { get; set; } = null!;
    public int ModoSobreEscribir { get; set; }
    public byte Valido { get; set; }
    public DateTime? FechaValidacion { get; set; }
    public int Intentos { get; set; }
    public DateTime? FechaUltimoIntento { get; set; }
    public int CodigoError { get; set; }
    public string? Descripcion { get; set; }
    public byte? RequiereSeriales { get; set; }
    public int? ReglasSeriales { get; set; }
    public string? IdMarca { get; set; }
    public string? IdDepartamento { get; set; }
    public int? UbicacionDestino { get; set; }
    public string? PuntoDestino { get; set; }
    public bool Sistema { get; set; }
    public byte[]? Rwvs { get; set; }
    public virtual EcRenombrarCodigosError CodigoErrorNavigation { get; set; } = null!;
}
