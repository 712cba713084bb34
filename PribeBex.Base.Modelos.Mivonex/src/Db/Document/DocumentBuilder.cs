using PribeBex.Base.Modelos.Mivonex.DocumentFactory.Mivonex.Builders.Caja;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.Db.Document;

public static class DocumentBuilder
{
    /// <summary>
    /// Arma el documento de cierre con el contexto de escritura; null si al contexto le falta la compañía,
    /// el usuario o la caja.
    /// </summary>
    public static TDocumentoMivonex? Build(MivonexInvContext contextoEscritura, MivonexInvContext contextoLectura, CajaCierreContext contexto)
    {
        if (contexto.Compania is null || contexto.Usuario is null || contexto.Caja is null)
        {
            return null;
        }
        return new TDocumentoMivonex(contextoEscritura, contexto);
    }
}
