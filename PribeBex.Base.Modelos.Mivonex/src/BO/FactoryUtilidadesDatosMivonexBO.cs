using PribeBex.Base.Interfaces;
using PribeBex.Base.Tipos;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Usuarios;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;

namespace PribeBex.Base.Modelos.Mivonex.BO;

/// <summary>
/// Proporciona una referencia de los objetos que vinculan una entidad
/// </summary>
public class ObjetoNegocioMivonexBase()
{
    /// <summary>
    /// Holds the workstation reference; nothing in this class sets or reads it.
    /// </summary>
    private EstacionDeTrabajo.EstacionDeTrabajo? _estacionDeTrabajo;
    /// <summary>
    /// The current date comes from the given database context, keeping business objects on server
    /// time.
    /// </summary>
    public DateTime FechaActual(MivonexContext context) => context.FechaActual();

    /// <summary>
    /// Only this class can assign the permission set.
    /// </summary>
    public PermisologiaFichas PermisologiaFichas { get; private set; }
}

/// <summary>
/// Proporcional una referencia de los objetos que pertenecen a una compania
/// </summary>
public class ObjetoNegocioMivonexCompaniaBase(Compania compania) : ObjetoNegocioMivonexBase()
{
    /// <summary>
    /// The owning company is fixed when the object is built and only this class can replace it.
    /// </summary>
    public Compania Compania { get; private set; } = compania;
}
