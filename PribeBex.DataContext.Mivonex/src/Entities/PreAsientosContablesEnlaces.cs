/*
 * Links an account code to a class name, actor code and CodigoSthe for a company and database
 * instance, with creation data, an Aplicado flag and edit tracking; CodigoCuentaNavigation
 * resolves CodigoCuenta to a PlanesDeCuentaDetalle.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PreAsientosContablesEnlaces
{
    public string IdCompania { get; set; } = null!;

    public Guid InstanciaDb { get; set; }

    public string NombreClase { get; set; } = null!;

    public string CodigoActor { get; set; } = null!;

    public string CodigoSthe { get; set; } = null!;

    public int CodigoCuenta { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public bool Aplicado { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual PlanesDeCuentaDetalle CodigoCuentaNavigation { get; set; } = null!;
}
