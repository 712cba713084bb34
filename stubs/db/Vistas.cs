/*
 * Sql turns each view or table function definition whose name the schema's models list into one
 * SQL statement; definitions the models do not name are skipped. Select builds each column from
 * the definition's own expression, else from the first listed source table that has a same-named
 * column, else from the type's neutral value when the column is required, or NULL when it is not.
 * A required column that does not already get the neutral value is wrapped in coalesce with it,
 * and every column is cast to the model's type. Mas merges two column maps, and the second map
 * wins on a shared key. A function takes its parameter list and its returned columns from
 * esquema.Funciones.
 */
namespace PrepararDb;

/// <summary>
/// The Vista* views and table functions the code reads, written from the columns the models give them. Each
/// column comes from its expression here, else from the same-named column of the listed tables (in order),
/// else it is NULL (or the neutral value when a model reads it into a .NET value type).
/// </summary>
internal static class Vistas
{
    internal sealed record Definicion(string Nombre, string Desde, (string Alias, string Tabla)[] Fuentes, Dictionary<string, string> Columnas);

    // Sale header columns shared by the two management views (alias v = ventas).
    private static readonly Dictionary<string, string> VentaGerencial = new()
    {
        ["monedalocalcompania"] = "co.idmoneda",
        ["nombrecliente"] = "c.descripcion",
        ["codigocliente"] = "v.idcliente",
        ["rifcliente"] = "c.rif",
        ["cliente"] = "v.idcliente",
        ["grupocompaniasede"] = "cs.grupo",
        ["usuario"] = "coalesce(v.realizadopor, v.idusuario)",
        ["vendedor"] = "v.idusuario",
        ["vendedornombre"] = "pe.nombre",
        ["diacreacion"] = "v.fechacreacion::date",
        ["diavalidacion"] = "v.fechavalidacion::date",
        ["diaanulacion"] = "v.fechaanulacion::date",
        ["monedatransaccion"] = "coalesce(v.monedatransaccion, co.idmoneda)",
        ["impuestoadeclarar"] = "v.impuestos",
        ["grantotalsinimpuesto"] = "v.grantotal - v.impuestos",
        ["utilidadbruta"] = "v.neto - v.costoactual",
        ["utilidadbrutamenoscap"] = "v.neto - v.costoactual - v.costocap",
        ["esreverso"] = "v.idventaafectada IS NOT NULL",
        ["porcaja"] = "coalesce(v.idcajaorigen, '') <> ''",
        ["monedatransaccionesLocal".ToLowerInvariant()] = "coalesce(v.monedatransaccion, co.idmoneda) = co.idmoneda",
        ["monedatransaccionesextranjera"] = "coalesce(v.monedatransaccion, co.idmoneda) <> co.idmoneda",
    };

    private const string JoinVenta = """
        LEFT JOIN clientes c ON c.idcliente = v.idcliente
        LEFT JOIN companias co ON co.idcompania = v.idcompania
        LEFT JOIN companiassede cs ON cs.idcompania = v.idcompania AND cs.idcompaniasede = v.idsedecompania
        LEFT JOIN personal pe ON pe.idpersonal = v.idusuario
        """;

    // Account movements (alias mc = movimientocuenta); saldo = amount minus what was paid.
    private static readonly Dictionary<string, string> Cuenta = new()
    {
        ["grupocompaniasede"] = "cs.grupo",
        ["cpomontocuenta"] = "mc.monto",
        ["cposaldo"] = "mc.monto - mc.cancelado",
        ["cpodias"] = "current_date - mc.fecha::date",
        ["cpodiasvencimiento"] = "current_date - mc.vencimiento::date",
        ["categoria"] = "v.categoria",
        ["monedatransaccion"] = "coalesce(mc.monedatransaccion, co.idmoneda)",
    };

    private const string DesdeCuenta = """
        movimientocuenta mc
        LEFT JOIN companiassede cs ON cs.idcompania = mc.idcompania AND cs.idcompaniasede = mc.idsedecompania
        LEFT JOIN companias co ON co.idcompania = mc.idcompania
        LEFT JOIN ventas v ON v.idventa = mc.idventa
        """;

    private static Dictionary<string, string> Mas(Dictionary<string, string> a, Dictionary<string, string> b) =>
        a.Concat(b).GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.Last().Value);

    public static readonly Definicion[] Definiciones =
    [
        new("vistaventasgerencial", "ventas v\n" + JoinVenta, [("v", "ventas")], VentaGerencial),

        new("vistaarticulosvendidosgerencial", """
            movimientoinventarioa m
            JOIN ventas v ON v.idventa = m.idventa

            """ + JoinVenta + """

            LEFT JOIN items i ON i.iditem = m.iditem
            LEFT JOIN marcas ma ON ma.idmarca = i.idmarca
            LEFT JOIN departamentos d ON d.iddepartamento = i.iddepartamento
            LEFT JOIN clasesdepartamentos cd ON cd.idclasedepartamento = d.clasedepartamento
            """, [("v", "ventas")], Mas(VentaGerencial, new()
        {
            ["idmovimientoinventario"] = "m.idmovimientoinventario",
            ["cpocodigoitem"] = "m.iditem",
            ["cpocant"] = "m.cant",
            ["totalunidadessimples"] = "m.cant",
            ["descripcionitem"] = "i.descripcion",
            ["marcaitem"] = "i.idmarca",
            ["marcaitemdescripcion"] = "ma.descripcion",
            ["departamentoitem"] = "i.iddepartamento",
            ["descripciondepartamentoitem"] = "d.descripcion",
            ["clasedepartamentoitem"] = "d.clasedepartamento",
            ["descripcionclasedepartamentoitem"] = "cd.descripcion",
            ["costototalitem"] = "m.costototalneto",
            ["costocaptotalitem"] = "coalesce(m.costocapneto, 0)",
            ["preciototalbrutoitem"] = "m.preciounitario * m.cant",
            ["descuentototalitem"] = "m.descuentototalneto",
            ["totalnetoitem"] = "m.preciototalneto",
            ["totalgananciaitem"] = "m.preciototalneto - m.costototalneto",
            ["totalimpuestoitem"] = "m.impuesto",
            ["totalmasimpuestoitem"] = "m.preciototalneto + coalesce(m.impuesto, 0)",
            ["costototalitemext"] = "m.costototalneto / nullif(v.factordecambioutilizado, 0)",
            ["costocaptotalitemext"] = "m.costocapneto / nullif(v.factordecambioutilizado, 0)",
            ["preciototalbrutoitemext"] = "m.preciounitario * m.cant / nullif(v.factordecambioutilizado, 0)",
            ["descuentototalitemext"] = "m.descuentototalneto / nullif(v.factordecambioutilizado, 0)",
            ["totalnetoitemext"] = "m.preciototalneto / nullif(v.factordecambioutilizado, 0)",
            ["totalgananciaitemext"] = "(m.preciototalneto - m.costototalneto) / nullif(v.factordecambioutilizado, 0)",
            ["totalimpuestoitemext"] = "m.impuesto / nullif(v.factordecambioutilizado, 0)",
            ["totalmasimpuestoitemext"] = "(m.preciototalneto + coalesce(m.impuesto, 0)) / nullif(v.factordecambioutilizado, 0)",
            ["preciomodificadomanualitem"] = "m.preciomodificadomanual",
            ["monedacostoitemext"] = "m.extmonedacosto",
            ["monedacostofactorcambioext"] = "m.extfactorcambiocosto",
        })),

        // Open balances: valid, not voided, not fully paid.
        new("vistamcpendientes", DesdeCuenta + "\nWHERE mc.valido::int = 1 AND mc.anulado::int = 0 AND mc.monto - mc.cancelado > 0",
            [("mc", "movimientocuenta")], Cuenta),
        // Settled: valid, not voided, fully paid.
        new("vistamcsaldado", DesdeCuenta + "\nWHERE mc.valido::int = 1 AND mc.anulado::int = 0 AND mc.monto - mc.cancelado <= 0",
            [("mc", "movimientocuenta")], Cuenta),

        new("vistaitemdescripcion", "items i", [("i", "items")], new()
        {
            ["descripcionitem01"] = "i.descripcion",
            ["descripcionitem02"] = "i.descripcion2",
            ["descripcionitem03"] = "i.referenciafabrica",
            ["descripcionitem04"] = "i.color",
            ["tienetitulocontenido"] = "coalesce(i.rotulocontenido, '') <> ''",
            ["titulocontenido01"] = "i.rotulocontenido",
            ["alicuotaiva"] = "CASE WHEN i.exento::int <> 0 THEN 'E' ELSE 'G' END",
            ["abreviaturaalicuotaiva"] = "CASE WHEN i.exento::int <> 0 THEN '(E)' ELSE '(G)' END",
        }),

        new("vistacierredecaja", """
            movimientocaja mc
            LEFT JOIN formasdepago f ON f.idformadepago = mc.idformadepago
            LEFT JOIN companias co ON co.idcompania = mc.idcompania
            LEFT JOIN monedas mo ON mo.idmoneda = coalesce(mc.monedatransaccion, co.idmoneda)
            LEFT JOIN puntosdepago pp ON pp.idpunto = mc.idpuntoventa
            LEFT JOIN cuentasbancos cb ON cb.idcb = mc.cbdestino
            """, [("mc", "movimientocaja")], new()
        {
            ["idventaf"] = "mc.idventa IS NOT NULL",
            ["escompra"] = "mc.idcompra IS NOT NULL",
            ["noescompra"] = "mc.idcompra IS NULL",
            ["descripcion"] = "f.descripcion",
            ["descripcionformadepago"] = "f.descripcion",
            ["monedatransaccion"] = "coalesce(mc.monedatransaccion, co.idmoneda)",
            ["simbolomoneda"] = "mo.simbolo",
            ["fisico"] = "f.fisico::int <> 0",
            ["direccionfondo"] = "CASE WHEN mc.entrada::int <> 0 THEN 1 ELSE -1 END",
            ["direccionfondoescero"] = "false",
            ["factormonto"] = "CASE WHEN mc.entrada::int <> 0 THEN 1 ELSE -1 END",
            ["montoparacierre"] = "CASE WHEN mc.entrada::int <> 0 THEN mc.monto ELSE -mc.monto END",
            ["ocidoperacioncaja"] = "mc.idoperacioncaja",
            ["cuentabancariadestinopunto"] = "pp.idcbdestino",
            ["puntocomision"] = "pp.comision",
            ["puntoretencionislr"] = "pp.pctretencionislr",
            ["puntoconceptoretencionislr"] = "pp.retislrconcepto",
            ["puntohorasdisponibilidad"] = "pp.horasdisponiblecuenta",
            ["cuentabancariadestinotrf"] = "mc.cbdestino",
            ["bancoespuntodeventa"] = "mc.idpuntoventa IS NOT NULL",
            ["bancoescash"] = "f.fisico::int <> 0",
            ["bancoestransferencia"] = "mc.cbdestino IS NOT NULL",
            ["seccioncierre"] = "CASE WHEN mc.monedaextranjera IS NULL THEN 1 ELSE 2 END",
            ["monedaextranjeratransaccionorigenfactorsimbolo"] = "(SELECT simbolo FROM monedas x WHERE x.idmoneda = mc.monedaextranjeratransaccionorigen)",
        }),

        new("vistaitemsunidadescapasexistencias", """
            itemsunidades iu
            JOIN items i ON i.iditem = iu.iditem
            LEFT JOIN unidades u ON u.idunidad = iu.idunidad
            JOIN itemsunidadesinv iui ON iui.iditem = iu.iditem AND iui.idunidad = iu.idunidad
            JOIN itemsunidadesinvcapas iuc ON iuc.inv = iui.inv AND iuc.iditem = iui.iditem AND iuc.idunidad = iui.idunidad
            JOIN cantidades c ON c.inv = iuc.inv AND c.iditem = iuc.iditem AND c.idunidad = iuc.idunidad AND c.itemcapacodigo = iuc.itemcapacodigo
            LEFT JOIN depositos dp ON dp.iddeposito = c.iddeposito
            """, [("iu", "itemsunidades"), ("iui", "itemsunidadesinv"), ("iuc", "itemsunidadesinvcapas"), ("c", "cantidades")], new()
        {
            ["inv"] = "iui.inv", ["iditeminv"] = "iui.iditem", ["idunidadinv"] = "iui.idunidad",
            ["iuioculto"] = "iui.oculto",
            ["costoactualiui"] = "iui.costoactual", ["costoanterioriui"] = "iui.costoanterior",
            ["costoactual"] = "iuc.costoactual", ["costoanterior"] = "iuc.costoanterior",
            ["monedatransaccioniui"] = "iui.monedatransaccion",
            ["inviuc"] = "iuc.inv", ["iditemiuc"] = "iuc.iditem", ["idunidadiuc"] = "iuc.idunidad",
            ["costoactualiuc"] = "iuc.costoactual", ["costoanterioriuc"] = "iuc.costoanterior",
            ["costomonedaiuc"] = "iuc.costomoneda", ["costotasadecambioiuc"] = "iuc.costotasadecambio",
            ["costotasadecambioaduanaiuc"] = "iuc.costotasadecambioaduana",
            ["ultimoproveedorcapa"] = "iuc.ultimoproveedor", ["ultimaentradacapa"] = "iuc.ultimaentrada",
            ["monedatransaccioniuc"] = "iuc.monedatransaccion",
            ["unidadnombrecompletomostrar"] = "u.nombrecompleto", ["unidadabreviaturamostrar"] = "u.abreviatura",
            ["iuccostoactualresultanteddpmonedalocal"] = "iuc.costoactual * iuc.costotasadecambio",
            ["iuccostoactualinventario"] = "iuc.costoactual", ["iuccostoactualinventariomoneda"] = "iuc.costomoneda",
            ["descripcioni"] = "i.descripcion", ["descripcion2i"] = "i.descripcion2",
            ["idmarcai"] = "i.idmarca", ["iddepartamentoi"] = "i.iddepartamento",
            ["exentoi"] = "i.exento", ["claseii"] = "i.clasei", ["activoi"] = "i.activo", ["tipoitemi"] = "i.tipoitem",
            ["origenitemi"] = "i.origenitem", ["requiereserialesi"] = "i.requiereseriales", ["inventariari"] = "i.inventariar",
            ["costomonedaextranjerai"] = "i.costomonedaextranjera", ["ocultoi"] = "i.oculto",
            ["porcentajecapdefinidoenitem"] = "iui.porcentajecap IS NOT NULL",
            ["porcentajecapefectivo"] = "iui.porcentajecap",
            ["modocalculoporcentajecapefectivo"] = "iui.modocalculoporcentajecap",
            ["descripcioncantidad"] = "dp.descripcion",
            ["cantidadpiezas"] = "c.cantidad * iu.multiplicador",
        }),

        new("vistacomisionesterceros", """
            tercerosequiposvendidos ev
            LEFT JOIN terceros t ON t.id = ev.idtercero
            LEFT JOIN bancos b ON b.idbanco = t.recibirpagobanco
            LEFT JOIN movimientoinventarioa m ON m.idmovimientoinventario = ev.idmovimientoinventario
            LEFT JOIN ventas v ON v.idventa = m.idventa
            LEFT JOIN companias co ON co.idcompania = coalesce(ev.idcompania, v.idcompania)
            LEFT JOIN clientes c ON c.idcliente = v.idcliente
            LEFT JOIN items i ON i.iditem = m.iditem
            LEFT JOIN esquemascomisiones e ON e.idcompania = ev.idcompania AND e.idsedecompania = ev.idsedecompania AND e.idesquema = ev.idesquemacomision
            """, [], new()
        {
            ["codigoev"] = "ev.id", ["idcompania"] = "coalesce(ev.idcompania, v.idcompania)",
            ["idsedecompania"] = "coalesce(ev.idsedecompania, v.idsedecompania)", ["idventa"] = "v.idventa",
            ["ventafechavalidacion"] = "v.fechavalidacion", ["companianombre"] = "co.descripcion",
            ["tercerocodigo"] = "t.id", ["terceroproveedor"] = "t.idproveedor", ["terceronombres"] = "t.nombres",
            ["terceroapellidos"] = "t.apellidos", ["tercercedula"] = "t.cedula",
            ["tercerowhatsappprefijo"] = "t.recibirpagowhatsappprefijo", ["tercerowhatsappnumero"] = "t.recibirpagowhatsappnumero",
            ["terceropagonumerocuenta"] = "t.recibirpagocodigocuentacliente", ["terceropagonombrebanco"] = "b.descripcion",
            ["terceropagocodigobanco"] = "t.recibirpagobanco",
            ["tercerotelefono"] = "t.recibirpagowhatsappprefijo || t.recibirpagowhatsappnumero", ["terceroemail"] = "t.email",
            ["iditem"] = "m.iditem", ["descripcionitem01"] = "i.descripcion", ["descripcionitem02"] = "i.descripcion2",
            ["descripcionitem03"] = "i.referenciafabrica", ["descripcionitem04"] = "i.color",
            ["equiposerial"] = "ev.serial", ["equipovendidofechacreacion"] = "ev.creado",
            ["idmovimientoinventario"] = "ev.idmovimientoinventario",
            ["equipovendidocomisiongenerada"] = "ev.comisiongenerada", ["equipovendidocomisiongeneradamoneda"] = "ev.comisiongeneradamoneda",
            ["equipovendidocomisiongeneradapor"] = "ev.comisiongeneradapor", ["equipovendidocomisiongeneradafecha"] = "ev.comisiongeneradafecha",
            ["equipovendidocodigostatus"] = "ev.pagado",
            ["clientecodigo"] = "v.idcliente", ["clientedescripcion"] = "c.descripcion", ["clienterif"] = "c.rif",
            ["idcompra"] = "ev.idcompra", ["total"] = "v.grantotal", ["monedaextranjera"] = "v.monedaextranjerautilizada",
            ["monedatransaccion"] = "v.monedatransaccion", ["preciosiniva"] = "m.preciototalneto",
            ["preciofactorcambio"] = "v.factordecambioutilizado", ["extmoneda"] = "m.extmoneda",
            ["codigoesquema"] = "ev.idesquemacomision", ["nivel"] = "e.nivel", ["nombrenivel"] = "e.nombrenivel",
        }),
    ];

    // Table functions; $1.. are the parameters in the order the model declares them.
    public static readonly Definicion[] Funciones =
    [
        // Stock as of $1: today's quantity with the later movements undone.
        new("funciontablacorteinventario", """
            cantidades c
            JOIN itemsunidadesinvcapas iuc ON iuc.inv = c.inv AND iuc.iditem = c.iditem AND iuc.idunidad = c.idunidad AND iuc.itemcapacodigo = c.itemcapacodigo
            JOIN itemsunidadesinv iui ON iui.inv = c.inv AND iui.iditem = c.iditem AND iui.idunidad = c.idunidad
            JOIN itemsunidades iu ON iu.iditem = c.iditem AND iu.idunidad = c.idunidad
            JOIN items i ON i.iditem = c.iditem
            LEFT JOIN unidades u ON u.idunidad = c.idunidad
            LEFT JOIN precios p ON p.inv = c.inv AND p.idlista = $4 AND p.iditem = c.iditem AND p.idunidad = c.idunidad AND p.itemcapacodigo = c.itemcapacodigo
            LEFT JOIN LATERAL (
                SELECT sum(CASE WHEN m.idventa IS NOT NULL OR m.idegreso IS NOT NULL THEN m.cant
                                WHEN m.idingreso IS NOT NULL THEN -m.cant
                                WHEN m.idajuste IS NOT NULL THEN -m.diferenciaajuste ELSE 0 END) AS deshacer
                FROM movimientoinventarioa m
                WHERE m.inv = c.inv AND m.iddeposito = c.iddeposito AND m.iditem = c.iditem AND m.idunidad = c.idunidad
                  AND m.itemcapacodigo = c.itemcapacodigo AND m.fecha > $1 AND coalesce(m.anulado::int, 0) = 0) mv ON true
            WHERE c.inv = $2
            """, [], new()
        {
            ["codigodeposito"] = "c.iddeposito", ["codigoitem"] = "c.iditem", ["codigounidad"] = "c.idunidad", ["codigocapa"] = "c.itemcapacodigo",
            ["existenciamaxima"] = "iui.existenciamaxima", ["existenciaminima"] = "iui.existenciaminima", ["existenciaminima2"] = "iui.existenciaminima2",
            ["costounitariocorte"] = "iuc.costoactual",
            ["cantidadcorte"] = "c.cantidad + coalesce(mv.deshacer, 0)",
            ["costototalcorte"] = "(c.cantidad + coalesce(mv.deshacer, 0)) * iuc.costoactual",
            ["fechaitemcorte"] = "$1", ["utilizabalanzaventa"] = "iu.utilizabalanzaventa", ["abreviaturatmi"] = "u.abreviatura",
            ["descripcionitem01"] = "i.descripcion", ["descripcionitem02"] = "i.descripcion2", ["descripcionitem03"] = "i.referenciafabrica",
            ["codigomarca"] = "i.idmarca", ["codigodepartamento"] = "i.iddepartamento",
            ["precioexento"] = "coalesce(p.exento::int, i.exento::int) <> 0",
            ["preciounitarioactual"] = "p.precio", ["preciounitariodolaractual"] = "p.precioext", ["moneda"] = "$5",
        }),

        new("funcionprecios", """
            precios p
            JOIN items i ON i.iditem = p.iditem
            JOIN itemsunidades iu ON iu.iditem = p.iditem AND iu.idunidad = p.idunidad
            LEFT JOIN unidades u ON u.idunidad = p.idunidad
            LEFT JOIN listadeprecios l ON l.idlista = p.idlista
            LEFT JOIN itemsunidadesinvcapas iuc ON iuc.inv = p.inv AND iuc.iditem = p.iditem AND iuc.idunidad = p.idunidad AND iuc.itemcapacodigo = p.itemcapacodigo
            LEFT JOIN itemsunidadesinv iui ON iui.inv = p.inv AND iui.iditem = p.iditem AND iui.idunidad = p.idunidad
            LEFT JOIN monedas me ON me.idmoneda = p.monedaextranjera
            LEFT JOIN monedas usd ON usd.idmoneda = 'USD'
            WHERE p.inv = $1
            """, [("p", "precios")], new()
        {
            ["codigoinventario"] = "p.inv", ["codigoitem"] = "p.iditem", ["codigounidad"] = "p.idunidad",
            ["codigocapa"] = "p.itemcapacodigo", ["codigolista"] = "p.idlista", ["clasei"] = "i.clasei",
            ["monedaextranjeraredondearivaincluido"] = "coalesce(l.monedaextranjeraredondearivaincluido, false)",
            ["porcentajeutilidad"] = "l.porcentajeutilidad", ["precisiondec"] = "coalesce(l.precisiondec, 2)",
            ["fechaprecio"] = "p.fechaajuste", ["costoactual"] = "iuc.costoactual", ["costoactualmercado"] = "iuc.costoactual",
            ["costoactualddp"] = "iuc.extcostounitarioddp", ["costoactualddptasa"] = "iuc.costotasadecambio",
            ["porcentajecap"] = "iui.porcentajecap",
            ["exento"] = "coalesce(p.exento::int, i.exento::int) <> 0", ["fijo"] = "p.fijo::int <> 0",
            ["tasadecambio"] = "me.factorconversion", ["multiplicador"] = "iu.multiplicador",
            ["tasadecambiodolar"] = "usd.factorconversion", ["abreviaturaunidadmostrar"] = "u.abreviatura",
        }),

        // Payment lines of account $4 in company $1 (site $2, any when blank) between $5 and $6 (exclusive).
        new("funciontablapagos", """
            pagoscuentadetalle d
            JOIN pagoscuenta pc ON pc.idpagocuenta = d.idpagocuenta
            JOIN movimientocuenta mc ON mc.idmovimientocuenta = d.idmovimientocuenta
            WHERE mc.idcompania = $1 AND (coalesce($2, '') = '' OR mc.idsedecompania = $2) AND mc.idcuenta = $4
              AND pc.fecha >= $5 AND pc.fecha < $6 AND coalesce(pc.anulado::int, 0) = 0
            """, [], new()
        {
            ["idpagoscuentadetalle"] = "d.idpagoscuentadetalle",
            ["moneda"] = "coalesce(pc.monedatransaccion, mc.monedatransaccion, $3)",
            ["montoapagar"] = "d.montoapagar",
            ["descuento"] = "coalesce(d.descuento, 0)",
        }),
    ];

    private static string Select(Esquema esquema, Definicion definicion, Esquema.Tabla columnas) =>
        string.Join(",\n    ", columnas.Columnas.Select(c =>
        {
            var expresion = definicion.Columnas.GetValueOrDefault(c.Nombre)
                ?? definicion.Fuentes.Where(f => esquema.Tablas.TryGetValue(f.Tabla, out var t) && t.Buscar(c.Nombre) != null)
                    .Select(f => $"{f.Alias}.{c.Nombre}").FirstOrDefault()
                ?? (c.Requerida ? Esquema.ValorNeutro(c.Tipo) : "NULL");
            if (c.Requerida && expresion != Esquema.ValorNeutro(c.Tipo))
                expresion = $"coalesce(({expresion})::{c.Tipo}, {Esquema.ValorNeutro(c.Tipo)})";
            return $"CAST(({expresion}) AS {c.Tipo}) AS \"{c.Nombre}\"";
        }));

    public static IEnumerable<string> Sql(Esquema esquema)
    {
        foreach (var vista in Definiciones.Where(v => esquema.VistasModelo.ContainsKey(v.Nombre)))
            yield return $"CREATE VIEW \"{vista.Nombre}\" AS SELECT\n    {Select(esquema, vista, esquema.VistasModelo[vista.Nombre])}\nFROM {vista.Desde}";
        foreach (var funcion in Funciones.Where(f => esquema.Funciones.ContainsKey(f.Nombre)))
        {
            var (parametros, resultado) = esquema.Funciones[funcion.Nombre];
            var retorno = string.Join(", ", resultado.Columnas.Select(c => $"\"{c.Nombre}\" {c.Tipo}"));
            yield return $"CREATE FUNCTION \"{funcion.Nombre}\"({string.Join(", ", parametros)}) RETURNS TABLE ({retorno}) LANGUAGE sql STABLE AS $$\nSELECT\n    {Select(esquema, funcion, resultado)}\nFROM {funcion.Desde}\n$$";
        }
    }
}
