/*
 * Outcome codes for an employee registration, with -1 meaning general error.
 */
namespace PribeBex.Marcaje;

public enum ResultadoRegistroEmpleado
{
    ErrorGeneral = -1,
    EmpleadoNoRegistrado = 0,
    EmpleadoCreado = 1,
    EmpleadoActualizado = 2,
    EmpleadoEliminado = 3,
}
