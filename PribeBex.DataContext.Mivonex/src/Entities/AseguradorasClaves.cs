/*
 * One authorization code for a client's patient under an insurer fee line, optionally tied to a
 * service-order installment and carrying its own assignment state.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AseguradorasClaves
{
    public int IdClave { get; set; }

    /// <summary>
    /// IdAseguradora, IdPlan and CodigoBaremo repeat the three fields that name an
    /// AseguradorasBaremos line.
    /// </summary>
    public string IdAseguradora { get; set; } = null!;

    public string IdPlan { get; set; } = null!;

    public string CodigoBaremo { get; set; } = null!;

    public string IdCliente { get; set; } = null!;

    public string IdPaciente { get; set; } = null!;

    public string Clave { get; set; } = null!;

    public string PersonaContacto { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? IdCuota { get; set; }

    public decimal? Monto { get; set; }

    /// <summary>
    /// Asignado has no built-in tie to AsignadoPor and AsignadoFecha; setting the flag does not
    /// fill them, and they stay null until set.
    /// </summary>
    public bool Asignado { get; set; }

    public string? AsignadoPor { get; set; }

    public DateTime? AsignadoFecha { get; set; }

    public virtual AseguradorasBaremos AseguradorasBaremos { get; set; } = null!;

    public virtual ClientesPacientes ClientesPacientes { get; set; } = null!;

    public virtual OrdenServiciosDetalleCuotas? IdCuotaNavigation { get; set; }
}
