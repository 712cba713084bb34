/*
 * Describes one payment order. It holds an amount and currency, its concept, and an optional
 * client, supplier or staff member. It also holds the company site and an optional document
 * template whose filled fields sit in OrdenDePagoCamposDocumentos. Scalar Id values sit beside
 * navigation properties of the matching types.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenDePago
{
    public int IdOrdenDePago { get; set; }

    public DateTime Creado { get; set; }

    public int IdOrdenDePagoConcepto { get; set; }

    /// <summary>
    /// RealizadoPor, Moneda, IdCompania and IdSedeCompania use null!, so each reads null on a new
    /// instance until it is set.
    /// </summary>
    public string RealizadoPor { get; set; } = null!;

    public decimal Monto { get; set; }

    public string Moneda { get; set; } = null!;

    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public int Destino { get; set; }

    public string? Detalles { get; set; }

    public string? IdCuentaDestino { get; set; }

    public string? IdBancoDestino { get; set; }

    /// <summary>
    /// CobradorPagador and IdPersonal both lead to Personal, through CobradorPagadorNavigation and
    /// IdPersonalNavigation, so one order can name two different staff members.
    /// </summary>
    public string? CobradorPagador { get; set; }

    public int? PlantillaDocumento { get; set; }

    public virtual Personal? CobradorPagadorNavigation { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual OrdenDePagoConcepto IdOrdenDePagoConceptoNavigation { get; set; } = null!;

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Proveedores? IdProveedorNavigation { get; set; }

    public virtual PlantillasDocumentos? PlantillaDocumentoNavigation { get; set; }

    /// <summary>
    /// Starts as an empty list, so a freshly built order can be iterated without a null check.
    /// </summary>
    public virtual ICollection<OrdenDePagoCamposDocumentos> OrdenDePagoCamposDocumentos { get; set; } = new List<OrdenDePagoCamposDocumentos>();
}
