/*
 * Generic sales summary row whose derived figures (Neto, OtrosCargos, Utilidad, MargenUtilidad)
 * come from its stored totals. A static Acumular adds one RenglonVentaResumen into another field
 * by field, so a total row can be built by calling it once per detail row.
 */
using PribeBex.Base.Utils;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class RenglonVentaBase<T>
{
    public T Id { get; set; }
    public int Operaciones { get; set; }
    public Cantidades Cantidades { get; set; }
    public decimal SubTotal { get; set; }
    public decimal Descuentos { get; set; }
    public decimal Neto => SubTotal - Descuentos;
    public decimal Impuestos { get; set; }
    public decimal GranTotalSinImpuesto { get; set; }
    /// <summary>
    /// Holds whatever separates the pre-tax grand total from Neto, rounded to 2 decimals by
    /// RedondearBancario: Neto 90 and GranTotalSinImpuesto 95 give 5.
    /// </summary>
    public decimal OtrosCargos => (GranTotalSinImpuesto - Neto).RedondearBancario(2);
    public decimal GranTotalConImpuesto { get; set; }
    public decimal Propina { get; set; }
    public Delivery Delivery { get; set; }

    public Costos Costos { get; set; }
    public decimal TotalCosto => Costos?.Total ?? 0M;

    /// <summary>
    /// Profit and margin are measured against the pre-tax grand total, so OtrosCargos count as
    /// revenue: 95 with costs of 57 gives 38 and 0.4, and a zero total gives a margin of 0.
    /// </summary>
    public decimal Utilidad => GranTotalSinImpuesto - TotalCosto;
    public decimal MargenUtilidad => GranTotalSinImpuesto != 0M ? Utilidad / GranTotalSinImpuesto : 0M;

    public bool TieneDatos => GranTotalSinImpuesto + Impuestos + (Delivery?.Total ?? 0) + Propina != 0M;

    /// <summary>
    /// A null sumando changes nothing, and acumulador must be non-null. Id is never combined, and
    /// Delivery and Costos are summed only through MontoTransportista, MontoEmpresa, Mercancia and
    /// Produccion.
    /// </summary>
    public static void Acumular(RenglonVentaResumen acumulador, RenglonVentaResumen sumando)
    {
        if(sumando == null) return;

        acumulador.Operaciones += sumando.Operaciones;
        if(sumando.Cantidades != null)
        {
            // Sub-objects are created on the accumulator only when a sumando brings them, and null
            // quantities count as 0, so rows that never carry Cantidades leave it null.
            acumulador.Cantidades ??= new Cantidades();
            acumulador.Cantidades.Piezas = (acumulador.Cantidades.Piezas ?? 0) + (sumando.Cantidades.Piezas ?? 0);
            acumulador.Cantidades.Kilos = (acumulador.Cantidades.Kilos ?? 0) + (sumando.Cantidades.Kilos ?? 0);
            acumulador.Cantidades.Fraccionado = (acumulador.Cantidades.Fraccionado ?? 0) + (sumando.Cantidades.Fraccionado ?? 0);
            acumulador.Cantidades.MetrosCuadrados = (acumulador.Cantidades.MetrosCuadrados ?? 0) + (sumando.Cantidades.MetrosCuadrados ?? 0);
            acumulador.Cantidades.MetrosCubicos = (acumulador.Cantidades.MetrosCubicos ?? 0) + (sumando.Cantidades.MetrosCubicos ?? 0);
            acumulador.Cantidades.Pies = (acumulador.Cantidades.Pies ?? 0) + (sumando.Cantidades.Pies ?? 0);
        }
        acumulador.SubTotal += sumando.SubTotal;
        acumulador.Descuentos += sumando.Descuentos;
        acumulador.Impuestos += sumando.Impuestos;
        acumulador.GranTotalSinImpuesto += sumando.GranTotalSinImpuesto;
        acumulador.GranTotalConImpuesto += sumando.GranTotalConImpuesto;
        acumulador.Propina += sumando.Propina;
        var delivery = sumando.Delivery;
        if(delivery != null)
        {
            acumulador.Delivery ??= new Delivery();
            acumulador.Delivery.MontoTransportista += delivery.MontoTransportista;
            acumulador.Delivery.MontoEmpresa += delivery.MontoEmpresa;
        }
        var costos = sumando.Costos;
        if(costos != null)
        {
            acumulador.Costos ??= new Costos();
            acumulador.Costos.Mercancia += costos.Mercancia;
            acumulador.Costos.Produccion += costos.Produccion;
        }
    }

}
