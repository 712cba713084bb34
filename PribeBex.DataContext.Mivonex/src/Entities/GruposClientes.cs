/*
 * Holds a client group with its description and leading point, plus the clients and the per-user
 * rows tied to it. Both lists start empty.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposClientes
{
    public string IdGrupo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string PuntoLider { get; set; } = null!;

    public virtual ICollection<Clientes> Clientes { get; set; } = new List<Clientes>();

    public virtual ICollection<GruposClientesUsuariosAweb> GruposClientesUsuariosAweb { get; set; } = new List<GruposClientesUsuariosAweb>();
}
