Console.WriteLine(string.Join(", ", typeof(PribeBex.Base.Res.Texto).Assembly.GetManifestResourceNames()));
Console.WriteLine(PribeBex.Base.Res.Texto.NombreCodigo + " | " + PribeBex.Base.Modelos.Res.Texto.ReporteVacio + " | " + PribeBex.Dto.Mivonex.Res.Texto.ValidacionRequeridoMensajeEstandar);
Console.WriteLine(string.Join(", ", typeof(PribeBex.Srv.Res.Texto).Assembly.GetManifestResourceNames()));
var t = new PribeBex.Base.Utils.Texto.TextoPlano();
var c = new PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones.CxResumen();
Console.WriteLine(new PribeBex.Base.Tipos.RangoFechas(new DateTime(2024,5,1), new DateTime(2024,5,31)).DescripcionPeriodo);
