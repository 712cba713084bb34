/*
 * Holds the settings of one Ambientes record: tip and Propina rules, what the order printer and
 * pro forma show, which prompts appear at sale time, how tables are named and laid out, and an
 * optional fixed register. It also lists the tables, buttons, command areas and Personal tied to
 * it. Values are only stored here, and no property checks or combines any other.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Ambientes
{
    public string IdAmbiente { get; set; }

    /// <summary>
    /// Activo and other byte flags such as PermitirCortesia and SolicitarNombreCliente sit beside
    /// bool flags such as Restringido, so code reading them must compare byte values rather than
    /// test true or false.
    /// </summary>
    public byte Activo { get; set; }

    public string Descripcion { get; set; }

    public int Tipo { get; set; }

    public string CopiarBotoneraDesde { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string ComanderaBusqueda { get; set; }

    public string VariantePrincipal { get; set; }

    public bool Restringido { get; set; }

    public bool RestringidoVendedor { get; set; }

    /// <summary>
    /// Tip and Propina each have their own percentage and mode fields, and nothing here ties the
    /// two pairs together.
    /// </summary>
    public decimal PorcentajeTip { get; set; }

    public byte PermitirCortesia { get; set; }

    public byte SolicitarNombreCliente { get; set; }

    public bool SolicitarMedioDePago { get; set; }

    public int MesasMaxColumna { get; set; }

    public int MesasTamano { get; set; }

    public int Orden { get; set; }

    public bool SolicitarFechaEntrega { get; set; }

    public bool SolicitarCodigoMembresia { get; set; }

    public int ModalidadTip { get; set; }

    public bool TipExentoImpuesto { get; set; }

    public decimal PorcentajePropina { get; set; }

    public int ModalidadPropina { get; set; }

    public bool SolicitarMotivoDescuento { get; set; }

    public bool SugerirPropinaEnLaProforma { get; set; }

    public string TituloPropina { get; set; }

    public bool FacturarAutomaticamente { get; set; }

    public int MostrarExistencia { get; set; }

    /// <summary>
    /// The pro forma footer is held as three separate lines rather than one block of text.
    /// </summary>
    public string PieProformaLinea01 { get; set; }

    public string PieProformaLinea02 { get; set; }

    public string PieProformaLinea03 { get; set; }

    public string FijarCaja { get; set; }

    public bool ExentoImpoConsumo { get; set; }

    public bool CobrarDeliveryAparte { get; set; }

    public string CategoriaVenta { get; set; }

    public bool PriorizarComandera { get; set; }

    public bool CalculoPropinaIncluirImpuestos { get; set; }

    public string NombreMesaSingular { get; set; }

    public string NombreMesaPlural { get; set; }

    public bool MostrarNombreEnComanda { get; set; }

    public bool MostrarTotalEnComanderaSiempre { get; set; }

    public bool AplicaEntregado { get; set; }

    public string ComanderaCopia { get; set; }

    public byte TipoIconoMesa { get; set; }

    public int ModoImagen { get; set; }

    public bool SolicitarFichaCliente { get; set; }

    public bool DesactivarCasillaCodigo { get; set; }

    public virtual Cajas FijarCajaNavigation { get; set; }

    public virtual ICollection<DepartamentosAreasComanda> DepartamentosAreasComanda { get; set; } = new List<DepartamentosAreasComanda>();

    public virtual ICollection<Mesas> Mesas { get; set; } = new List<Mesas>();

    public virtual ICollection<Pos03Botones> Pos03Botones { get; set; } = new List<Pos03Botones>();

    /// <summary>
    /// Despite its Id prefix this is a collection of Personal entities, not a key value; like the
    /// other collections it starts empty.
    /// </summary>
    public virtual ICollection<Personal> IdPersonal { get; set; } = new List<Personal>();

    public virtual VariantesVenta VariantePrincipalNavigation { get; set; }
}
