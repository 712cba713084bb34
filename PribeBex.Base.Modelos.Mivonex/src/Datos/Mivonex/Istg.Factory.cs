/*
 * Builds new entity instances for the data context with their starting values filled in: zero
 * amounts, active or enabled flags set, and "DEF" codes where a reference is needed. Most builders
 * stamp creation, movement or adjustment dates from the context's FechaActual. GetInfoFiscal and
 * CodigoPais are the only members that query the database; GetInfoFiscal depends on CodigoPais for
 * the country code. No builder adds its entity to the context or saves it, so callers must attach
 * and persist the returned rows themselves. NuevoItemsUnidadesServicio delegates to
 * NuevoItemsUnidades.
 */
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Fiscal;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;
using Personal = PribeBex.DataContext.Mivonex.Entities.Personal;

namespace PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;

public static class Factory
{
	/// <summary>
	/// Awaits CodigoPais and resolves the fiscal settings for that country code. Returns null when
	/// there is no company row or its country code is null, empty or whitespace, so callers must
	/// handle a null result.
	/// </summary>
	public static async Task<InfoFiscal> GetInfoFiscal(MivonexContext context)
	{
		var codigoPais = await CodigoPais(context);
		if (!string.IsNullOrWhiteSpace(codigoPais)) {
			return InfoFiscal.ObtenerInfoFiscalPais(codigoPais);
		}
		return null;

	}
	public static async Task<string> CodigoPais(MivonexContext context)
	{
		// Takes the first company row with no ordering, so with several companies the row chosen
		// is up to the database; an empty table gives null.
		var C = await context.Companias.FirstOrDefaultAsync();
		return C?.IdPais;
	}
	/// <summary>
	/// Copies the four parts of the key (item code, inventory, unit and layer) into the price row.
	/// The row starts as fixed and not exempt, with every amount at zero and the adjustment date
	/// set to now.
	/// </summary>
	public static Precios NuevoPrecio(MivonexContext E, ItemUnidadInvCapaLista clave)
	{
		return new Precios()
		{
			IdItem = clave.Codigo,
			Inv = clave.Inventario,
			IdUnidad = clave.Unidad,
			ItemCapaCodigo = clave.Capa,

			Exento = 0,
			Fijo = 1,

			FinanciamientoCuotaInicial = 0m,
			FinanciamientoValorAuxiliar1 = 0m,

			PrecioExt = 0m,
			PrecioAnteriorExt=0m,
			PrecioAnterior=0m,
			FechaAjuste=E.FechaActual()
		};
	}

	/// <summary>
	/// Sets only the cash box, date and a zero amount; the overload further down also fills in the
	/// user, company, site, station and entry direction.
	/// </summary>
	public static MovimientoCaja NuevoMovimientoCaja(MivonexContext E, string idCaja)
	{
		return new MovimientoCaja()
		{
			Fecha = E.FechaActual(),
			IdCaja = idCaja,
			Monto = 0,
		};
	}

	/// <summary>
	/// The history starts both enabled and active (both flags 1), dated now.
	/// </summary>
	public static ServiciosHistorias NuevoHistoria(MivonexContext E, string idHistoria, string idCliente, string idPaciente)
	{
		return new ServiciosHistorias()
		{
			IdHistoria = idHistoria,
			IdCliente = idCliente,
			IdPaciente = idPaciente,
			FechaCreacion = E.FechaActual(),
			Habilitada = 1,
			Activa = 1,
		};
	}

	/// <summary>
	/// The category starts active and applies to all five transaction kinds: purchases, goods out,
	/// goods in, point of sale and office sales.
	/// </summary>
	public static CategoriasTransacciones NuevoCategoriasTransacciones(string idCategoria)
	{
		return new CategoriasTransacciones()
		{
			IdCategoria = idCategoria,

			Activo = 1,
			AplicaAcompras = 1,
			AplicaEgresoMercancia = 1,
			AplicaIngresoMercancia = 1,
			AplicaPuntoDeVenta = 1,
			AplicaVentasPorOficina = 1,

		};
	}

	/// <summary>
	/// The four attended/paid totals for consultations and controls start at zero, while the
	/// initial installment is already marked paid, with its payment date set to the creation time.
	/// </summary>
	public static ErnPlanesDeTratamiento NuevoErnPlanesDeTratamiento(MivonexContext E, string codigoCompania, string usuario)
	{
		return new ErnPlanesDeTratamiento()
		{
			FechaCreacion = E.FechaActual(),
			IdCompania = codigoCompania,
			CreadoPor = usuario,
			MontoTotalConsultasAsistidas = 0,
			MontoTotalConsultasPagadas = 0,
			MontoTotalControlesAsistidos = 0,
			MontoTotalControlesPagados = 0,
			MontoTratamientoCuotaInicialPagada = true,
			MontoTratamientoCuotaInicialFechaPago = E.FechaActual()
		};
	}

	/// <summary>
	/// The control row is linked to its plan only through the plan id passed in; it starts not
	/// attended, not paid, not cash and with a zero amount.
	/// </summary>
	public static ErnPlanesDeTratamientoControles NuevoErnPlanesTratamientosControles(MivonexContext contexto, int padre)
	{
		return new ErnPlanesDeTratamientoControles()
		{
			IdPlan = padre,
			FechaCreacion = contexto.FechaActual(),
			Monto = 0,
			PacienteAsistio = false,
			PacientePago = false,
			PagoEnEfectivo = false

		};
	}

	/// <summary>
	/// Same shape as the control builder above, but for consultation rows of a plan.
	/// </summary>
	public static ErnPlanesDeTratamientoConsultas NuevoErnPlanesTratamientosComsultas(MivonexContext contexto, int padre)
	{
		return new ErnPlanesDeTratamientoConsultas()
		{
			IdPlan = padre,
			FechaCreacion = contexto.FechaActual(),
			Monto = 0,
			PacienteAsistio = false,
			PacientePago = false,
			PagoEnEfectivo = false

		};
	}

	/// <summary>
	/// This overload takes the plan id directly and leaves the installment amount at zero.
	/// </summary>
	public static ErnPlanesDeTratamientoCuotas NuevoErnPlanesTratamientosCuotas(MivonexContext contexto, int padre)
	{
		return new ErnPlanesDeTratamientoCuotas()
		{
			IdPlan = padre,
			FechaCreacion = contexto.FechaActual(),
			Monto = 0,
			PacientePago = false,
			PagoEnEfectivo = false,
		};
	}

	/// <summary>
	/// This overload reads IdPlan from the plan entity at call time and sets the given amount. A
	/// null plan throws.
	/// </summary>
	public static ErnPlanesDeTratamientoCuotas NuevoErnPlanesTratamientosCuotas(MivonexContext contexto, ErnPlanesDeTratamiento padre, decimal monto)
	{
		return new ErnPlanesDeTratamientoCuotas()
		{
			IdPlan = padre.IdPlan,
			FechaCreacion = contexto.FechaActual(),
			Monto = monto,
			PacientePago = false,
			PagoEnEfectivo = false,
		};
	}

	public static ErnActividades NuevoErnActividades(string idActividad)
	{
		return new ErnActividades()
		{
			IdActividad = idActividad,
		};
	}

	/// <summary>
	/// The appointment starts unconfirmed, not finished and not rescheduled, tied to the given
	/// company and site.
	/// </summary>
	public static ErnCitas NuevoErnCitas(MivonexContext contexto, string codigoCompania, string codigoSede)
	{
		return new ErnCitas()
		{
			IdCompania = codigoCompania,
			IdSedeCompania = codigoSede,
			FechaCreacion = contexto.FechaActual(),
			CitaConfirmada = false,
			CitaFiniquitada = false,
			CitaReprogramada = false,
		};
	}

	/// <summary>
	/// The supplier gets the "DEF" retention scheme, zero credit days and no ledger account
	/// assignment.
	/// </summary>
	public static Proveedores NuevoProveedor(MivonexContext E, string idProveedor)
	{
		return new Proveedores()
		{
			IdProveedor = idProveedor,
			AsignarCuentaContable = false,
			HayQueActualizarSaldo = 0,
			EsquemaRetencion = "DEF",
			DiasCredito = 0,
		};
	}
	/// <summary>
	/// New staff records start visible, with no pending balance update, male, marital status 0 and
	/// the left-handed flag at 0.
	/// </summary>
	public static Personal NuevoPersonal(string idPersonal)
	{
		return new Personal()
		{
			IdPersonal = idPersonal,
			Oculto = 0,
			HayQueActualizarSaldo = 0,
			SexoMasculino = true,
			AsignarCuentaContable = false,
			EstadoCivil = 0,
			Zurdo = 0,
		};
	}
	/// <summary>
	/// Only the three key fields are set here and in the shift builder below; every other column
	/// keeps its type default.
	/// </summary>
	public static NbeDefinicionesNominaCargos NuevoNbeDefinicionesNominaCargos(string idCargo, string codigoCompania, string codigoDefinicionNomina)
	{
		return new NbeDefinicionesNominaCargos()
		{
			IdCargo = idCargo,
			IdCompania = codigoCompania,
			IdDefinicionNomina = codigoDefinicionNomina,
		};
	}

	public static NbeDefinicionesNominaTurnos NuevonbeDefinicionesNominaTurnos(string idTurno, string codigoCompania, string codigoDefinicionNomina)
	{
		return new NbeDefinicionesNominaTurnos()
		{
			IdTurno = idTurno,
			IdCompania = codigoCompania,
			IdDefinicionNomina = codigoDefinicionNomina,
		};
	}

	/// <summary>
	/// The person joins the payroll definition under the "DEF" position with a zero salary, is
	/// active and fixed, and has the hire date set to now.
	/// </summary>
	public static NbeDefinicionesNominaPersonal NuevoNbeDefinicionesNominaPersonal(MivonexContext E, string codigoCompania, string codigoDefinicionNomina, string idPersonal, int idContratacion)
	{
		return new NbeDefinicionesNominaPersonal()
		{
			IdPersonal = idPersonal,
			IdCompania = codigoCompania,
			IdDefinicionNomina = codigoDefinicionNomina,
			IdCargo = "DEF",
			SueldoMensualActual = 0,
			FechaIngreso = E.FechaActual(),
			Activo = true,
			IdContratacion = idContratacion,
			Fijo = true
		};
	}

	/// <summary>
	/// The entry line starts with zero debit and credit; the caller sets the account and amounts.
	/// </summary>
	public static AsientosContablesDetalle NuevoAsientoContableDetalle(int idAsiento)
	{
		return new AsientosContablesDetalle()
		{
			IdAsiento = idAsiento,
			Debe = 0,
			Haber = 0,
		};
	}
	public static ClientesPacientes NuevoClientePaciente(MivonexContext E, string idCliente, string idPaciente)
	{
		return new ClientesPacientes()
		{
			IdCliente = idCliente,
			IdPaciente = idPaciente,
			FechaCreacion = E.FechaActual(),
		};
	}

	/// <summary>
	/// The correlative must already hold its new document and control numbers, because .Value on an
	/// empty nullable throws InvalidOperationException. The bool RequiereControl is stored as 1 or
	/// 0.
	/// </summary>
	public static Documentos NuevoDocumentoFiscal(BO.Documentos.Correlativo correlativo, MivonexContext E)
	{
		// The date is read once, so Fecha, Dia and PeriodoLibro all agree. Dia is the same date
		// with the time removed. PeriodoLibro is the first day of that month, so a document dated
		// on the 17th belongs to the period starting on the 1st.
		var FechaActual = E.FechaActual();
		return new Documentos()
		{
			IdVenta = correlativo.DocumentoFiscal.CodigoVenta,
			Fecha = FechaActual,
			Dia = Fechas.QuitarHora(FechaActual),

			TieneControl = (byte)(correlativo.RequiereControl ? 1 : 0),

			Numero = correlativo.NuevoNumeroDoc.Value,
			PrefijoNumero = correlativo.NuevoPrefijoDoc,
			NumeroControl = correlativo.NuevoNumeroControl.Value,
			PrefijoNumeroControl = correlativo.NuevoPrefijoControl,
			NumeroImpresiones = 0,
			PieDocumento = correlativo.NuevoPieDocumento,
			Reimpreso = 0,
			Serie = correlativo.NuevaSerie,
			Tipo = (int)correlativo.GetTipo(),
			UltimoUsuario = correlativo.CodigoUsuario,

			PeriodoLibro = new DateTime(FechaActual.Year, FechaActual.Month, 1),
		};
	}
	/// <summary>
	/// esControl selects whether the document id comes from the control enum or the document type
	/// enum. A new sequence always starts at 1.
	/// </summary>
	public static Correlativo NuevoCorrelativo(string IdCompania, string IdSedeCompania, string serie, TiposDocumentosCorrelativo tipo, TiposDocumentosControl tipoControl, bool esControl, bool esManual)
	{
		var r = new Correlativo();
		if (esControl)
		{
			r.IdDocumento = (int)tipoControl;
		}
		else
		{
			r.IdDocumento = (int)tipo;
		}
		r.IdCompania = IdCompania;
		r.IdSedeCompania = IdSedeCompania;
		r.Serie = serie;
		r.Manual = (byte)(esManual ? 1 : 0);
		r.Correlativo1 = 1;
		// A control sequence never requires control itself. A regular sequence requires control
		// only when the control kind is ImpresoraFiscal; for example, esControl false with
		// ImpresoraFiscal gives IdDocumento = (int)tipo and RequiereControl 1.
		if (esControl)
		{
			r.RequiereControl = 0;
		}
		else
		{
			r.RequiereControl = (byte)(tipoControl == TiposDocumentosControl.ImpresoraFiscal ? 1 : 0);
		}
		// The description is always built from tipo together with esControl, even when the id came
		// from tipoControl.
		r.DescripcionDocumento = BO.Documentos.Correlativo.TituloCorrelativo(tipo, esControl);
		return r;
	}
	/// <summary>
	/// Service units currently receive exactly the defaults of NuevoItemsUnidades, returned
	/// unchanged.
	/// </summary>
	public static ItemsUnidades NuevoItemsUnidadesServicio(string idItem)
	{
		var r = NuevoItemsUnidades(idItem);

		return r;
	}
	/// <summary>
	/// The return type is object, so callers must cast to ItemsUnidadesInvCapas. The layer uses
	/// code "DEF", costs zero, exchange rates 1 and cost mode 2, and both the layer date and the
	/// kardex start are set to now.
	/// </summary>
	public static object NuevoItemsUnidadesInvCapa(MivonexContext E, string Inv, string IdItem, string IdUnidad)
	{
		return new ItemsUnidadesInvCapas()
		{
			IdItem = IdItem,
			IdUnidad = IdUnidad,
			Inv = Inv,
			ItemCapaCodigo = "DEF",
			CostoActual = 0,
			CostoAnterior = 0,
			ExtCostoModalidad = 2,
			ImpValorAduana = 0,
			ImpMontoArancel = 0,
			ImpMontoNac = 0,
			ImpMontoNac2 = 0,
			CapaFecha = E.FechaActual(),
			CostoTasaDeCambio = 1,
			CostoTasaDeCambioAduana = 1,
			InicioKardex = E.FechaActual()
		};
	}

	/// <summary>
	/// The inventory unit starts with zero costs, is available for sale, adjustment, entry, exit
	/// and transfer, and prints labels.
	/// </summary>
	public static ItemsUnidadesInv NuevoItemsUnidadesInv(string Inv, string IdItem, string IdUnidad)
	{
		return new ItemsUnidadesInv()
		{
			Inv = Inv,
			IdItem = IdItem,
			IdUnidad = IdUnidad,
			CostoActual = 0,
			CostoAnterior = 0,
			CostoPromedio = 0,

			DisponibleVenta = 1,
			DisponibleAjuste = 1,
			DisponibleEntrada = 1,
			DisponibleSalida = 1,
			DisponibleTraslado = 1,

			PrimerCostoPromedioCalculado = 0,
			ImprimirEtiqueta = 1,
		};
	}

	/// <summary>
	/// Each item gets a principal "DEF" unit with multiplier 1; splitting, scale use and import
	/// percentages are all off or zero.
	/// </summary>
	public static ItemsUnidades NuevoItemsUnidades(string idItem)
	{
		return new ItemsUnidades()
		{
			IdItem = idItem,
			IdUnidad = "DEF",
			EsPrincipal = 1,
			Multiplicador = 1,
			DescomponerVenta = 0,
			DescomponerSalida = 0,
			SolicitarDescomponer = 0,
			UtilizaBalanzaVenta = 0,
			MostrarPrincipal = 0,
			MostrarEnHabladorPrincipal = 1,

			ImpPctArancel = 0,
			ImpPctNac = 0,

			ExtModoCalculoFlete = 0,
			ExtFactorCalculoFlete = 0,
			ImpPctNac2 = 0
		};
	}

	/// <summary>
	/// Differs from NuevoDepartamentoBasico only in EsServicio 1 and in leaving ClaseDepartamento
	/// unset.
	/// </summary>
	public static Departamentos NuevoDepartamentosServicios(string idDepartamento)
	{
		return new Departamentos()
		{
			IdDepartamento = idDepartamento,
			RequerirSeriales = 0,
			RequerirReglasSeriales = 0,
			SolicitarCategoriaTransaccion = 0,
			ObligarCategoriaTransaccion = 0,
			CalcularMinimos = 0,
			DiasCalculoPromedio = 0,
			DiasMinimo1 = 0,
			DiasMinimo2 = 0,
			MaxCantidadRenglonVenta = 0,
			EsServicio = 1,
			ServicioModo = 2,
			ServicioMonto = 0,
			ServicioMaximoServidores = 1,
			ServicioRequiereFechaInicio = 0,
			ServicioRequiereFechaFin = 0,
			UsoInterno = 0,
			ClaseI = 0,
			RotuloSerial = "S/N",
		};
	}
	/// <summary>
	/// A regular goods department in class "DEF", with EsServicio 0 and the same service settings
	/// as the service builder.
	/// </summary>
	public static Departamentos NuevoDepartamentoBasico(string idDepartamento)
	{
		return new Departamentos()
		{
			IdDepartamento = idDepartamento,
			ClaseDepartamento = "DEF",
			RequerirSeriales = 0,
			RequerirReglasSeriales = 0,
			SolicitarCategoriaTransaccion = 0,
			ObligarCategoriaTransaccion = 0,
			CalcularMinimos = 0,
			DiasCalculoPromedio = 0,
			DiasMinimo1 = 0,
			DiasMinimo2 = 0,
			MaxCantidadRenglonVenta = 0,
			EsServicio = 0,
			ServicioModo = 2,
			ServicioMonto = 0,
			ServicioMaximoServidores = 1,
			ServicioRequiereFechaInicio = 0,
			ServicioRequiereFechaFin = 0,
			UsoInterno = 0,
			ClaseI = 0,
			RotuloSerial = "S/N",
		};
	}
	/// <summary>
	/// The receipt starts from the "DEF" supplier, with all totals and import costs at zero and
	/// exchange factors at 1. It is not annulled and its stock movement is not yet done.
	/// </summary>
	public static IngresoMercancia NuevoIngresoMercancia(MivonexContext E, string usuario, string codigoCompania, string codigoSede, string codigoInv)
	{
		return new IngresoMercancia()
		{
			IdProveedor = "DEF",
			SubTotal = 0,
			CargosImponibles = 0,
			CargosNoImponibles = 0,
			OtroDescuento = 0,
			Impuestos = 0,
			GranTotal = 0,
			MovimientoRealizado = 0,
			IdUsuario = usuario,
			FechaCreacion = E.FechaActual(),
			Anulado = 0,
			TipoEntrada = 0,
			ImpComisionAgenteAduanal = 0,
			ImpPctComisionAgenteAduanal = 0,
			ImpGastoAdmAgente = 0,
			ImpGastoTranspTerrestreAgente = 0,
			ImpOtrosGastosImponiblesAgente = 0,
			ImpOtrosGastosExentos = 0,
			ExtCostoModalidad = 2,
			ExtFactorCambioDef = 1,

			ImpValorAduana = 0,
			ImpPctArancel = 0,
			ImpMontoArancel = 0,
			ImpPctNac = 0,
			ImpPctNac2 = 0,
			ImpMontoNac = 0,
			ImpMontoNac2 = 0,

			ImpPctGastoAdmAgente = 0,
			ExtPorcentajeSeguro = 0,
			ImpClaseIliquidacion = 0,
			ImpLiquidacionExento = 0,
			ImpAacrActivo = 0,
			ImpAacrAlmacen = 0,
			ImpAacrCalculados = 0,
			ImpAacrTimbreFiscal = 0,
			ImpAacrOtros = 0,

			FactorDeCambioUtilizado = 1,
			RenglonesArchivados = 0,
			TieneImagen = 0,
			ModoMostrarDivisa = 0,
			IdCompania = codigoCompania,
			Inv = codigoInv,
			IdSedeCompania = codigoSede,
		};
	}
	/// <summary>
	/// The rate code, the rate and the tax code are copied from the VAT rate; all bases, amounts
	/// and retention values start at zero.
	/// </summary>
	public static MovimientoCuentaImpuestos NuevoMovimientoCuentaImpuestos(int idMovimientoCuenta, AlicuotaIva alicuotaIva)
	{
		return new MovimientoCuentaImpuestos()
		{
			IdMovimientoCuenta = idMovimientoCuenta,
			IdImpuesto = alicuotaIva.Codigo,
			Alicuota = alicuotaIva.Alicuota,

			Exento = 0,
			BaseImponible = 0,
			Impuesto = 0,
			RedBi = 0,
			RedExento = 0,
			RedImpuesto = 0,
			BaseRetencion = 0,
			AlicuotaRetencion = 0,
			MontoRetencion = 0,

			CodigoImpuesto = alicuotaIva.CodigoImpuesto,
		};
	}
	/// <summary>
	/// The date is either the fixed date passed in or now. The due date is that date plus
	/// diasVencimiento; for example, with no fixed date and the default 15, the due date falls 15
	/// days after now.
	/// </summary>
	public static MovimientoCuenta NuevoMovimientoCuenta(MivonexContext E, string codigoCompania, string usuario, int diasVencimiento = 15, bool fijarFecha = false, DateTime fechaFijada = default)
	{
		var r = new MovimientoCuenta();
		if (fijarFecha)
		{
			r.Fecha = fechaFijada;
		}
		else
		{
			r.Fecha = E.FechaActual();
		}
		// This runs after both date branches, so the due date always follows the chosen Fecha.
		r.Vencimiento = r.Fecha.AddDays(diasVencimiento);

		r.CodigoOrigen = 0;
		r.Monto = 0;
		r.Cancelado = 0;

		// The account movement starts neither valid nor annulled, with every retention,
		// prompt-payment and late-interest value at zero.
		r.Valido = 0;
		r.Anulado = 0;

		r.RealizadoPor = usuario;
		r.IdCompania = codigoCompania;

		r.MontoBruto = 0;
		r.TotalRetencionesIva = 0;
		r.TotalRetencionesOtros = 0;

		r.AplicaPrP = 0;
		r.AlicuotaPrP = 0;
		r.DiasPrP = 0;
		r.DescuentoPrP = 0;
		r.InteresMoraAplicable = 0;
		r.InteresMoraPorcentaje = 0;
		r.FacturarAlFiniquitarPago = 0;
		return r;
	}

	/// <summary>
	/// The amount is stored with its sign. Entrada is true for zero or positive amounts, so 0
	/// counts as an entry and -50 as an outflow.
	/// </summary>
	public static MovimientoCaja NuevoMovimientoCaja(string idCaja, decimal monto, decimal? montoPagado, MivonexContext contexto, string usuario, string codigoCompania, string codigoSede, string idWS)
	{
		return new MovimientoCaja()
		{
			IdCaja = idCaja,
			Fecha = contexto.FechaActual(),
			RealizadoPor = usuario,

			Monto = monto,
			MontoPagadoVenta = montoPagado,
			Entrada = monto >= 0,
			IdCompania = codigoCompania,
			IdSedeCompania = codigoSede,
			Anulado = false,
			Estacion = idWS,
		};
	}
	/// <summary>
	/// The payment starts under collector "DEF" with a zero amount and zero retentions, neither
	/// valid nor annulled.
	/// </summary>
	public static PagosCuenta NuevoPagosCuenta(MivonexContext contexto, string usuario)
	{
		return new PagosCuenta()
		{
			IdCobrador = "DEF",

			Monto = 0,
			Fecha = contexto.FechaActual(),

			RealizadoPor = usuario,

			Valido = 0,
			Anulado = 0,

			BaseRetencionMonto = 0,
			RetencionMonto = 0,
			BaseRetencionImpuesto = 0,
			RetencionImpuesto = 0,

			RebajaCredito = 0,
		};
	}
	/// <summary>
	/// The item starts active and inventoried, with brand "DEF", foreign currency "USD" at factor
	/// 1, and content 1 with the "Und" label.
	/// </summary>
	public static Items NuevoItem(string Codigo, MivonexContext E)
	{
		return new Items()
		{
			IdItem = Codigo,

			Activo = 1,
			IdMarca = "DEF",
			UsoInterno = 0,

			TipoItem = 0,
			MonedaExtranjera = "USD",
			OrigenItem = 0,
			FactorCambioUtilizado = 1,

			ModificarDescripcion = 0,
			RequiereSeriales = 0,
			Inventariar = 1,
			RequiereSerialesCompuesto = 0,
			CantidadAutomaticaCompuesto = 0,

			Oculto = 0,
			Exento = 0,
			RevisarSerial = 0,

			FechaCreacion = E.FechaActual(),

			Contenido = 1,
			RotuloContenido = "Und",
		};
	}
}
