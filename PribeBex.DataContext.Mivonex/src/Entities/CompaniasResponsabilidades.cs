/*
 * Associates a company with one responsibility id; it navigates only to the company.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CompaniasResponsabilidades
{
    public string IdCompania { get; set; } = null!;

    public string IdResponsabilidad { get; set; } = null!;

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;
}
