/*
 * Control-number sequence: a Correlativo whose EsControl is true, so it is keyed by the control
 * type and never builds a nested control of its own.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.Entities;

namespace PribeBex.Base.Modelos.Mivonex.BO.Documentos
{
    public class CorrelativoControl : Correlativo
    {
        protected override bool EsControl { get => true; }

        public CorrelativoControl(MivonexContext contextoMivonex, Compania compania, TiposDocumentosCorrelativo Tipo, string serie = "DEF") : base(contextoMivonex, compania, Tipo, serie)
        {

        }
    }
}
