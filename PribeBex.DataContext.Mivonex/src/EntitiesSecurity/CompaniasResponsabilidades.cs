/*
 * Links one company to one responsibility id. IdCompaniaNavigation reaches the Companias row and
 * is null until set.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class CompaniasResponsabilidades
{
    public string IdCompania { get; set; } = null!;

    public string IdResponsabilidad { get; set; } = null!;

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;
}
