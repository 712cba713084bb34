/*
 * A purchase requisition row whose Status text is derived from three user actions (opened,
 * approved, executed) and whether each one is active.
 */
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Models.Compras;

public class RenglonRequisicionCompras : RenglonBase<int>
{
    public AccionUsuarioModel? Creado { get; set; }
    public string? Objetivo { get; set; }
    public string? GrupoCompanias { get; set; }
    public string? Segmento { get; set; }
    public string? Prioridad { get; set; }
    public MontoMonedaModel? ValorEstimado { get; set; }

    public AccionUsuarioModel? Abierto { get; set; }
    public AccionUsuarioModel? Aprobado { get; set; }
    public AccionUsuarioModel? Ejecutado { get; set; }

    /// <summary>
    /// Ejecutado is checked first: active gives Terminado, inactive gives En ejecución. Without it,
    /// any Aprobado record gives Aprobado if active and Rechazado if not. Without either, an active
    /// Abierto gives En revisión and anything else gives Creado. Every case is covered, so the
    /// discard arm is never reached.
    /// </summary>
    public string Status => Ejecutado switch
    {
        null when Aprobado is null && Abierto?.Activo is true => "En revisión",
        null when Aprobado is null && Abierto?.Activo is not true => "Creado",
        null when Aprobado is not null && Aprobado.Activo is true => "Aprobado",
        null when Aprobado is not null && Aprobado.Activo is not true => "Rechazado",
        not null when Ejecutado.Activo is true => "Terminado",
        not null when Ejecutado.Activo is not true => "En ejecución",
        _ => null
    };
}
