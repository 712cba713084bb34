/*
 * Links one MlpreguntasKeyWords entry to one Mlrespuestas entry through IdPlantilla, with an Mru
 * number on each link.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MlpreguntasKeyWordsRespuestas
{
    public int IdKeyWord { get; set; }

    public int IdPlantilla { get; set; }

    public int Mru { get; set; }

    public virtual MlpreguntasKeyWords IdKeyWordNavigation { get; set; } = null!;

    public virtual Mlrespuestas IdPlantillaNavigation { get; set; } = null!;
}
