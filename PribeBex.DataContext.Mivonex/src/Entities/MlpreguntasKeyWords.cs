/*
 * Holds one KeyWord with an int id and lists the MlpreguntasKeyWordsRespuestas rows that link it
 * to Mlrespuestas entries.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MlpreguntasKeyWords
{
    public int IdKeyWord { get; set; }

    public string KeyWord { get; set; } = null!;

    public virtual ICollection<MlpreguntasKeyWordsRespuestas> MlpreguntasKeyWordsRespuestas { get; set; } = new List<MlpreguntasKeyWordsRespuestas>();
}
