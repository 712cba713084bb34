/*
 * Round-trip tests for purchase requisitions and customer payment notifications against the test
 * database. Each test builds a model, saves it through the extension methods, then reads it back
 * and compares fields, often through a fresh context. The requisition tests take an authenticated
 * user from the security context and save through the inventory context. The second test saves the
 * same model object twice to show that a resend returns the first Id. The payment test first
 * inserts a customer and a bank account in its own context so the notification can refer to them.
 * It then registers, reads, lists and verifies the notification, checking the list filters before
 * and after verification.
 */
using PribeBex.Base.Fichas.ElementosBusqueda;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Compras;
using PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes;
using PribeBex.Base.Tipos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models.Compras;
using PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;
using PribeBex.Prime.Models;

namespace Backend.Tests.Reportes;

/// <summary>
/// Requisiciones de compra (api/compras/requisicioncompras: guardar, leer, listar) y notificaciones de pago de clientes
/// (api/cuentas/clientes/pagos/notificaciones): lo guardado se lee igual.
/// </summary>
public class ComprasYPagosTests
{
    [Fact]
    public async Task Requisicion_de_compra_se_guarda_se_lee_y_al_editarla_invalida_los_renglones_quitados()
    {
        // The security context supplies the authenticated user, whose Login the saved requisition
        // must show as both creator and opener.
        await using var sec = BaseDatosPrueba.Sec();
        var usuario = await BaseDatosPrueba.UsuarioAutenticado(sec);
        await using var inv = BaseDatosPrueba.Inv();

        // The estimate is the sum of quantity times unit value: 3 × 2.5 = 7.5 plus 1 × 10 = 10
        // gives the 17.5 asserted below. No currency is set here, yet the value read back is
        // expected in USD.
        var nueva = new RequisicionComprasModel
        {
            Objetivo = "Reponer papelería",
            Segmento = 1,
            Prioridad = Prioridad.Alta,
            Abierto = new AccionUsuarioModel { Activo = true },
            Renglones =
            [
                new RequisicionComprasRenglonModel { Concepto = "Papel", Cantidad = 3, ValorEstimadoUnitario = 2.5m, EnlaceExterno = new Uri("https://tienda.test/papel"), Observaciones = "Carta" },
                new RequisicionComprasRenglonModel { Concepto = "Tinta", Cantidad = 1, ValorEstimadoUnitario = 10m },
            ],
        };
        var guardada = await nueva.GuardarRequisicionCompra(inv, usuario);

        Assert.True(guardada.Id > 0);
        var leida = await inv.ObtenerRequisicionCompra(guardada.Id);
        Assert.Equal(("Reponer papelería", Prioridad.Alta, usuario.Login, usuario.Login), (leida.Objetivo, leida.Prioridad, leida.Creado.Por.Id, leida.Abierto.Por.Id));
        Assert.True(leida.Abierto.Activo);
        Assert.Equal((17.5m, "USD"), (leida.ValorEstimado.Monto, leida.ValorEstimado.Moneda!.Id));
        // Lines are sorted by Concepto because the read order is not what is being checked, and
        // both lines must come back valid.
        Assert.Equal([("Papel", 3m, 2.5m, true), ("Tinta", 1m, 10m, true)],
            leida.Renglones.OrderBy(r => r.Concepto).Select(r => (r.Concepto, r.Cantidad, r.ValorEstimadoUnitario!.Value, r.Valido)));
        Assert.Equal(("https://tienda.test/papel", "Carta"), (leida.Renglones.Single(r => r.Concepto == "Papel").EnlaceExterno!.ToString(), leida.Renglones.Single(r => r.Concepto == "Papel").Observaciones));

        // Se edita sin el renglón de tinta: queda guardado pero no válido, y el estimado baja a 7.5.
        leida.Objetivo = "Reponer papel";
        leida.Renglones.RemoveAll(r => r.Concepto == "Tinta");
        // The read model keeps its Id, so this save edits the existing requisition instead of
        // creating another one.
        await leida.GuardarRequisicionCompra(inv, usuario);

        // A separate context reads the edit from the database, not from entities the first context
        // already tracks.
        await using var otro = BaseDatosPrueba.Inv();
        var editada = await otro.ObtenerRequisicionCompra(guardada.Id);
        Assert.Equal(("Reponer papel", 7.5m), (editada.Objetivo, editada.ValorEstimado.Monto));
        // Alphabetical order puts Papel before Tinta. The removed line still comes back, now with
        // Valido false.
        Assert.Equal([("Papel", true), ("Tinta", false)], editada.Renglones.OrderBy(r => r.Concepto).Select(r => (r.Concepto, r.Valido)));
    }

    [Fact]
    public async Task Requisicion_reenviada_con_su_guid_no_se_duplica_y_el_listado_toma_su_pagina()
    {
        await using var sec = BaseDatosPrueba.Sec();
        var usuario = await BaseDatosPrueba.UsuarioAutenticado(sec);
        await using var inv = BaseDatosPrueba.Inv();
        // Each call builds a new, separate model. Only saving the same object again counts as a
        // resend.
        RequisicionComprasModel Nueva() => new() { Objetivo = "Sillas", Segmento = 1, Prioridad = Prioridad.Media, Abierto = new AccionUsuarioModel { Activo = true } };

        var enviada = Nueva();
        var primera = await enviada.GuardarRequisicionCompra(inv, usuario);
        // The same object goes out again with the Guid it already holds, and the assertion below
        // expects the first Id back rather than a second row.
        var reenviada = await enviada.GuardarRequisicionCompra(inv, usuario);
        var otra = await Nueva().GuardarRequisicionCompra(inv, usuario);

        // Two checks in one tuple: the resend returns the first Id, and the Guid on the sent model
        // equals the one on the first result.
        Assert.Equal((primera.Id, enviada.Guid), (reenviada.Id, primera.Guid));
        Assert.NotEqual(primera.Id, otra.Id);
        // A page limit of 1 must cut the listing to a single row, even though this test alone has
        // saved at least two requisitions.
        var pagina = await new PeticionListadoRequisicionCompras { Paginacion = new Paginacion { LimitePagina = 1 } }.GenerarTablaRequisicionesCompras(inv, usuario);
        Assert.Single(pagina.Renglones);
    }

    [Fact]
    public async Task Notificacion_de_pago_se_registra_se_lista_y_se_verifica()
    {
        string cliente = BaseDatosPrueba.Codigo("CL"), cuenta = BaseDatosPrueba.Codigo("CB");
        await using var sec = BaseDatosPrueba.Sec();
        var usuario = await BaseDatosPrueba.UsuarioAutenticado(sec);
        // Customer and bank account are saved, and their context disposed, before registering, so
        // the notification refers to rows already stored. The account's bank code 0102 is expected
        // back as Banco when the notification is read.
        await using (var alta = BaseDatosPrueba.Inv())
        {
            alta.Clientes.Add(new Clientes { IdCliente = cliente, Descripcion = $"Cliente {cliente}" });
            alta.CuentasBancos.Add(new CuentasBancos { IdCb = cuenta, IdBanco = "0102", IdCompania = "C1", Moneda = "VES", Activo = 1 });
            await alta.SaveChangesAsync();
        }

        // A commission of 5 on an amount of 200 is expected back as a percentage of 2.5 (5 / 200 ×
        // 100).
        var aviso = new NotificacionPagoModel
        {
            Cliente = new ModelBaseNombre(cliente, null),
            CuentaBancaria = new CuentaBancaria { Id = cuenta, Moneda = "VES" },
            Monto = new MontoMonedaModel(200m, "VES"),
            MontoComision = 5m,
            TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(36.5m, "USD"),
            Referencia = "REF-123",
            Observaciones = "Pago móvil",
        };
        await using var inv = BaseDatosPrueba.Inv();
        var registrada = await ExtensionesPagos.RegistrarNotificacion(sec, inv, usuario, null!, aviso);

        Assert.NotNull(registrada!.Id);
        await using var lectura = BaseDatosPrueba.Inv();
        // This read goes through another context, so the values come from the database. The
        // customer name is filled in from the inserted row, although the model carried only the
        // code.
        var leida = await ExtensionesPagos.GetNotificacionPorId(lectura, registrada.Id!.Value);
        Assert.Equal((cliente, $"Cliente {cliente}"), (leida!.Cliente!.Id, leida.Cliente.Nombre));
        Assert.Equal((200m, "VES", 5m, 2.5m), (leida.Monto.Monto, leida.Monto.Moneda!.Id, leida.MontoComision, leida.PorcentajeComision));
        Assert.Equal((36.5m, "USD"), (leida.TasaDeCambio!.Tasa!.Value, leida.TasaDeCambio.Divisa!.CodigoMoneda));
        Assert.Equal((cuenta, "0102", "REF-123", usuario.Login), (leida.CuentaBancaria!.Id, leida.CuentaBancaria.Banco, leida.Referencia, leida.Creado!.Por!.Id));
        Assert.Null(leida.Verificado);

        // With an empty request, this user's listing must contain exactly this one notification.
        var propias = await ExtensionesPagos.GetNotificaciones(inv, new PeticionListadoNotificacionPagos(), usuario);
        Assert.Equal([registrada.Id], propias!.Renglones.Select(r => r.Id));

        // Verifying with true moves the notification out of the Verificado = false filter and into
        // the Verificado = true filter, as the next two checks show.
        await ExtensionesPagos.VerificarNotificacionPago(inv, usuario, registrada.Id.Value, true);
        Assert.Empty((await ExtensionesPagos.GetNotificaciones(inv, new PeticionListadoNotificacionPagos { Verificado = false }, usuario))!.Renglones);
        Assert.Single((await ExtensionesPagos.GetNotificaciones(inv, new PeticionListadoNotificacionPagos { Verificado = true }, usuario))!.Renglones);
    }
}
