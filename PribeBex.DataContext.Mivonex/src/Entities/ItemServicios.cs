using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Service settings for an item, one row per item.
/// </summary>
public class ItemServicios
{
    public string IdItem { get; set; } = null!;

    /// <summary>
    /// ServicioModo is required; ServicioMonto and the servers limit are nullable.
    /// </summary>
    public int ServicioModo { get; set; }

    public decimal? ServicioMonto { get; set; }

    public int? ServicioMaximoServidores { get; set; }

    /// <summary>
    /// ServicioRequiereFechaInicio and ServicioRequiereFechaFin are nullable byte flags, so null,
    /// zero and nonzero all occur.
    /// </summary>
    public byte? ServicioRequiereFechaInicio { get; set; }

    public byte? ServicioRequiereFechaFin { get; set; }

    public string ServicioMascara { get; set; }

    /// <summary>
    /// ServicioEsCredito and ServicioPermitirDecimales are plain bools, unlike the byte flags
    /// around them.
    /// </summary>
    public bool ServicioEsCredito { get; set; }

    /// <summary>
    /// Row version bytes for concurrency checks.
    /// </summary>
    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// ServicioDeducirTdc is required and holds a decimal amount.
    /// </summary>
    public decimal ServicioDeducirTdc { get; set; }

    /// <summary>
    /// ServicioRequiereInsumos and ServicioRequiereFinanciamiento are byte flags; test them for
    /// nonzero.
    /// </summary>
    public byte ServicioRequiereInsumos { get; set; }

    public byte ServicioRequiereFinanciamiento { get; set; }

    /// <summary>
    /// El servidor que se asignará al tomarse el servicio. Los administradores tendrán el poder de escoger otro o quitarlo. Esto no es obligatorio. Si es que a aún no se ha tomado. Desde MobileOrder se obliga por defecto a asignarlo en cuanto se agregue. Desde Mobile el servidor puede quitárselo si quiere.
    /// </summary>
    public string ServicioServidorPredeterminado { get; set; }

    /// <summary>
    /// El rol que se asignará al tomarse el servicio. Los administradores tendrán el poder de escoger otro o quitarlo. Esto no es obligatorio. Si es que a aún no se ha tomado. Desde MobileOrder se obliga por defecto a asignarlo en cuanto se agregue. Desde Mobile el servidor puede quitárselo si quiere.
    /// </summary>
    public string ServicioRolPredeterminado { get; set; }

    /// <summary>
    /// SOLO APLICA (ES IMPORTANTE) PARA LOS SERVICIOS QUE AFECTAN INVENTARIO.
    /// Se suele usar para servicios donde debe escoger capas. Si es cero o null, entonces no es cambio de ítem. En cuanto coloco 1, entonces se habilita escoger los ítems que afectará el inventario. Específicamente sirve para aquellos servicios donde uno quiere que salgan los modelos nuevos que se están cambiando y/o los que van a salir (los que van a ingresar también y saldrían múltiples ítems de inventario). De esta forma no se utiliza el parámetro IdItemAgregar.
    /// </summary>
    public byte ServicioEsCambioDeItems { get; set; }

    public bool ServicioPermitirDecimales { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;

    /// <summary>
    /// Roles for this service, each with its own Mru time share.
    /// </summary>
    public virtual ICollection<ItemServiciosRoles> ItemServiciosRoles { get; set; } = new List<ItemServiciosRoles>();

    public virtual RolesServicio ServicioRolPredeterminadoNavigation { get; set; }

    public virtual Personal ServicioServidorPredeterminadoNavigation { get; set; }
}
