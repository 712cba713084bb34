/*
 * A tag identified by its own text, with the item links that use it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Tags
{
    public string Tag { get; set; }

    public virtual ICollection<ItemsTags> ItemsTags { get; set; } = new List<ItemsTags>();
}
