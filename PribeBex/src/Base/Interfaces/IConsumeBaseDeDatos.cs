namespace PribeBex.Base.Interfaces;

/// <summary>
/// Objeto que se llena desde la base de datos; CargadoOk indica si la carga tuvo éxito.
/// </summary>
public interface IConsumeBaseDeDatos
{
    bool CargadoOk { get; set; }
}
