/*
 * Describes a shipment from a company site to a client site, with address, phones, packaging and
 * modality numbers, courier tracking, print status, a history of DespachosEstado rows and the
 * sales it includes.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Despachos
{
    /// <summary>
    /// IdDespacho is an int that DespachosEstado rows carry in their own IdDespacho field.
    /// </summary>
    public int IdDespacho { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public bool Activo { get; set; }

    public string CreadoPor { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string IdCliente { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string DireccionEntrega { get; set; } = null!;

    public int OperacionesVenta { get; set; }

    public int TotalEnvases { get; set; }

    public int Modalidad { get; set; }

    public int EstadoEmpaque { get; set; }

    public int? EmpresaEnvios { get; set; }

    public string? GuiaRastreo { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string TelefonosEntrega { get; set; } = null!;

    /// <summary>
    /// Imprimir is a bool but Impreso is an int, so Impreso can hold values beyond 0 and 1;
    /// FechaImpresion and ImpresoPor are nullable.
    /// </summary>
    public bool Imprimir { get; set; }

    public int Impreso { get; set; }

    public DateTime? FechaImpresion { get; set; }

    public string? ImpresoPor { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual ICollection<DespachosEstado> DespachosEstado { get; set; } = new List<DespachosEstado>();

    public virtual TiposDespachoModalidad ModalidadNavigation { get; set; } = null!;

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
