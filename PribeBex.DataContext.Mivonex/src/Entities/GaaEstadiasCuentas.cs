/*
 * Stores one account line with a concept, sub-concept, amount and flow value. The line is
 * optionally tied to a stay and to a location billed under a company site.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasCuentas
{
    public int IdEstadiaCuenta { get; set; }

    public int IdConcepto { get; set; }

    public string IdSubConcepto { get; set; }

    public string CreadoPor { get; set; }

    public DateTime Fecha { get; set; }

    public string Detalles { get; set; }

    public decimal Flujo { get; set; }

    public decimal Monto { get; set; }

    public decimal Cubierto { get; set; }

    public bool Valido { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Nullable, so an account line can exist with no stay attached.
    /// </summary>
    public int? IdEstadia { get; set; }

    public int Ambito { get; set; }

    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public int Anno { get; set; }

    public int Mes { get; set; }

    public bool PrincipalEstadia { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string MonedaTransaccion { get; set; }

    /// <summary>
    /// The referenced class holds exactly IdInmueble, IdLocal, IdCompania and IdSedeCompania. These
    /// are the same four strings this line stores, so together they describe which combination this
    /// reference points at.
    /// </summary>
    public virtual GaaInmueblesLocalesCompaniasSede GaaInmueblesLocalesCompaniasSede { get; set; }

    public virtual GaaEstadiasCuentasConceptos IdConceptoNavigation { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }
}
