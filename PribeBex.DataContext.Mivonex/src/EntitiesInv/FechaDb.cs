/*
 * Gets the database server's current time by running SELECT GETDATE() through context.Fecha. It
 * then takes the first row's Valor and returns it after passing it through
 * FechaDbHelper.QuitarMilisegundos.
 */
using System.Diagnostics;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;
[DebuggerStepThrough]
public partial class FechaDb
{
    public DateTime Valor { get; set; }

    public static DateTime FechaActual(MivonexInvContext context)
    {
        return
            FechaDbHelper.QuitarMilisegundos(context.Fecha.FromSqlRaw("SELECT GETDATE() Valor")
                .First()
                .Valor);
    }
}
