/*
 * Stores one filled field of a payment order's document: the order, form and field ids, plus one
 * nullable slot for each kind of value.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenDePagoCamposDocumentos
{
    public int IdOrdenDePago { get; set; }

    public string IdPlantillaDocumentosForm { get; set; } = null!;

    public string IdCampo { get; set; } = null!;

    /// <summary>
    /// The text, money, logical, integer and date slots are all nullable and independent, and
    /// nothing in this class limits a row to a single filled slot.
    /// </summary>
    public string? ValorTexto { get; set; }

    public decimal? ValorMoneda { get; set; }

    public bool? ValorLogico { get; set; }

    public int? ValorEntero { get; set; }

    public DateTime? ValorFecha { get; set; }

    public string? SimboloMoneda { get; set; }

    public string? IdBanco { get; set; }

    public virtual Bancos? IdBancoNavigation { get; set; }

    public virtual OrdenDePago IdOrdenDePagoNavigation { get; set; } = null!;

    public virtual PlantillasDocumentosFormCampos PlantillasDocumentosFormCampos { get; set; } = null!;
}
