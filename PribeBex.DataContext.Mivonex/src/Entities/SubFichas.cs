/*
 * Per module and ficha: an optional Tope, nine string slots N1 to N9 and nine nullable byte slots
 * F1 to F9.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SubFichas
{
    public string IdModulo { get; set; }
    public int IdFicha { get; set; }
    public int? Tope { get; set; }
    /// <summary>
    /// The nine slots are separate properties, so code must name each one, and any of them may be
    /// null.
    /// </summary>
    public string N1 { get; set; }
    public string N2 { get; set; }
    public string N3 { get; set; }
    public string N4 { get; set; }
    public string N5 { get; set; }
    public string N6 { get; set; }
    public string N7 { get; set; }
    public string N8 { get; set; }
    public string N9 { get; set; }
    public byte? F1 { get; set; }
    public byte? F2 { get; set; }
    public byte? F3 { get; set; }
    public byte? F4 { get; set; }
    public byte? F5 { get; set; }
    public byte? F6 { get; set; }
    public byte? F7 { get; set; }
    public byte? F8 { get; set; }
    public byte? F9 { get; set; }
}
