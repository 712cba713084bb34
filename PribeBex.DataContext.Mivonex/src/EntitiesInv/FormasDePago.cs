#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// A payment method. Its Requiere flags are bytes, while the later flags are bools, so compare each
/// one by its own type.
/// </summary>
public class FormasDePago
{
    public string IdFormaDePago { get; set; }

    public string Descripcion { get; set; }

    public byte RequiereBanco { get; set; }

    public byte RequiereNumero { get; set; }

    public byte RequiereInfo { get; set; }

    public byte RequiereTarjeta { get; set; }

    public byte Predeterminado { get; set; }

    public byte Sistema { get; set; }

    public byte UtilizaPunto { get; set; }

    public byte PermiteVuelto { get; set; }

    /// <summary>
    /// VueltoMaximo is a non-nullable decimal that defaults to 0, and it sits next to the
    /// PermiteVuelto flag.
    /// </summary>
    public decimal VueltoMaximo { get; set; }

    /// <summary>
    /// MonedaExtranjera is the key behind MonedaExtranjeraNavigation; when it is null there is no
    /// linked currency.
    /// </summary>
    public string MonedaExtranjera { get; set; }

    public string MonedaExtranjeraCajaDestino { get; set; }

    public bool Fisico { get; set; }

    public bool SugeridoEnAmbiente { get; set; }

    public bool DesglosarEnCierreDeCaja { get; set; }

    public bool ObligarInfo { get; set; }

    public bool Protegido { get; set; }

    /// <summary>
    /// Orden is a byte, so it holds values from 0 to 255.
    /// </summary>
    public byte Orden { get; set; }

    /// <summary>
    /// Codes of this payment method in other systems. The table has no such columns, so they are not mapped
    /// and a query that filters on them cannot be translated.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public string IdMivonex { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public string IdCrm { get; set; }

    /// <summary>
    /// IdCaja is a many-to-many collection of Cajas, not a key.
    /// </summary>
    public virtual ICollection<Cajas> IdCaja { get; set; } = new List<Cajas>();

    public virtual Monedas MonedaExtranjeraNavigation { get; set; }

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
