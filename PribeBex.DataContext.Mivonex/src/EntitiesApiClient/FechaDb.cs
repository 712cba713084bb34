/*
 * Fetches the database server's current date and time with a raw GETDATE() query, then strips its
 * milliseconds through FechaDbHelper.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public class FechaDb
{
    public System.DateTime Valor { get; set; }

    public static System.DateTime FechaActual(MivonexApiClientContext context)
        => FechaDbHelper.QuitarMilisegundos(context.Fecha.FromSqlRaw("SELECT GETDATE() Valor").First().Valor);
}
