using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO;

/// <summary>
/// Proporsiona una estructura base para los objetos que manejan transacciones 
/// </summary>
public abstract class BoTransaccionBase : IProporcionaExcepcionManejada, IConsumeBaseDeDatos, IBoTransaccionBase
{
    /// <summary>
    /// Backing field for Codigo; null means nothing has been loaded or saved yet.
    /// </summary>
    private int? _codigo;

    #region propiedades
    /// <summary>
    /// Indica si el registro de esta venta esta cargado
    /// </summary>
    public bool CargadoOk { get; set; }

    /// <summary>
    /// Proporciona la metadata de la nota de recepción actual que es necesaria para su manejo interno
    /// </summary>
    public InfoTransaccion DatosTransaccion { get; } = new();

    /// <summary>
    /// Proporciona un control de la información de concurrencia al manejar los datos de la venta
    /// </summary>
    protected SemaforoConcurrencia SemaforoConcurrencia { get; } = new();

    /// <summary>
    /// Proporciona el código de la venta actual si es que fue cargado o grabado
    /// </summary>
    public int? Codigo
    {
        get => _codigo;
        // Setting the code also sets CargadoOk, so a null code always marks the object as not
        // loaded, but CargadoOk can still be set on its own.
        protected set
        {
            _codigo = value;
            CargadoOk = _codigo != null;
        }
    }
    #endregion

    #region Control de errores
    private Exception? _UltimoError;

    /// <summary>
    /// Retorna el último error ocurrido al intentar acceder a los métodos
    /// </summary>
    public Exception? UltimoError
    {
        get => _UltimoError;
        // Every assignment is reported to the handled-exception logger with the concrete type
        // name, including assignments of null.
        set
        {
            _UltimoError = value;
            ContenedorExcepcionManejadaLogger.ReportarExcepcionManejada(value, GetType().ToString());
        }
    }
    #endregion
}
