/*
 * Links one company code to one responsibility code, and only the company side has a navigation
 * property.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class CompaniasResponsabilidades
{
    public string IdCompania { get; set; } = null!;

    public string IdResponsabilidad { get; set; } = null!;

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;
}
