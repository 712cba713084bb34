/*
 * One commission amount for an item unit under a commission scheme, identified by company, site,
 * scheme, item, unit and price list. It carries a segment, amount and currency, plus creation
 * data. It matches EsquemasComisiones on company, site and scheme ids and ItemsUnidades on item
 * and unit ids.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemsComisionesVentas
{
    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string IdEsquema { get; set; }

    public string IdItem { get; set; }

    public string IdUnidad { get; set; }

    public string IdLista { get; set; }

    public int Segmento { get; set; }

    public bool SeGeneraEnCobranza { get; set; }

    /// <summary>
    /// AplicaTodasLasListasDePrecio is stored beside IdLista; this class neither clears nor
    /// requires IdLista based on it.
    /// </summary>
    public bool AplicaTodasLasListasDePrecio { get; set; }

    public decimal Monto { get; set; }

    public string MonedaMonto { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }

    public virtual EsquemasComisiones EsquemasComisiones { get; set; }

    public virtual ListaDePrecios IdListaNavigation { get; set; }

    public virtual ItemsUnidades ItemsUnidades { get; set; }

    public virtual Monedas MonedaMontoNavigation { get; set; }
}
