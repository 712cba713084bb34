using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PlanesDeCuenta
{
    /// <summary>
    /// Plan id without separators; IdPlanMostrar is the display form.
    /// </summary>
    public string IdPlan { get; set; } = null!;

    /// <summary>
    /// Id con los guiones de separación
    /// </summary>
    public string IdPlanMostrar { get; set; } = null!;

    /// <summary>
    /// Descripción
    /// </summary>
    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// Indica el total de niveles que estará constituido el sistema de cuentas
    /// </summary>
    public int? NivelMaximo { get; set; }

    /// <summary>
    /// El formado del id de las cuentas para este Plan
    /// </summary>
    public string Mascara { get; set; } = null!;

    /// <summary>
    /// Detalle de la mascara
    /// </summary>
    public string? DescripcionMascara { get; set; }

    /// <summary>
    /// Para indicar el max de digitos por cada nivel
    /// </summary>
    public string? DigitosNivel { get; set; }

    /// <summary>
    /// Tipo de nivel vertical (1) o Horizontar (2)
    /// </summary>
    public string? TipoNivel { get; set; }

    /// <summary>
    /// Caracter de separación de izquierda a derecha entre numeros para efectos de mostrar en pantalla
    /// </summary>
    public string? SeparadorMostrar { get; set; }

    /// <summary>
    /// Indicar un centro de costo padre de nivel 1
    /// </summary>
    public string CentroDeCosto { get; set; } = null!;

    /// <summary>
    /// Tipo de Centro de Costo del padre o de Cero si se maneja auditoria y no hay centro de costo
    /// </summary>
    public int? CentroDeCostoTipo { get; set; }

    /// <summary>
    /// Row version used for optimistic concurrency.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// Marks the plan as a template rather than one used by periods.
    /// </summary>
    public bool EsPlantilla { get; set; }

    public virtual ArbolesAuxiliares? ArbolesAuxiliares { get; set; }

    /// <summary>
    /// Periods and account details that use this plan.
    /// </summary>
    public virtual ICollection<PeriodosContables> PeriodosContables { get; set; } = new List<PeriodosContables>();

    public virtual ICollection<PlanesDeCuentaDetalle> PlanesDeCuentaDetalle { get; set; } = new List<PlanesDeCuentaDetalle>();
}
