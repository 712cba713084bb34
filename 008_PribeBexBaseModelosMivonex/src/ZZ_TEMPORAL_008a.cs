namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant { } // TEMPORAL helper-008a: borrar
