/*
 * Records a raw material transformation by pairing an Entrada receipt id with a Salida issue id.
 * The two navigations resolve these ids to IngresoMercancia and EgresoMercancia.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TransformacionesMateriaPrima
{
    public int IdTransformacion { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }

    public int Entrada { get; set; }

    public int Salida { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual IngresoMercancia EntradaNavigation { get; set; }

    public virtual EgresoMercancia SalidaNavigation { get; set; }
}
