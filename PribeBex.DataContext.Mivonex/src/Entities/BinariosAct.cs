/*
 * Stored binary with version parts, product, description and hash; Binario is nullable and
 * HayBinario is a separate byte, so the flag and the data are not kept in step here.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class BinariosAct
{
    public int IdBinario { get; set; }

    public byte[]? Binario { get; set; }

    public int? Major { get; set; }

    public int? Minor { get; set; }

    public int? Revision { get; set; }

    public string? Descripcion { get; set; }

    public string? Producto { get; set; }

    public string? Md5hash { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int Build { get; set; }

    public byte HayBinario { get; set; }

    public DateTime Fecha { get; set; }
}
