using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace PribeBex.DataContext.Mivonex;

/// <summary>
/// Store types of the SQL Server tables that MivonexContext and MivonexInvContext map without a
/// per-column configuration: amounts are money (4 decimals), dates are datetime, and the RWVS/RWWS
/// columns are row versions the server changes on every write, checked on update and delete.
/// </summary>
internal static class ConvencionesSqlServer
{
    public static void Aplicar(ModelBuilder modelBuilder)
    {
        foreach (var entidad in modelBuilder.Model.GetEntityTypes())
        {
            foreach (var propiedad in entidad.GetDeclaredProperties())
            {
                var tipo = Nullable.GetUnderlyingType(propiedad.ClrType) ?? propiedad.ClrType;
                if (propiedad.GetColumnType() == null && tipo == typeof(decimal))
                    propiedad.SetColumnType("money");
                else if (propiedad.GetColumnType() == null && tipo == typeof(DateTime))
                    propiedad.SetColumnType("datetime");
                else if (tipo == typeof(byte[]) && propiedad.Name is "Rwvs" or "Rwws")
                {
                    propiedad.ValueGenerated = ValueGenerated.OnAddOrUpdate;
                    propiedad.IsConcurrencyToken = true;
                }
            }
        }
    }
}
