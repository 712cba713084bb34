/*
 * Holds a transaction's audit data: the creation, validation, cancellation and draft stamps. These
 * stamps resolve to one state text. EstadoActual checks them in a fixed order, so Anulado wins
 * over Valido, Valido wins over Borrador, and a transaction with none of these flags is pending
 * validation.
 */
using PribeBex.Base.Utils;

namespace PribeBex.Base.Modelos.Mivonex.BO.Transacciones;

public class InfoTransaccion
{
    public Guid? GlobalId { get; set; }
    public DateTime FechaCreacion { get; set; }
    public string? CreacionPor { get; set; }

    public bool Validable { get; set; }
    public DateTime? FechaValidacion { get; set; }
    /// <summary>
    /// Reading this while FechaValidacion is null throws InvalidOperationException. Read it only on
    /// validated transactions.
    /// </summary>
    public DateTime DiaValidacion => Fechas.QuitarHora(FechaValidacion!.Value);
    public string ValidoPor { get; set; }
    public bool Valido { get; set; }

    public bool Anulable { get; set; }
    public DateTime? FechaAnulacion { get; set; }
    public bool Anulado { get; set; }
    public string AnuladoPor { get; set; }

    public bool SoportaBorrador { get; set; }
    public DateTime? FechaBorrador { get; set; }
    public bool Borrador { get; set; }
    public string? BorradorPor { get; set; }

    public string CodigoMoneda { get; set; }

    /// <summary>
    /// For example, Anulado and Valido both true gives the cancelled text, and only Borrador true
    /// gives the draft text.
    /// </summary>
    public string EstadoActual
    {
        get
        {
            if (Anulado)
            {
                return Res.Texto.TransaccionEstadoAnulado;
            }

            if (Valido)
            {
                return Res.Texto.TransaccionEstadoValido;
            }

            if (Borrador)
            {
                return Res.Texto.TransaccionEstadoBorrador;
            }

            return Res.Texto.TransaccionEstadoPorValidar;
        }
    }
}
