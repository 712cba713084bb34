/*
 * Priority levels, ordered from lowest to highest by numeric value.
 */
namespace PribeBex.Base.Tipos;

public enum Prioridad
{
    Baja = 0,
    Media = 1,
    Alta = 2,
    Urgente = 3
}
