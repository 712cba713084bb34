/*
 * Holds one dental chart for a client's patient on a given date, with its author, EsInicialFicha
 * and EsFinalFicha flags, and an optional image with a compression flag and a format string. Its
 * entries sit in ErnOdontogramaPiezas, which is empty on a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ErnOdontograma
{
    public int IdOdontograma { get; set; }
    public string IdCliente { get; set; } = null!;
    public string IdPaciente { get; set; } = null!;
    public DateTime Fecha { get; set; }
    public string? Descripcion { get; set; }
    public string RealizadoPor { get; set; } = null!;
    public byte[]? Rwvs { get; set; }
    public string? ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public bool EsInicialFicha { get; set; }
    public bool EsFinalFicha { get; set; }
    public bool TieneImagen { get; set; }
    public bool ImagenComprimida { get; set; }
    public string? FormatoImagen { get; set; }
    public byte[]? Imagen { get; set; }
    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;
    public virtual ICollection<ErnOdontogramaPiezas> ErnOdontogramaPiezas { get; set; } = new List<ErnOdontogramaPiezas>();
}
