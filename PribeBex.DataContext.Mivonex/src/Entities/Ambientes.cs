/*
 * Ambientes holds the settings of one environment: table names and layout, Tip and Propina rules,
 * proforma footer lines, Solicitar prompts, a fixed cash box and a main sale variant. It also
 * holds its tables, buttons, deposits, and assigned stations and staff. It only holds data, and
 * nothing here validates combinations of settings.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class Ambientes
{
    public string IdAmbiente { get; set; }
    public byte Activo { get; set; }
    public string Descripcion { get; set; }
    public int? Tipo { get; set; }
    public string CopiarBotoneraDesde { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public string ComanderaBusqueda { get; set; }
    public string VariantePrincipal { get; set; }
    public bool Restringido { get; set; }
    public bool RestringidoVendedor { get; set; }
    /// <summary>
    /// PorcentajeTip with ModalidadTip and PorcentajePropina with ModalidadPropina are two separate
    /// rate and mode pairs; all four default to 0 on a new instance.
    /// </summary>
    public decimal PorcentajeTip { get; set; }
    /// <summary>
    /// PermitirCortesia and SolicitarNombreCliente are bytes while the neighbouring switches are
    /// bools, so these two accept any value from 0 to 255.
    /// </summary>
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
    /// The three PieProforma lines are independent strings, and an unset one stays null.
    /// </summary>
    public string PieProformaLinea01 { get; set; }
    public string PieProformaLinea02 { get; set; }
    public string PieProformaLinea03 { get; set; }
    /// <summary>
    /// FijarCaja is paired by name with FijarCajaNavigation to Cajas, just as VariantePrincipal is
    /// paired with VariantePrincipalNavigation.
    /// </summary>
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


    public virtual Cajas FijarCajaNavigation { get; set; }
    public virtual VariantesVenta VariantePrincipalNavigation { get; set; }
    public virtual ICollection<AmbientesDepositos> AmbientesDepositos { get; set; } = [];
    public virtual ICollection<EcTv> EcTv { get; set; } = [];

    public virtual ICollection<Mesas> Mesas { get; set; } = [];
    public virtual ICollection<Pos03Botones> Pos03Botones { get; set; } = [];
    public virtual ICollection<Pos03Ocultos> Pos03Ocultos { get; set; } = [];
    public virtual ICollection<SalidaBotones> SalidaBotones { get; set; } = [];

    /// <summary>
    /// Despite their Id names, IdEstacion and IdPersonal are collections of EstacionesDeTrabajo and
    /// Personal. They mirror the pairs that AmbientesEdt and AmbientesPersonal model as classes.
    /// </summary>
    public virtual ICollection<EstacionesDeTrabajo> IdEstacion { get; set; } = [];
    public virtual ICollection<Personal> IdPersonal { get; set; } = [];


}
