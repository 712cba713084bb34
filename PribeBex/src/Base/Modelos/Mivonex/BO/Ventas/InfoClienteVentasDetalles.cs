/*
 * Holds the customer side of a sale and the cost data behind a suggested price.
 * InfoClienteVentasDetalles groups a Cliente, the chosen ClienteSede and recent RenglonVenta rows.
 * Cliente classifies itself as stored (non-blank Id), pending (no Id but name and Rif filled),
 * occasional or final consumer, and ClientePaciente adds patient fields to its display text.
 * CostoItem turns a cost, possibly in foreign currency, into a local-currency price through a
 * margin, then can round it in the price currency with taxes included.
 */
using PribeBex.Base.Utils;
using PribeBex.Base.Utils.Texto;
using PribeBex.Dto.Mivonex.Models.GeoLocalizacion;
using PribeBex.Dto.Mivonex.Models.Tipos;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public class InfoClienteVentasDetalles
{
    public Cliente Cliente { get; set; }
    public ClienteSede SedeSeleccionada { get; set; }
    public List<RenglonVenta> UltimosItemsComprados { get; set; }
    public string NombreOcasional { get; set; }
}

public class ClienteSede
{
    public string Id { get; set; }
    public string Nombre { get; set; }
    public string PersonaContacto { get; set; }
    public string Telefono { get; set; }
    public string Direccion { get; set; }
    public string PuntoDeReferencia { get; set; }
    public bool EsPrincipal { get; set; }
    public bool EsNueva { get; set; }
    public bool Seleccionada { get; set; }
    public ClaveEstadoMunicipioParroquia Parroquia { get; set; }
}




/// <summary>
/// Id and Nombre come from ModelBaseNombre, and together with Rif they decide whether the customer
/// is stored, pending or occasional.
/// </summary>
public class Cliente : PribeBex.Prime.Models.ModelBaseNombre
{
    /// <summary>
    /// Compared case-insensitively with Nombre by EsConsumidorFinal.
    /// </summary>
    private const string ConsumidorFinal = "CONSUMIDOR FINAL";

    public string Rif { get; set; }
    public string Direccion { get; set; }
    public string Email { get; set; }
    public bool DatosIncompletos { get; set; }

    public NumeroTelefonico Telefono { get; set; }

    public NumeroTelefonico WhatsApp { get; set; }


    /// <summary>
    /// Returns Nombre only when Rif is blank; a null Nombre still yields null, so EsOcasional then
    /// stays false.
    /// </summary>
    public string NombreOcasional => string.IsNullOrWhiteSpace(Rif) ? Nombre : null;
    public bool EsOcasional => NombreOcasional != null;

    /// <summary>
    /// True only for a customer with a blank Id whose trimmed Nombre and Rif are both non-blank; a
    /// stored customer returns false here, which is why TieneDatos also checks EstaEnDB.
    /// </summary>
    public bool EstaDirty()
    {
        if (string.IsNullOrWhiteSpace(Id))
            if (!string.IsNullOrWhiteSpace(Nombre?.Trim()))
                if (!string.IsNullOrWhiteSpace(Rif?.Trim()))
                    return true;
        return false;
    }

    public bool EstaEnDB()
    {
        return !string.IsNullOrWhiteSpace(Id);
    }

    public bool TieneDatos()
    {
        return EstaEnDB() || EstaDirty();
    }

    /// <summary>
    /// A null Nombre yields null through the null-conditional chain; CampoDireccion follows the
    /// same shape with 255 in place of 125.
    /// </summary>
    public string CampoDescripcion()
    {
        return Nombre?.TextoCampoMayuscula()?.RestringirLongitudCampo(125);
    }
    public string CampoDireccion()
    {
        return Direccion?.TextoCampoMayuscula()?.RestringirLongitudCampo(255);
    }
    public string CampoEmail()
    {
        return Email?.TextoCampoEmail();
    }

    public List<ClienteSede> Sedes { get; set; }

    /// <summary>
    /// ignoreCase is true, so "Consumidor Final" matches; a null Nombre compares unequal and gives
    /// false.
    /// </summary>
    public bool EsConsumidorFinal => string.Compare(Nombre, ConsumidorFinal, true) == 0;
}

public class ClientePaciente : Cliente
{
    public string CodigoPaciente { get; set; }
    public string CedulaPaciente { get; set; }
    public string Historia { get; set; }

    public override string ToString()
    {
        // With Historia set, the text is Historia and CodigoPaciente, adding Nombre only when it
        // differs from the code ignoring case; Historia H9, code P1 and Nombre Ana give "H9: P1
        // (Ana)".
        if (Id != null && CodigoPaciente != null && Historia != null)
            return
                string.Compare(Nombre, CodigoPaciente, true) == 0
                ? $"{Historia}: {CodigoPaciente}"
                : $"{Historia}: {CodigoPaciente} ({Nombre})";
        // Without Historia, a Nombre equal to the code shows only the code plus the cedula when
        // present; a different Nombre is appended as Titular with its Id.
        if (Id != null && CodigoPaciente != null)
        {
            if (string.Compare(Nombre, CodigoPaciente, true) == 0)
            {
                if (string.IsNullOrWhiteSpace(CedulaPaciente))
                    return CodigoPaciente;

                return $"{CodigoPaciente} ({CedulaPaciente})";
            }

            return $"{CodigoPaciente} ({CedulaPaciente}), Titular: {Nombre} ({Id})";
        }

        // Reached whenever Id or CodigoPaciente is null; Nombre Ana with a null Id gives "Ana ()".
        return $"{Nombre} ({Id})";
    }
}

/// <summary>
/// Cost of an item key plus the exchange rate and tax rates needed to derive a sale price from it.
/// </summary>
public class CostoItem : PribeBex.Base.Interfaces.IConsumeBaseDeDatos
{
    /// <summary>
    /// Backing value for CostoActual, ignored while CostoMonedaExtranjera is set.
    /// </summary>
    private decimal? _costoActual;
    public Modelos.BO.Dinero.TasaDeCambio TasaDeCambio { get; set; }
    public decimal? CostoMonedaExtranjera { get; set; }
    public bool Exento { get; set; }
    public Tipos.Impuestos.Nacionales.Iva.AlicuotaIva AlicuotaIva { get; set; }
    public Tipos.Impuestos.Nacionales.Iva.AlicuotaIva AlicuotaIco { get; set; }
    public Tipos.Impuestos.Nacionales.Iva.AlicuotaIva AlicuotaIncbp { get; set; }
    public Fichas.ListadosRapidos.Claves.ItemUnidadInvCapa Clave { get; set; }
    public decimal PorcentajeGap { get; set; }
    public decimal? CostoActual
    {
        // A foreign cost takes precedence and is converted at TasaDeCambio.Tasa, so 10 at rate
        // 36.5 gives 365; the setter only stores the local fallback.
        get => CostoMonedaExtranjera != null ? CostoMonedaExtranjera.Value * TasaDeCambio.Tasa.Value : _costoActual;
        set => _costoActual = value;
    }
    public bool CargadoOk { get; set; }

    public decimal? PrecioCalculadoMonedaLocal(InfoPvpCalculo calculo, Modelos.BO.Dinero.TasaDeCambio tasaPvp)
    {
        // Returns null when calculo or its Redondeo is missing; a Redondeo without RedondearA
        // still yields an unrounded price.
        if (calculo?.Redondeo == null) return null;

        var tieneCostoMonedaExtranjera = CostoMonedaExtranjera != null;
        // An unspecified EnMonedaLocal counts as true, which skips the currency conversion around
        // rounding.
        var pvpEnMonedaLocal = calculo.Redondeo.EnMonedaLocal ?? true;

        // Gives the same value as the CostoActual getter, with a missing local cost taken as 0.
        var costo = tieneCostoMonedaExtranjera ? CostoMonedaExtranjera.Value * TasaDeCambio.Tasa.Value : CostoActual.GetValueOrDefault();

        // A margin on the final price divides while a margin on cost multiplies: cost 100 and
        // Margen 0.2 give 125 versus 120.
        var precioCalculado = calculo.ModalidadCalculoUtilidad == Modelos.Mivonex.BO.Inventario.Costos.ModalidadCalculoUtilidad.CalculoUtilidadRespectoPrecioFinal ?
            costo / (1 - calculo.Margen) :
            costo * (1 + calculo.Margen);

        if (calculo.Redondeo.RedondearA != null)
        {
            // Converts only when the price is not in local currency and tasaPvp is valid, so
            // rounding lands on the amount shown in that currency.
            var mal = !pvpEnMonedaLocal && (tasaPvp?.Valido ?? false);
            if (mal)
                precioCalculado = precioCalculado / tasaPvp.Tasa.Value;
            // Tax is added before rounding and removed after it, so it is the tax-inclusive amount
            // that comes out round.
            if (calculo.Redondeo.ConImpuestoIncluido)
                precioCalculado = AlicuotaIva.MasImpuesto(Exento, precioCalculado, alicuotaIco: AlicuotaIco, alicuotaIncbp: AlicuotaIncbp);
            precioCalculado = precioCalculado.RedondearMonto(calculo.Redondeo.RedondearA.Value, calculo.Redondeo.LuegoRestar.GetValueOrDefault());
            if (calculo.Redondeo.ConImpuestoIncluido)
                precioCalculado = AlicuotaIva.QuitarImpuesto(Exento, precioCalculado, alicuotaIco: AlicuotaIco, alicuotaIncbp: AlicuotaIncbp);
            // Undoes the earlier division, bringing the rounded price back to local currency.
            if (mal)
                precioCalculado = precioCalculado * tasaPvp.Tasa.Value;
        }

        return precioCalculado;
    }
}
