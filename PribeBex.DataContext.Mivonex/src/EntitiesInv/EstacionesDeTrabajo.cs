/*
 * Configuration row for one workstation: name, IdCaja, several nullable byte settings, touch
 * support, Ambiente, company and site, two Mivonex*Dat strings and role flags. It declares no
 * navigation properties, so IdCaja, IdCompania and IdSedeCompania are plain values on this type.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class EstacionesDeTrabajo
{
    public string IdEstacion { get; set; }

    public string Nombre { get; set; }

    public string IdCaja { get; set; }

    public byte? Hv { get; set; }

    public byte? He { get; set; }

    public byte? Hs { get; set; }

    public byte? Ht { get; set; }

    public byte? Ha { get; set; }

    /// <summary>
    /// SoportaTouch is a non-nullable byte while the settings above are nullable, so it reads 0
    /// when never set rather than null.
    /// </summary>
    public byte SoportaTouch { get; set; }

    public string Ambiente { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int Tr { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string MivonexReportesDat { get; set; }

    public string MivonexEtiquetasDat { get; set; }

    public bool SeleccionarCaja { get; set; }

    public bool EsMensajero { get; set; }

    public bool EsServidorColaFiscal { get; set; }
}
