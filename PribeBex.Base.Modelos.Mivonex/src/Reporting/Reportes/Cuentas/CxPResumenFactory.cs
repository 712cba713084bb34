/*
 * Mirrors the CXCOBRAR factory and differs only in the TipoCuenta code, which is set after the
 * base constructor receives the company, user and dates.
 */
using System;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Cuentas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Cuentas
{
    public class CxPResumenFactory : CxResumenFactory
    {
        public CxPResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta) : base(compania, usuarioDbMivonex,FechaDesde, FechaHasta)
        {
            // This string is the only difference between the two factories.
            TipoCuenta = "CXPAGAR";

        }
       
     
    }
}
