/*
 * Defines an account concept with a title, a flow value, a sort order and flags for where it may
 * be used. It also holds the account lines and sub-concepts under it.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasCuentasConceptos
{
    public int IdConcepto { get; set; }

    public string Titulo { get; set; }

    public bool Sistema { get; set; }

    /// <summary>
    /// Each account line stores its own Flujo separately, so changing the concept's value does not
    /// change existing lines.
    /// </summary>
    public decimal Flujo { get; set; }

    public int Orden { get; set; }

    public bool DisponibleEstadia { get; set; }

    public bool DisponibleMensual { get; set; }

    public bool DisponibleAnual { get; set; }

    public bool RequierePersonalLimpieza { get; set; }

    public virtual ICollection<GaaEstadiasCuentas> GaaEstadiasCuentas { get; set; } = new List<GaaEstadiasCuentas>();

    public virtual ICollection<GaaEstadiasCuentasSubConceptos> GaaEstadiasCuentasSubConceptos { get; set; } = new List<GaaEstadiasCuentasSubConceptos>();
}
