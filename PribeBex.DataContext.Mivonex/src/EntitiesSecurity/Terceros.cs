/*
 * Holds a person's identity data, details for receiving payments, and three review states:
 * verification, approval and suspension. Each state is a flag with matching Por and Fecha columns.
 * DatosVerificados and Aprobado are nullable, so true, false and no value are distinct; Suspendido
 * is a plain bool. IdProveedor optionally links to a Proveedores row.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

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

    public virtual Proveedores? IdProveedorNavigation { get; set; }
}
