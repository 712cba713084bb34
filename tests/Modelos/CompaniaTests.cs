/*
 * Loads companies through Compania.GetCompania and checks the sedes a user sees through
 * EnvironmentFactory. Each test first creates its own companies with
 * BaseDatosPrueba.CrearCompaniaAsync, which stores names and tax id encrypted and gives each
 * company a new currency. The tests then check three cases: decrypted fields when codes are given,
 * a fallback when codes are blank, an unloaded result when codes match nothing. Last, a user
 * linked to two new sedes through CompaniasUsuarios must see exactly those two in the server
 * information, with one of them selected.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Environment;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.Modelos;

/// <summary>
/// Compania.GetCompania: la compañía y sede pedidas por código, o la primera si no se dan códigos; y las sedes que ve un
/// usuario en la información del servidor (EnvironmentFactory).
/// </summary>
public class CompaniaTests
{
    [Fact]
    public async Task Con_codigos_carga_esa_compania_con_sus_datos_descifrados_y_su_moneda()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var creada = await BaseDatosPrueba.CrearCompaniaAsync(sec);

        var compania = await Compania.GetCompania(sec, creada.CodigoCompania, creada.CodigoSede);

        Assert.True(compania.CargadoOk);
        // NombreCompania and NombreParaMostrar come back decrypted from the encrypted Descripcion
        // and NombreComercial.
        Assert.Equal("Compañía " + compania.CodigoCompania, compania.NombreCompania);
        Assert.Equal("Tienda " + compania.CodigoCompania, compania.NombreParaMostrar);
        Assert.Equal(("J-12345678-9", "VE", creada.CodigoInventario), (compania.IdentificacionFiscal, compania.CodigoPais, compania.CodigoInventario));
        // The company was created with IdPais "VE".
        Assert.True(compania.EsVenezolana);
        Assert.Equal(compania.CodigoMoneda, compania.Moneda.CodigoMoneda);
        Assert.Equal(compania.CodigoMoneda, compania.CodigoMonedaParaTransaccion);
        // A loaded company prints as its name followed by its sede in parentheses.
        Assert.Equal($"Compañía {compania.CodigoCompania} (Sede {compania.CodigoSede})", compania.ToString());
    }

    [Fact]
    public async Task Sin_codigos_carga_la_primera_y_con_codigos_inexistentes_no_carga()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        await BaseDatosPrueba.CrearCompaniaAsync(sec);

        // An empty company code and a blank sede code both count as not given. The company created
        // just above guarantees there is at least one company to fall back on.
        var primera = await Compania.GetCompania(sec, "", " ");
        Assert.True(primera.CargadoOk);
        Assert.False(string.IsNullOrEmpty(primera.CodigoSede));

        var ninguna = await Compania.GetCompania(sec, "NO-EXISTE", "NO-EXISTE");
        Assert.False(ninguna.CargadoOk);
        // A company that did not load prints as "Sin especificar".
        Assert.Equal("Sin especificar", ninguna.ToString());
    }

    [Fact]
    public async Task Un_usuario_con_sedes_asignadas_ve_solo_esas_y_una_de_ellas_queda_seleccionada()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        using var inv = BaseDatosPrueba.Inventario();
        var asignadas = new[] { await BaseDatosPrueba.CrearCompaniaAsync(sec), await BaseDatosPrueba.CrearCompaniaAsync(sec) };
        var usuario = await BaseDatosPrueba.UsuarioAutenticadoAsync(sec);
        foreach (var c in asignadas)
            sec.CompaniasUsuarios.Add(new CompaniasUsuarios { IdUsuario = usuario.Login, IdCompania = c.CodigoCompania, IdSedeCompania = c.CodigoSede });
        await sec.SaveChangesAsync();

        var sedes = (await EnvironmentFactory.GenerarServerInfo(sec, inv, usuario, "Pruebas"))!.Caps.CompaniasSedes;

        // Both sides are sorted, so the order of the list does not matter. Equality also shows
        // that no sede outside the two assignments is offered.
        Assert.Equal(asignadas.Select(c => c.CodigoSede).Order(), sedes.Elementos.Select(e => e.CodigoSede).Order());
        Assert.Contains(sedes.Seleccionado, sedes.Elementos);
    }
}
