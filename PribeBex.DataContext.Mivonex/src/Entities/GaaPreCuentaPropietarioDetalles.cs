/*
 * One line of an owner pre-statement: a concept class and code, a description, an amount, and a
 * flag to carry the line into the next cycle.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaPreCuentaPropietarioDetalles
{
    public int IdPreCuentaPropietarioDetalle { get; set; }

    public int IdPreCuentaPropietario { get; set; }

    public int ClaseConcepto { get; set; }

    public string IdConcepto { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// A flag for an edited description. The class does not set it when Descripcion changes.
    /// </summary>
    public bool DescripcionModificada { get; set; }

    public decimal Monto { get; set; }

    public bool PersistirSiguienteCiclo { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual GaaPreCuentaPropietario IdPreCuentaPropietarioNavigation { get; set; }
}
