/*
 * Configures the shared summary factory for CXCOBRAR accounts, passing company, user and date
 * range unchanged to the base constructor.
 */
using System;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Cuentas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Cuentas
{
    public class CxCResumenFactory : CxResumenFactory
    {
        public CxCResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex,DateTime FechaDesde, DateTime FechaHasta) : base(compania, usuarioDbMivonex,FechaDesde, FechaHasta)
        {
            // This is set after the base constructor finishes, so code in that constructor cannot
            // see the value.
            TipoCuenta = "CXCOBRAR";
        }

     
    }
}
