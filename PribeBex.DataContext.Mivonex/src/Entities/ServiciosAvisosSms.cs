/*
 * A queued SMS notice with a phone number, service ids, a date, an auxiliary string and several
 * bool progress flags, plus Rwvs.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ServiciosAvisosSms
{
    public int IdAviso { get; set; }
    public bool Registro { get; set; }
    public bool Listo { get; set; }
    public string NumeroTelefono { get; set; }
    public int IdServicio { get; set; }
    public int IdServicioDetalle { get; set; }
    public DateTime Fecha { get; set; }
    public string Aux01String { get; set; }
    /// <summary>
    /// Transmitido, TransmitidoL, Listo and Listo2 are independent bools. Nothing here enforces an
    /// order among them.
    /// </summary>
    public bool Transmitido { get; set; }
    public bool TransmitidoL { get; set; }
    public bool Listo2 { get; set; }
    public byte[] Rwvs { get; set; }
}
