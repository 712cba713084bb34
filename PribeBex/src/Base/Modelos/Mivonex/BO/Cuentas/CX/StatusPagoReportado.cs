/*
 * Lists the states of a reported payment, numbered 0 to 4.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Cuentas.CX;

public enum StatusPagoReportado
{
    Creado = 0
    , Recibido = 1
    , Diferido = 2
    , Aprobado = 3
    , Rechazado = 4
}
