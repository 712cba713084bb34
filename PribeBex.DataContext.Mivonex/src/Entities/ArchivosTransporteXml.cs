/*
 * Record of one opened transport file with no navigations; PermitirReaplicar is a byte rather than
 * a bool, and nothing here increments or bounds the VecesReaplicado counter.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ArchivosTransporteXml
{
    public int IdArchivo { get; set; }

    public string Clase { get; set; } = null!;

    public Guid Instancia { get; set; }

    public DateTime FechaApertura { get; set; }

    public byte PermitirReaplicar { get; set; }

    public int VecesReaplicado { get; set; }

    public string AbiertoPor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
}
