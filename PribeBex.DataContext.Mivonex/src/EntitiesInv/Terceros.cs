using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// Third party (affiliate) who sells devices for commission: contact and payment data, the
/// commission schemes they belong to and the devices registered as sold by them.
/// </summary>
public class Terceros
{
    public int Id { get; set; }

    public string? Nombres { get; set; }

    public string? Apellidos { get; set; }

    public string? Cedula { get; set; }

    public DateTime? FechaNacimiento { get; set; }

    public string? Email { get; set; }

    public DateTime Creado { get; set; }

    public bool? DatosVerificados { get; set; }

    public string? DatosVerificadosPor { get; set; }

    public DateTime? DatosVerificadosFecha { get; set; }

    public bool? Aprobado { get; set; }

    public string? AprobadoPor { get; set; }

    public DateTime? AprobadoFecha { get; set; }

    public bool Suspendido { get; set; }

    public string? SuspendidoPor { get; set; }

    public DateTime? SuspendidoFecha { get; set; }

    public string? SuspendidoMotivo { get; set; }

    public string? RecibirPagoWhatsAppPrefijo { get; set; }

    public string? RecibirPagoWhatsAppNumero { get; set; }

    public string? RecibirPagoBanco { get; set; }

    public string? IdProveedor { get; set; }

    public string? RecibirPagoCodigoCuentaCliente { get; set; }

    /// <summary>
    /// Set when the contact and payment data must be filled in again before the next sale is
    /// registered.
    /// </summary>
    public bool RequiereActualizacionDatosDeContacto { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }

    public virtual Bancos? RecibirPagoBancoNavigation { get; set; }

    public virtual ICollection<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; } = new List<TercerosEquiposVendidos>();

    public virtual ICollection<EsquemasComisiones> EsquemasComisiones { get; set; } = new List<EsquemasComisiones>();
}
