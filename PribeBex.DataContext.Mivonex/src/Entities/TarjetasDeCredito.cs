/*
 * A credit card entry with identifier and description, a Rwvs byte array and an optional modifier
 * and date.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TarjetasDeCredito
{
    public string IdTarjeta { get; set; }

    public string Descripcion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
}
