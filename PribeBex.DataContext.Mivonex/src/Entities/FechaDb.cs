using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Keyless holder for a single server-side query result.
/// </summary>
public class FechaDb
{
    public DateTime Valor { get; set; }
        
    /// <summary>
    /// Reads the clock from the database server, not the local machine, so timestamps share one
    /// source across clients.
    /// </summary>
    public static DateTime FechaActual(MivonexContext context)
    {
        // The query must alias the column as Valor to map onto this type.
        return FechaDbHelper.QuitarMilisegundos(context.Fecha.FromSqlRaw("SELECT GETDATE() Valor").First().Valor); //Fecha DB -> Asegurarnos que la fecha no tiene milisegundos
    }
}
