/*
 * Holds one company site record: its identifying strings, address and fiscal settings, document
 * header and footer text, a block of boolean switches, closing settings and location identifiers.
 * Navigation members point to the company, the inventory, a client site and many dependent record
 * sets. The constructor fills every collection navigation with an empty List, so code can add to
 * or enumerate the dependents of a new instance without a null check. Single-object navigations
 * declared with null! stay null until something assigns them.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CompaniasSede
    {
        /// <summary>
        /// All 33 collection properties get their own empty List here. A collection added to the
        /// class without a matching line here would start as null, and its first Add would throw.
        /// </summary>
        public CompaniasSede()
        {
            AjusteInventario = new List<AjusteInventario>();
            ClientesCompaniasSede = new List<ClientesCompaniasSede>();
            ClientesRecordatorioFidelizacion = new List<ClientesRecordatorioFidelizacion>();
            CompaniasSedeTokens = new List<CompaniasSedeTokens>();
            CompaniasUsuarios = new List<CompaniasUsuarios>();
            CorrelativosDiarios = new List<CorrelativosDiarios>();
            DepartamentosCompanias = new List<DepartamentosCompanias>();
            Despachos = new List<Despachos>();
            DocumentosUblPeriodosContigencia = new List<DocumentosUblPeriodosContigencia>();
            EcTv = new List<EcTv>();
            EgresoMercancia = new List<EgresoMercancia>();
            EsquemasComisiones = new List<EsquemasComisiones>();
            Financiamientos = new List<Financiamientos>();
            FormasDePagoImpuestos = new List<FormasDePagoImpuestos>();
            GaaInmueblesLocalesCompaniasSede = new List<GaaInmueblesLocalesCompaniasSede>();
            GuiasDespacho = new List<GuiasDespacho>();
            IngresoMercancia = new List<IngresoMercancia>();
            Mxpac = new List<Mxpac>();
            OrdenDePago = new List<OrdenDePago>();
            OrdenServicios = new List<OrdenServicios>();
            OrdenServiciosPresupuesto = new List<OrdenServiciosPresupuesto>();
            PagosComisiones = new List<PagosComisiones>();
            PagosImpuestos = new List<PagosImpuestos>();
            PersonalCompaniaSede = new List<PersonalCompaniaSede>();
            PosVirtualConfiguracionPlataforma = new List<PosVirtualConfiguracionPlataforma>();
            Puntos = new List<Puntos>();
            SaldosClientes = new List<SaldosClientes>();
            SaldosPersonal = new List<SaldosPersonal>();
            SaldosProveedores = new List<SaldosProveedores>();
            TrasladoMercancia = new List<TrasladoMercancia>();
            ValoresCompaniaSede = new List<ValoresCompaniaSede>();
            Ventas = new List<Ventas>();
            VentasMetas = new List<VentasMetas>();
        }

        /// <summary>
        /// IdCompania and IdCompaniaSede are non-nullable strings initialized with null!, which
        /// only silences the compiler's nullable warning. A newly constructed instance really holds
        /// null in them until they are assigned, so dereferencing them before loading or setting
        /// throws. Inv, Rwvs, Descripcion and the required navigations follow the same pattern.
        /// </summary>
        public string IdCompania { get; set; } = null!;
        public string IdCompaniaSede { get; set; } = null!;
        /// <summary>
        /// DireccionEsFiscal is a byte, not a bool, so it can hold any value from 0 to 255, and
        /// code reading it as a yes/no switch must choose its own test, such as comparing with 0.
        /// AplicaSyretroWeb, UsaExclusivamenteImpresoraFiscal and TieneFechaInicio are bytes too,
        /// while the Pto switches are real bools.
        /// </summary>
        public byte DireccionEsFiscal { get; set; }
        public string? Direccion { get; set; }
        public string? Telefonos { get; set; }
        public string Inv { get; set; } = null!;
        public int UbicacionSegunDb { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        /// <summary>
        /// ModificadoPor and ModificadoFecha are both nullable and set independently, and nothing
        /// in this class keeps them in step.
        /// </summary>
        public DateTime? ModificadoFecha { get; set; }
        public byte AplicaSyretroWeb { get; set; }
        /// <summary>
        /// The Pto switches here and further down, through
        /// PtoConectarDespuesDeEmitirDocumentoDeVenta, are plain bools that default to false, so on
        /// a new instance every one starts switched off.
        /// </summary>
        public bool PtoPerteneceAorganizacion { get; set; }
        public bool PtoEnviaCompraProductos { get; set; }
        public bool PtoEnviaPedidosInventario { get; set; }
        public bool PtoSyretroEnviaReporteDiarioVentas { get; set; }
        public bool PtoSyretroEnviaReporteDiarioInventario { get; set; }
        public bool PtoSyretroEnviaInfoItems { get; set; }
        public bool PtoSyretroRecibeUnificacionCodigos { get; set; }
        public bool PtoSyretroRecibeUnificacionSeguridad { get; set; }
        public bool PtoSyretroRecibeUnificacionMenuBoard { get; set; }
        public bool PtoSyretroRecibeCompraProductos { get; set; }
        public bool PtoSyretroRecibePedidosInventario { get; set; }
        public bool PtoSyretroEsLegacy { get; set; }
        public bool PtoSoloListasDePreciosAweb { get; set; }
        /// <summary>
        /// NumeroConexionesSyretroWeb is an int defaulting to 0, and no range is enforced here.
        /// </summary>
        public int NumeroConexionesSyretroWeb { get; set; }
        public byte UsaExclusivamenteImpresoraFiscal { get; set; }
        /// <summary>
        /// The TieneFechaInicio flag does not force FechaInicio to be non-null, so readers should
        /// check both.
        /// </summary>
        public byte TieneFechaInicio { get; set; }
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// The three PieDoc and three EncDoc texts are independent and nullable, so any of them may
        /// be missing.
        /// </summary>
        public string? PieDoc1 { get; set; }
        public string? PieDoc2 { get; set; }
        public string? PieDoc3 { get; set; }
        public string? PtoNombre { get; set; }
        public string? PtoCompania { get; set; }
        public string? PtoSede { get; set; }
        public string? PtoInv { get; set; }
        public bool PtoHomologadoSyretroCloud { get; set; }
        public string? CiudadMembrete { get; set; }
        public string? VinculadoCliente { get; set; }
        public string? VinculadoClienteSede { get; set; }
        public bool PtoCerrarLoteSiempreAntesDeTransmitir { get; set; }
        public DateTime? FechaCierreManual { get; set; }
        /// <summary>
        /// CierreDeMesAutomatico and CierreDeQuincenaAutomatico are ints that start at 0, separate
        /// from the optional FechaCierreManual.
        /// </summary>
        public int CierreDeMesAutomatico { get; set; }
        public int CierreDeQuincenaAutomatico { get; set; }
        public string? EncDoc1 { get; set; }
        public string? EncDoc2 { get; set; }
        public string? EncDoc3 { get; set; }
        public bool PtoConectarDespuesDeEmitirDocumentoDeVenta { get; set; }
        public string? Grupo { get; set; }
        public string? LicoresRegistroExpendio { get; set; }
        public string? LicoresRegionHacienda { get; set; }
        /// <summary>
        /// The four location identifiers are all nullable, and nothing here checks that they are
        /// filled together or that they match the optional DireccionesParroquias navigation.
        /// </summary>
        public string? IdPais { get; set; }
        public string? IdEstado { get; set; }
        public string? IdMunicipio { get; set; }
        public string? IdParroquia { get; set; }
        public string Descripcion { get; set; } = null!;

        /// <summary>
        /// ClientesSedes, IdCompaniaNavigation and InvNavigation are non-nullable in type, while
        /// DireccionesParroquias and RecargasNovaredCredenciales are nullable, so only the latter
        /// two should be treated as possibly absent once loaded. The constructor creates none of
        /// them.
        /// </summary>
        public virtual ClientesSedes ClientesSedes { get; set; } = null!;
        public virtual DireccionesParroquias? DireccionesParroquias { get; set; }
        public virtual Companias IdCompaniaNavigation { get; set; } = null!;
        public virtual Inventarios InvNavigation { get; set; } = null!;
        public virtual RecargasNovaredCredenciales? RecargasNovaredCredenciales { get; set; }
        /// <summary>
        /// The collections are typed as ICollection, so a setter can replace the constructor's List
        /// with another implementation, or with null.
        /// </summary>
        public virtual ICollection<AjusteInventario> AjusteInventario { get; set; }
        public virtual ICollection<ClientesCompaniasSede> ClientesCompaniasSede { get; set; }
        public virtual ICollection<ClientesRecordatorioFidelizacion> ClientesRecordatorioFidelizacion { get; set; }
        public virtual ICollection<CompaniasSedeTokens> CompaniasSedeTokens { get; set; }
        public virtual ICollection<CompaniasUsuarios> CompaniasUsuarios { get; set; }
        public virtual ICollection<CorrelativosDiarios> CorrelativosDiarios { get; set; }
        public virtual ICollection<DepartamentosCompanias> DepartamentosCompanias { get; set; }
        public virtual ICollection<Despachos> Despachos { get; set; }
        public virtual ICollection<DocumentosUblPeriodosContigencia> DocumentosUblPeriodosContigencia { get; set; }
        public virtual ICollection<EcTv> EcTv { get; set; }
        public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; }
        public virtual ICollection<EsquemasComisiones> EsquemasComisiones { get; set; }
        public virtual ICollection<Financiamientos> Financiamientos { get; set; }
        public virtual ICollection<FormasDePagoImpuestos> FormasDePagoImpuestos { get; set; }
        public virtual ICollection<GaaInmueblesLocalesCompaniasSede> GaaInmueblesLocalesCompaniasSede { get; set; }
        public virtual ICollection<GuiasDespacho> GuiasDespacho { get; set; }
        public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; }
        public virtual ICollection<Mxpac> Mxpac { get; set; }
        public virtual ICollection<OrdenDePago> OrdenDePago { get; set; }
        public virtual ICollection<OrdenServicios> OrdenServicios { get; set; }
        public virtual ICollection<OrdenServiciosPresupuesto> OrdenServiciosPresupuesto { get; set; }
        public virtual ICollection<PagosComisiones> PagosComisiones { get; set; }
        public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; }
        public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSede { get; set; }
        public virtual ICollection<PosVirtualConfiguracionPlataforma> PosVirtualConfiguracionPlataforma { get; set; }
        public virtual ICollection<Puntos> Puntos { get; set; }
        public virtual ICollection<SaldosClientes> SaldosClientes { get; set; }
        public virtual ICollection<SaldosPersonal> SaldosPersonal { get; set; }
        public virtual ICollection<SaldosProveedores> SaldosProveedores { get; set; }
        public virtual ICollection<TrasladoMercancia> TrasladoMercancia { get; set; }
        public virtual ICollection<ValoresCompaniaSede> ValoresCompaniaSede { get; set; }
        public virtual ICollection<Ventas> Ventas { get; set; }
        public virtual ICollection<VentasMetas> VentasMetas { get; set; }
    }
}
