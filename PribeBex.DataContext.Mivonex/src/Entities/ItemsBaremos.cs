/*
 * Assigns a baremo code to an item for an insurer and plan, with creation and audit fields.
 * IdItemNavigation reaches the item, and AseguradorasBaremos reaches the related insurer record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsBaremos
{
    public string IdItem { get; set; } = null!;

    public string IdAseguradora { get; set; } = null!;

    public string IdPlan { get; set; } = null!;

    public string CodigoBaremo { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual AseguradorasBaremos AseguradorasBaremos { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;
}
