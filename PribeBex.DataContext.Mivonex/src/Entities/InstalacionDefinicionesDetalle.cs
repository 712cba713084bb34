/*
 * One ordered, labelled line of an installation definition, identified by item, unit and Orden. It
 * carries the byte fields Requerido, Activo and MostrarEnPresupuesto, a quantity mode and audit
 * fields.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class InstalacionDefinicionesDetalle
{
    public string IdItemInstalacion { get; set; }

    public string IdUnidadInstalacion { get; set; }

    public int Orden { get; set; }

    public string Etiqueta { get; set; }

    public byte Requerido { get; set; }

    public int ModalidadCantidad { get; set; }

    public byte Activo { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte MostrarEnPresupuesto { get; set; }

    /// <summary>
    /// Single ItemsUnidades reference beside the ItemsUnidadesNavigation collection. Unlike the
    /// collection it has no initializer, so it starts null.
    /// </summary>
    public virtual ItemsUnidades ItemsUnidades { get; set; }

    public virtual ICollection<ItemsUnidades> ItemsUnidadesNavigation { get; set; } = new List<ItemsUnidades>();
}
