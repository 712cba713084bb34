/*
 * Eight members named after Incoterms trade terms, numbered implicitly 0 through 7 in declaration
 * order.
 */
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Transacciones;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario.Costos
{
    public enum ModalidadCostoImportacion
    {
        /// <summary>
        /// Value 0, so default(ModalidadCostoImportacion) is eFOB.
        /// </summary>
        eFOB, 
        eCFR, 
        eCIF, 
        eCPT, 
        eCIP,
        eDAT, 
        eDAP, 
        eDDP
    }
}
