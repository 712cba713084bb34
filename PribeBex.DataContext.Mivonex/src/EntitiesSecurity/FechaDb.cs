/*
 * Reads the database server's current time through a raw GETDATE query and truncates it to whole
 * seconds, ignoring the local clock.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;
public class FechaDb
{
    public DateTime Valor { get; set; }

    public static DateTime FechaActual(MivonexSecurityContext context)
    {
        return FechaDbHelper.QuitarMilisegundos(context.Fecha
            .FromSqlRaw(FechaDbHelper.CadenaSqlFecha).First().Valor);
    }
}
