/*
 * Marks an item as modified for a Dbexterna, with a bool Activo and a required creation time. Its
 * Enviado time is nullable, so a row can exist without one.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemModificadoDbexterna
{
    public string IdDbexterna { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public bool Activo { get; set; }

    public DateTime Creado { get; set; }

    public DateTime? Enviado { get; set; }

    public virtual Dbexterna IdDbexternaNavigation { get; set; } = null!;

    public virtual Items IdItemNavigation { get; set; } = null!;
}
