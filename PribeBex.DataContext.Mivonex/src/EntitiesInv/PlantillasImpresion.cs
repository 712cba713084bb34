/*
 * Stores a print template for a company, site, module and report, with text and binary content
 * fields, a mode, an active flag and the save date.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class PlantillasImpresion
{
    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string IdModulo { get; set; }

    public int IdReporte { get; set; }

    /// <summary>
    /// 0 - Impresión Listado
    /// </summary>
    public int Modo { get; set; }

    public string NombreArchivo { get; set; }

    public bool Activo { get; set; }

    /// <summary>
    /// Fecha en la que realizó el guardado.
    /// </summary>
    public DateTime Fecha { get; set; }

    /// <summary>
    /// PlantillaTexto and PlantillaBinaria are both nullable references, and the class does not
    /// require either one.
    /// </summary>
    public string PlantillaTexto { get; set; }

    public byte[] PlantillaBinaria { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
}
