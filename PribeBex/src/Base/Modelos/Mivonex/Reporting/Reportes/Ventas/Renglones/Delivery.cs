namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class Delivery
{
    /// <summary>
    /// Example: MontoEmpresa 100 and MontoTransportista 25 give a Total of 125.
    /// </summary>
    public decimal MontoEmpresa { get; set; }
    public decimal MontoTransportista { get; set; }
    //de esta manera solo es calculable
    public decimal Total { get { return MontoEmpresa + MontoTransportista; } }
}
