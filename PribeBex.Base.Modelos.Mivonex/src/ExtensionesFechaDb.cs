using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex;

/// <summary>
/// Fecha y hora del servidor de base de datos, pedidas al contexto.
/// </summary>
public static class ExtensionesFechaDb
{
    public static DateTime FechaActual(this MivonexContext context) => DataContext.Mivonex.Entities.FechaDb.FechaActual(context);

    public static DateTime FechaActual(this MivonexInvContext context) => DataContext.Mivonex.EntitiesInv.FechaDb.FechaActual(context);
}
