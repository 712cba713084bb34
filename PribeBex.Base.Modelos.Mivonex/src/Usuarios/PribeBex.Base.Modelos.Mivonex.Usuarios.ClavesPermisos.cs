/*
 * Registry of permission keys: seven module-name constants and one static read-only property per
 * permission, each returning a ClavePermiso built from a numeric code and a module constant. Every
 * property except two creates its key on first read, through ??= on a matching private static
 * field, so later reads return that same cached object and nothing is built when the class loads.
 * PlanDeCuentasEditar and CentroDeCostoEditar have no field and return their Ver counterparts. The
 * class holds no instance state, and callers may read the properties in any order.
 */
namespace PribeBex.Base.Modelos.Mivonex.Usuarios
{
    public class ClavesPermisos
    {
        /// <summary>
        /// These are const strings, so C# copies their values into every assembly that references
        /// them. A changed value reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string MODULOPERMISO_SEGURIDAD = "SEGURIDAD";
        public const string MODULOPERMISO_SYRETRO = "SYRETRO";
        public const string MODULOPERMISO_CASTER = "CASTER";
        public const string MODULOPERMISO_NIOBE = "NIOBE";
        public const string MODULOPERMISO_REPORTES = "REPORTES";
        public const string MODULOPERMISO_EIREN = "EIREN";
        /// <summary>
        /// Name and value differ here. Every key whose property passes MODULOPERMISO_SyretroML
        /// carries the value on the right, so compare modules against the constant rather than a
        /// literal typed from its name.
        /// </summary>
        public const string MODULOPERMISO_SyretroML = "ANTAREML";

        /// <summary>
        /// Each backing field starts null and is assigned the first time its property is read;
        /// after that the property keeps returning that instance. A new key needs a field here and
        /// a property below that assigns it through ??=. The two Editar aliases are the only
        /// properties without a field.
        /// </summary>
        private static ClavePermiso _ReporteVentasResumenDiario;
        private static ClavePermiso _UsuariosVer;
        private static ClavePermiso _UsuariosEditar;
        private static ClavePermiso _CategoriasTransaccionesVer;
        private static ClavePermiso _CategoriasTransaccionesEditar;
        private static ClavePermiso _GruposVer;
        private static ClavePermiso _GruposEditar;
        private static ClavePermiso _PermisosVer;
        private static ClavePermiso _PermisosEditar;
        private static ClavePermiso _RespaldoRealizar;
        private static ClavePermiso _RespaldoRestaurar;
        private static ClavePermiso _Companias;
        private static ClavePermiso _ClientesVer;
        private static ClavePermiso _ClientesEditar;
        private static ClavePermiso _ProveedoresVer;
        private static ClavePermiso _ProveedoresEditar;
        private static ClavePermiso _PersonalVer;
        private static ClavePermiso _PersonalEditar;
        private static ClavePermiso _PlanDeCuentasVer;
        private static ClavePermiso _CentroDeCostoVer;
        private static ClavePermiso _ZonasVer;
        private static ClavePermiso _ZonasEditar;
        private static ClavePermiso _ClasesDepartamentosVer;
        private static ClavePermiso _ClasesDepartamentosEditar;
        private static ClavePermiso _DepartamentosVer;
        private static ClavePermiso _DepartamentosEditar;
        private static ClavePermiso _CuentasXCobrarVer;
        private static ClavePermiso _CuentasXCobrarNotaDebito;
        private static ClavePermiso _CuentasXCobrarNotaCredito;
        private static ClavePermiso _CuentasXCobrarCambiarVencimiento;
        private static ClavePermiso _CuentasXCobrarRegistrarPagos;
        private static ClavePermiso _CuentasXPagarVer;
        /// <summary>
        /// These three fields start lowercase, unlike the rest. They back
        /// VentasModificarPVPEnVenta, VentasVentasAplicarDescuentoRenglon and cajasMCAbrirFicha.
        /// </summary>
        private static ClavePermiso _ventasModificarPVPEnVenta;
        private static ClavePermiso _ventasVentasAplicarDescuentoRenglon;
        private static ClavePermiso _cajasMCAbrirFicha;

        private static ClavePermiso _AsientosContablesImportarDesdeSyretro;
        private static ClavePermiso _AsientosContablesReversar;

        private static ClavePermiso _AsientosContablesEliminarBorrador;
        private static ClavePermiso _AsientosContablesAnularValidado;
        private static ClavePermiso _AsientosContablesCrearNuevo;
        private static ClavePermiso _AsientosContablesValidar;
        private static ClavePermiso _AsientosContablesVer;
        private static ClavePermiso _LibroContableListadoAsientos;
        private static ClavePermiso _LibroContableMayorAnalitico;
        private static ClavePermiso _LibroContableLibroDiario;
        private static ClavePermiso _LibroContableBalanceGeneral;
        private static ClavePermiso _LibroContableEstadoResultados;
        private static ClavePermiso _LibroContableBalanceComprobacion;
        private static ClavePermiso _HojaAsistenciaVer;
        private static ClavePermiso _HojaAsistenciaEditar;
        private static ClavePermiso _SolicitudVacacionesVer;
        private static ClavePermiso _SolicitudVacacionesCrearNuevo;
        private static ClavePermiso _RestaurantModificarCuentasTodosVendedores;
        private static ClavePermiso _SolicitudVacacionesGuardarBorrador;
        private static ClavePermiso _SolicitudVacacionesAprobar;
        private static ClavePermiso _SolicitudVacacionesReversar;
        private static ClavePermiso _SolicitudVacacionesEliminar;
        private static ClavePermiso _SolicitudPermisoLaboralVer;
        private static ClavePermiso _SolicitudPermisoLaboralCrearNuevo;
        private static ClavePermiso _SolicitudPermisoLaboralGuardarBorrador;
        private static ClavePermiso _SolicitudPermisoLaboralAprobar;
        private static ClavePermiso _SolicitudPermisoLaboralReversar;
        private static ClavePermiso _SolicitudPermisoLaboralEliminar;

        private static ClavePermiso _ItemsVer;
        private static ClavePermiso _ItemsEditar;
        private static ClavePermiso _PreciosVer;
        private static ClavePermiso _PreciosEditar;

        /// <summary>
        /// The fields from here to the end back keys built with MODULOPERMISO_SyretroML and codes
        /// from 100054 to 100080.
        /// </summary>
        private static ClavePermiso _MLOrdenesCrearNuevosClientes;
        private static ClavePermiso _MLOrdenesCrearNuevosItems;
        private static ClavePermiso _MLOrdenesFacturar;
        private static ClavePermiso _MLOrdenesVer;

        private static ClavePermiso _MLPreguntasVer;
        private static ClavePermiso _MLPreguntasResponderSinSaludo;
        private static ClavePermiso _MLPreguntasResponderSinFirma;

        private static ClavePermiso _MLCalificarNeutral;
        private static ClavePermiso _MLCalificarNegativo;
        private static ClavePermiso _MLCalificarPositivoSinVentaSyretro;
        private static ClavePermiso _MLCalificarNegativoConVentaSyretro;

        private static ClavePermiso _MLPublicacionesCrearNuevoArticulos;
        private static ClavePermiso _MLPublicacionesCrearNuevoServicios;
        private static ClavePermiso _MLPublicacionesCrearNuevoCompra;
        private static ClavePermiso _MLPublicacionesCrearNuevoSubasta;
        private static ClavePermiso _MLPublicacionesCrearNuevoNivelGratuita;
        private static ClavePermiso _MLPublicacionesCrearNuevoNivelBronce;
        private static ClavePermiso _MLPublicacionesCrearNuevoNivelSilver;
        private static ClavePermiso _MLPublicacionesCrearNuevoNivelGold;
        private static ClavePermiso _MLPublicacionesCrearNuevoNivelGoldPremium;
        private static ClavePermiso _MLPublicacionesEditar;
        private static ClavePermiso _MLPublicacionesPausar;


        // ===== REPORTE VENTAS

        public static ClavePermiso ReporteVentasResumenDiario { get { return _ReporteVentasResumenDiario    ??= new ClavePermiso(20049, MODULOPERMISO_REPORTES); } }

        // ===== USUARIOS

        public static ClavePermiso UsuariosVer { get { return _UsuariosVer ??= new ClavePermiso(20027, MODULOPERMISO_SEGURIDAD); } }
        /// <summary>
        /// Security pairs take consecutive codes, Ver first: users 20027/20028, groups 20029/20030
        /// and permissions 20051/20052. These six are the only SEGURIDAD keys.
        /// </summary>
        public static ClavePermiso UsuariosEditar { get { return _UsuariosEditar ??= new ClavePermiso(20028, MODULOPERMISO_SEGURIDAD); } }

        // ===== CATEGORIAS DE TRANSACCIONES

        public static ClavePermiso CategoriasTransaccionesVer { get { return _CategoriasTransaccionesVer ??= new ClavePermiso(25034, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// Transaction categories use the 25000 band (25034 Ver, 25035 Editar) rather than the
        /// 20000 band of the security keys around them, and they belong to SYRETRO.
        /// </summary>
        public static ClavePermiso CategoriasTransaccionesEditar { get { return _CategoriasTransaccionesEditar ??= new ClavePermiso(25035, MODULOPERMISO_SYRETRO); } }

        // ===== GRUPOS

        public static ClavePermiso GruposVer { get { return _GruposVer ??= new ClavePermiso(20029, MODULOPERMISO_SEGURIDAD); } }
        public static ClavePermiso GruposEditar { get { return _GruposEditar ??= new ClavePermiso(20030, MODULOPERMISO_SEGURIDAD); } }

        // ===== PERMISOS

        public static ClavePermiso PermisosVer { get { return _PermisosVer ??= new ClavePermiso(20051, MODULOPERMISO_SEGURIDAD); } }
        public static ClavePermiso PermisosEditar { get { return _PermisosEditar ??= new ClavePermiso(20052, MODULOPERMISO_SEGURIDAD); } }


        // ===== ADMINISTRACION

        public static ClavePermiso RespaldoRealizar { get { return _RespaldoRealizar ??= new ClavePermiso(162, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// Backup and restore use the low codes 162 and 163 in SYRETRO. Like 154, 257, 483, 488 and
        /// 555 elsewhere in this class, these codes lie outside every band named in a region
        /// header.
        /// </summary>
        public static ClavePermiso RespaldoRestaurar { get { return _RespaldoRestaurar ??= new ClavePermiso(163, MODULOPERMISO_SYRETRO); } }

        /// <summary>
        /// Companias is the only key built with the three-argument constructor. It has code 0, an
        /// empty module string instead of a module constant, and SoloDef set to true; every other
        /// key leaves SoloDef false.
        /// </summary>
        public static ClavePermiso Companias { get { return _Companias ??= new ClavePermiso(0, "", true); } }

        // ===== CLIENTES

        public static ClavePermiso ClientesVer { get { return _ClientesVer ??= new ClavePermiso(20001, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// Clients, suppliers and personnel are SYRETRO pairs with consecutive codes: 20001/20002,
        /// 20019/20020 and 20075/20076.
        /// </summary>
        public static ClavePermiso ClientesEditar { get { return _ClientesEditar ??= new ClavePermiso(20002, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso ProveedoresVer { get { return _ProveedoresVer ??= new ClavePermiso(20019, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso ProveedoresEditar { get { return _ProveedoresEditar ??= new ClavePermiso(20020, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// These two codes, 20075 and 20076, lie inside the 20070 to 20100 range named by the
        /// CUENTAS X PAGAR region header, even though they are declared here. A new code in that
        /// range must avoid them.
        /// </summary>
        public static ClavePermiso PersonalVer { get { return _PersonalVer ??= new ClavePermiso(20075, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso PersonalEditar { get { return _PersonalEditar ??= new ClavePermiso(20076, MODULOPERMISO_SYRETRO); } }

        // ===== CASTER 100001 al 199999

        public static ClavePermiso PlanDeCuentasVer { get { return _PlanDeCuentasVer ??= new ClavePermiso(100001, MODULOPERMISO_CASTER); } }
        /// <summary>
        /// This property has no field of its own. It returns the PlanDeCuentasVer instance, so any
        /// check against either property uses the same key, code 100001, in CASTER.
        /// </summary>
        public static ClavePermiso PlanDeCuentasEditar { get { return PlanDeCuentasVer; } }
        public static ClavePermiso CentroDeCostoVer { get { return _CentroDeCostoVer ??= new ClavePermiso(100002, MODULOPERMISO_CASTER); } }
        /// <summary>
        /// The alias works the same way as PlanDeCuentasEditar. Reading CentroDeCostoEditar first
        /// still creates and caches the CentroDeCostoVer key with code 100002.
        /// </summary>
        public static ClavePermiso CentroDeCostoEditar { get { return CentroDeCostoVer; } }


        // ===== ZONAS

        public static ClavePermiso ZonasVer { get { return _ZonasVer ??= new ClavePermiso(25026, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso ZonasEditar { get { return _ZonasEditar ??= new ClavePermiso(25027, MODULOPERMISO_SYRETRO); } }

        // ===== CLASES DE DEPARTAMENTOS

        public static ClavePermiso ClasesDepartamentosVer { get { return _ClasesDepartamentosVer ??= new ClavePermiso(26100, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// Zones (25026/25027) and department classes (26100/26101) keep the consecutive
        /// Ver-then-Editar pattern. Departments below use 20005/20006.
        /// </summary>
        public static ClavePermiso ClasesDepartamentosEditar { get { return _ClasesDepartamentosEditar ??= new ClavePermiso(26101, MODULOPERMISO_SYRETRO); } }

        // ===== DEPARTAMENTOS

        public static ClavePermiso DepartamentosVer { get { return _DepartamentosVer ??= new ClavePermiso(20005, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso DepartamentosEditar { get { return _DepartamentosEditar ??= new ClavePermiso(20006, MODULOPERMISO_SYRETRO); } }

        #region CUENTAS X COBRAR

        /// <summary>
        /// Codes inside this region do not share a range. They are 25028 to 25031 and 488, so a
        /// code's position in the file does not tell you its numeric band.
        /// </summary>
        public static ClavePermiso CuentasXCobrarVer { get { return _CuentasXCobrarVer ??= new ClavePermiso(25029, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// The debit and credit note keys follow the view key at 25030 and 25031. RegistrarPagos is
        /// declared last but takes 25028, one below the view key.
        /// </summary>
        public static ClavePermiso CuentasXCobrarNotaDebito { get { return _CuentasXCobrarNotaDebito ??= new ClavePermiso(25030, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso CuentasXCobrarNotaCredito { get { return _CuentasXCobrarNotaCredito ??= new ClavePermiso(25031, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso CuentasXCobrarCambiarVencimiento { get { return _CuentasXCobrarCambiarVencimiento ??= new ClavePermiso(488, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso CuentasXCobrarRegistrarPagos { get { return _CuentasXCobrarRegistrarPagos ??= new ClavePermiso(25028, MODULOPERMISO_SYRETRO); } }

        #endregion

        #region CUENTAS X PAGAR 20070 al 20100

        /// <summary>
        /// Built with code 20071 and module SYRETRO, in this region's range; the receivables view
        /// key has its own code, 25029.
        /// </summary>
        public static ClavePermiso CuentasXPagarVer { get { return _CuentasXPagarVer ??= new ClavePermiso(20071, MODULOPERMISO_SYRETRO); } }

        #endregion

        #region VENTAS

        /// <summary>
        /// Both sales keys use low codes, 154 and 257, in module SYRETRO. Sorting by code puts
        /// them well away from the other sales-related keys.
        /// </summary>
        public static ClavePermiso VentasModificarPVPEnVenta { get { return _ventasModificarPVPEnVenta ??= new ClavePermiso(154, MODULOPERMISO_SYRETRO); } }
        public static ClavePermiso VentasVentasAplicarDescuentoRenglon { get { return _ventasVentasAplicarDescuentoRenglon ??= new ClavePermiso(257, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// This key sits in the VENTAS region and keeps its lowercase name as it stands. Its code,
        /// 20045, is in the 20000 band, unlike the low codes of the two keys above it.
        /// </summary>
        public static ClavePermiso cajasMCAbrirFicha { get { return _cajasMCAbrirFicha ??= new ClavePermiso(20045, MODULOPERMISO_SYRETRO); } }

        #endregion

        #region CASTER (Asientos Contables) 100001 al 199999

        /// <summary>
        /// These keys are declared out of code order: 100013 and 100014 first, then 100007, 100006,
        /// 100003, 100004 and 100005. Declaration order has no effect, because each key is created
        /// only when it is read. No key shown uses the codes 100008 to 100012.
        /// </summary>
        public static ClavePermiso AsientosContablesImportarDesdeSyretro { get { return _AsientosContablesImportarDesdeSyretro ??= new ClavePermiso(100013, MODULOPERMISO_CASTER); } }
        public static ClavePermiso AsientosContablesReversar { get { return _AsientosContablesReversar ??= new ClavePermiso(100014, MODULOPERMISO_CASTER); } }

        public static ClavePermiso AsientosContablesEliminarBorrador { get { return _AsientosContablesEliminarBorrador ??= new ClavePermiso(100007, MODULOPERMISO_CASTER); } }
        public static ClavePermiso AsientosContablesAnularValidado { get { return _AsientosContablesAnularValidado ??= new ClavePermiso(100006, MODULOPERMISO_CASTER); } }
        public static ClavePermiso AsientosContablesCrearNuevo { get { return _AsientosContablesCrearNuevo ??= new ClavePermiso(100003, MODULOPERMISO_CASTER); } }
        public static ClavePermiso AsientosContablesValidar { get { return _AsientosContablesValidar ??= new ClavePermiso(100004, MODULOPERMISO_CASTER); } }
        public static ClavePermiso AsientosContablesVer { get { return _AsientosContablesVer ??= new ClavePermiso(100005, MODULOPERMISO_CASTER); } }
        /// <summary>
        /// The ledger report keys run from 100015 to 100020 in declaration order, right after
        /// 100014 above.
        /// </summary>
        public static ClavePermiso LibroContableListadoAsientos { get { return _LibroContableListadoAsientos ??= new ClavePermiso(100015, MODULOPERMISO_CASTER); } }
        public static ClavePermiso LibroContableMayorAnalitico { get { return _LibroContableMayorAnalitico ??= new ClavePermiso(100016, MODULOPERMISO_CASTER); } }
        public static ClavePermiso LibroContableLibroDiario { get { return _LibroContableLibroDiario ??= new ClavePermiso(100017, MODULOPERMISO_CASTER); } }
        public static ClavePermiso LibroContableBalanceGeneral { get { return _LibroContableBalanceGeneral ??= new ClavePermiso(100018, MODULOPERMISO_CASTER); } }
        public static ClavePermiso LibroContableEstadoResultados { get { return _LibroContableEstadoResultados ??= new ClavePermiso(100019, MODULOPERMISO_CASTER); } }
        public static ClavePermiso LibroContableBalanceComprobacion { get { return _LibroContableBalanceComprobacion ??= new ClavePermiso(100020, MODULOPERMISO_CASTER); } }

        #endregion

        #region NIOBE 100001 al 199999

        /// <summary>
        /// The region headers give the same 100001 to 199999 band to CASTER and NIOBE. The CASTER
        /// codes shown stop at 100020, and the NIOBE codes start at 100033, so a new code in that
        /// band must be checked against both lists.
        /// </summary>
        public static ClavePermiso HojaAsistenciaVer { get { return _HojaAsistenciaVer ??= new ClavePermiso(100033, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso HojaAsistenciaEditar { get { return _HojaAsistenciaEditar ??= new ClavePermiso(100034, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudVacacionesVer { get { return _SolicitudVacacionesVer ??= new ClavePermiso(100046, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudVacacionesCrearNuevo { get { return _SolicitudVacacionesCrearNuevo ??= new ClavePermiso(100047, MODULOPERMISO_NIOBE); } }

        /// <summary>
        /// This key sits among the NIOBE leave keys but is built with code 483 and module SYRETRO.
        /// It belongs to that module no matter where it appears in the file.
        /// </summary>
        public static ClavePermiso RestaurantModificarCuentasTodosVendedores { get { return _RestaurantModificarCuentasTodosVendedores ??= new ClavePermiso(483, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// The vacation keys resume at 100048 after the SYRETRO key above. The leave keys below
        /// follow the same view, create, draft, approve, reverse and delete order, offset by 7. For
        /// example, SolicitudPermisoLaboralAprobar is 100042, and 100042 plus 7 gives 100049 for
        /// SolicitudVacacionesAprobar. No key shown uses 100045.
        /// </summary>
        public static ClavePermiso SolicitudVacacionesGuardarBorrador { get { return _SolicitudVacacionesGuardarBorrador ??= new ClavePermiso(100048, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudVacacionesAprobar { get { return _SolicitudVacacionesAprobar ??= new ClavePermiso(100049, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudVacacionesReversar { get { return _SolicitudVacacionesReversar ??= new ClavePermiso(100050, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudVacacionesEliminar { get { return _SolicitudVacacionesEliminar ??= new ClavePermiso(100051, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralVer { get { return _SolicitudPermisoLaboralVer ??= new ClavePermiso(100039, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralCrearNuevo { get { return _SolicitudPermisoLaboralCrearNuevo ??= new ClavePermiso(100040, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralGuardarBorrador { get { return _SolicitudPermisoLaboralGuardarBorrador ??= new ClavePermiso(100041, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralAprobar { get { return _SolicitudPermisoLaboralAprobar ??= new ClavePermiso(100042, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralReversar { get { return _SolicitudPermisoLaboralReversar ??= new ClavePermiso(100043, MODULOPERMISO_NIOBE); } }
        public static ClavePermiso SolicitudPermisoLaboralEliminar { get { return _SolicitudPermisoLaboralEliminar ??= new ClavePermiso(100044, MODULOPERMISO_NIOBE); } }

        #endregion


        #region EIREN

        /// <summary>
        /// The region is labelled EIREN, but the item and price keys use MODULOPERMISO_SYRETRO.
        /// The marketplace keys below it use the ANTAREML value, and MODULOPERMISO_EIREN is not
        /// used by any key shown here.
        /// </summary>
        public static ClavePermiso ItemsVer { get { return _ItemsVer ??= new ClavePermiso(25009, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// The item keys keep the consecutive pair pattern in the 25000 band, at 25009 and 25010.
        /// </summary>
        public static ClavePermiso ItemsEditar { get { return _ItemsEditar ??= new ClavePermiso(25010, MODULOPERMISO_SYRETRO); } }

        public static ClavePermiso PreciosVer { get { return _PreciosVer ??= new ClavePermiso(20031, MODULOPERMISO_SYRETRO); } }
        /// <summary>
        /// Prices break the Ver/Editar pattern: viewing is 20031, but editing uses the low code
        /// 555. The two codes are far apart, so this pair cannot be found by looking for adjacent
        /// codes.
        /// </summary>
        public static ClavePermiso PreciosEditar { get { return _PreciosEditar ??= new ClavePermiso(555, MODULOPERMISO_SYRETRO); } }

        /// <summary>
        /// The order keys take 100054 to 100057. Each later ML group starts two above the previous
        /// group's last code, at 100059, 100063 and 100068, which leaves 100058, 100062 and 100067
        /// unused.
        /// </summary>
        public static ClavePermiso MLOrdenesCrearNuevosClientes { get { return _MLOrdenesCrearNuevosClientes ??= new ClavePermiso(100054, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLOrdenesCrearNuevosItems { get { return _MLOrdenesCrearNuevosItems ??= new ClavePermiso(100055, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLOrdenesFacturar { get { return _MLOrdenesFacturar ??= new ClavePermiso(100056, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLOrdenesVer { get { return _MLOrdenesVer ??= new ClavePermiso(100057, MODULOPERMISO_SyretroML); } }

        public static ClavePermiso MLPreguntasVer { get { return _MLPreguntasVer ??= new ClavePermiso(100059, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPreguntasResponderSinSaludo { get { return _MLPreguntasResponderSinSaludo ??= new ClavePermiso(100060, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPreguntasResponderSinFirma { get { return _MLPreguntasResponderSinFirma ??= new ClavePermiso(100061, MODULOPERMISO_SyretroML); } }

        /// <summary>
        /// The rating keys fill 100063 to 100066 with no gap: neutral, negative, positive without a
        /// sale and negative with a sale.
        /// </summary>
        public static ClavePermiso MLCalificarNeutral { get { return _MLCalificarNeutral ??= new ClavePermiso(100063, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLCalificarNegativo { get { return _MLCalificarNegativo ??= new ClavePermiso(100064, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLCalificarPositivoSinVentaSyretro { get { return _MLCalificarPositivoSinVentaSyretro ??= new ClavePermiso(100065, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLCalificarNegativoConVentaSyretro { get { return _MLCalificarNegativoConVentaSyretro ??= new ClavePermiso(100066, MODULOPERMISO_SyretroML); } }


        public static ClavePermiso MLPublicacionesCrearNuevoArticulos { get { return _MLPublicacionesCrearNuevoArticulos ??= new ClavePermiso(100068, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoServicios { get { return _MLPublicacionesCrearNuevoServicios ??= new ClavePermiso(100069, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoCompra { get { return _MLPublicacionesCrearNuevoCompra ??= new ClavePermiso(100070, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoSubasta { get { return _MLPublicacionesCrearNuevoSubasta ??= new ClavePermiso(100071, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoNivelGratuita { get { return _MLPublicacionesCrearNuevoNivelGratuita ??= new ClavePermiso(100072, MODULOPERMISO_SyretroML); } }
        /// <summary>
        /// The listing tiers skip 100073 between Gratuita (100072) and Bronce (100074). The edit
        /// and pause keys below skip 100078 and take 100079 and 100080.
        /// </summary>
        public static ClavePermiso MLPublicacionesCrearNuevoNivelBronce { get { return _MLPublicacionesCrearNuevoNivelBronce ??= new ClavePermiso(100074, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoNivelSilver { get { return _MLPublicacionesCrearNuevoNivelSilver ??= new ClavePermiso(100075, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoNivelGold { get { return _MLPublicacionesCrearNuevoNivelGold ??= new ClavePermiso(100076, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesCrearNuevoNivelGoldPremium { get { return _MLPublicacionesCrearNuevoNivelGoldPremium ??= new ClavePermiso(100077, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesEditar { get { return _MLPublicacionesEditar ??= new ClavePermiso(100079, MODULOPERMISO_SyretroML); } }
        public static ClavePermiso MLPublicacionesPausar { get { return _MLPublicacionesPausar ??= new ClavePermiso(100080, MODULOPERMISO_SyretroML); } }

        #endregion 

    }
}
