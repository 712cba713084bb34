/*
 * Holds the raw SQL for reading server time and drops sub-second ticks, so 10:15:30.750 becomes
 * 10:15:30.
 */
using System;
using System.Security.Principal;

namespace PribeBex.DataContext.Mivonex;

internal static class FechaDbHelper
{
    public const string CadenaSqlFecha = "SELECT GETDATE() Valor";

    public static DateTime QuitarMilisegundos(DateTime dateTime)
    {
        // Min and Max pass through so comparisons against those sentinels still match.
        if (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue)
        {
            return dateTime;
        }

        return dateTime.AddTicks(-(dateTime.Ticks % TimeSpan.TicksPerSecond));
    }
}
