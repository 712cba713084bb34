/*
 * One bank, with address and phone text, an optional company and country, and the cheque formats
 * and payment-order document fields that refer to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Bancos
{
    public string Idbanco { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string Direccion { get; set; } = null!;

    public string Telefonos { get; set; } = null!;

    public string? IdCompania { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// IdPais is nullable, so IdPaisNavigation is null for a bank with no country set.
    /// </summary>
    public string? IdPais { get; set; }

    public virtual DireccionesPaises? IdPaisNavigation { get; set; }

    public virtual ICollection<FormatosCheques> FormatosCheques { get; set; } = new List<FormatosCheques>();

    public virtual ICollection<OrdenDePagoCamposDocumentos> OrdenDePagoCamposDocumentos { get; set; } = new List<OrdenDePagoCamposDocumentos>();
}
