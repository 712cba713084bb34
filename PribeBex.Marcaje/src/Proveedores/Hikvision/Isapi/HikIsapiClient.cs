/*
 * Talks to a device over its ISAPI HTTP interface to register employees and read attendance events
 * as EventoMarcaje records. Registration and event reading first fetch the device capabilities and
 * use them both to gate the operation and to size the request. Event reading pages by serial
 * number: LeerMarcajeDispositivo sends one search, and LeerMarcaje repeats it from the serial
 * after the last one received until a page comes back empty. Every request carries format=json,
 * and event times are shifted by HorasOffset hours.
 */
using PribeBex.Base.Log;
using PribeBex.Base.WebApi;
using PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;
using RestSharp;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi;

public class HikIsapiClient : WebApiClientAsincrono
{
    /// <summary>
    /// Hours added to each event time; the constructor always replaces this default of 12. Example:
    /// a device time of 08:00 with an offset of -3 gives 05:00.
    /// </summary>
    private int HorasOffset { get; } = 12;

    public HikIsapiClient
        (
        Uri rutaServer, 
        string nombreUsuario, 
        string contrasena,
        int horasOffSet
        ) : base(rutaServer, nombreUsuario, contrasena)
    {
        // The resource paths passed to Get, Post and Put below leave out the ISAPI/ segment added
        // here.
        ApiBaseUrl += "ISAPI/";
        HorasOffset = horasOffSet;
        DumpearContenido = true;
        Depurar = true;
    }

    /// <summary>
    /// De esta manera consigo agregar el default de query parameter "format" en cada llamada.
    /// </summary>
    /// <param name="restClient"></param>
    protected override void PostConfigurarNuevoRestClient(RestClient restClient)
    {
        base.PostConfigurarNuevoRestClient(restClient);
        // RestSharp adds this default parameter to every request made by this client, after the
        // base configuration has run.
        restClient.AddDefaultQueryParameter("format", "json");
    }

    private async Task<CapAcsEvent?> CapLeerMarcaje()
    {
        var url = $"AccessControl/AcsEvent/capabilities";
        var capabilityAcsEventInfo = await Get<RespuestaCapAcsEvent>(url, true);
        return capabilityAcsEventInfo?.AcsEvent;
    }

    private async Task<CapUserInfo?> CapRegistroEmpleados()
    {
        var url = $"AccessControl/UserInfo/capabilities";
        var sistema = await Get<RespuestaCapUserInfo>(url, true);
        return sistema?.UserInfo;
    }

    public async Task<CapEvents?> CapEventos()
    {
        string url = $"Event/capabilities";
        var capEvents = await Get<RespuestaCapEvents>(url, true);
        return capEvents?.EventInfo;
    }

    public async Task<string?> RegistrarEmpleado(string id, string nombre)
    {
        // Returns the employee number only when the capabilities load, the device lists setUp and
        // the PUT reports status 1. Every other path returns null.
        var respuestaCap = await CapRegistroEmpleados();
        if (respuestaCap is not null)
        {
            if (respuestaCap.PuedeRegistrarUsuario())
            {
                string url = $"AccessControl/UserInfo/SetUp";
                // The name passes through NombreFormateado with the device's Name limit before it
                // is sent.
                var request = new PeticionUserInfo(id, nombre, respuestaCap);

                var ok = await HikPutStatus(url, request);
                if (ok)
                {
                    return request.UserInfo.EmployeeNo;
                }
            }
            else
            {
                LogHandler.LogInfo("El dispositivo de marcaje indica que no soporta el registro de empleados");
            }
        }
        return null;
    }


    /// <summary>
    /// Leo un conjunto de eventos.
    /// </summary>
    /// <param name="serialDesde"></param>
    /// <returns></returns>
    public async Task<List<EventoMarcaje>?> LeerMarcaje(long serialDesde = 1)
    {
        // Paging cursor: a page ending at serial 30 makes the next search start at 31.
        var desde = serialDesde;
        var termine = false;
        var eventos = new List<EventoMarcaje>();
        // Stays false when the capabilities cannot be read, so the method then returns null
        // instead of an empty list.
        var responseOk = false;
        var capAcsEvent = await CapLeerMarcaje();
        if (capAcsEvent is not null)
        {

            while (!termine)
            {
                var respuesta = await LeerMarcajeDispositivo(capAcsEvent, desde);
                responseOk = respuesta is not null;
                // A null NumOfMatches passes the first test because null != 0, so the second test
                // is what stops on a missing count. The loop also ends on an empty list or a last
                // serial of 0 or less.
                if
                    (respuesta?.AcsEvent?.NumOfMatches != 0
                    && respuesta?.AcsEvent?.NumOfMatches is not null
                    && respuesta.AcsEvent.InfoList?.Any() == true)
                {
                    var ultimoId = respuesta.AcsEvent.InfoList.Last().SerialNo ?? 0;
                    if (ultimoId > 0)
                    {
                        desde = ultimoId + 1;
                        eventos.AddRange
                            (respuesta.AcsEvent.InfoList
                            .Where(l => l.EmployeeNoString is not null && l.SerialNo.HasValue)
                            .ToList()
                            .Select
                                (s => new EventoMarcaje
                                {
                                    EmpleadoId = s.EmployeeNoString,
                                    Id = s.SerialNo ?? 0,
                                    Fecha = s.Time.AddHours(HorasOffset),
                                }));
                    }
                    else
                    {
                        termine = true;
                    }
                }
                else
                {
                    termine = true;
                }
            }
        }
        // A device that cannot search (PuedeBuscarMarcaje is false) also ends up here with null,
        // because LeerMarcajeDispositivo returns null on the first pass.
        if (responseOk)
        {
            return eventos;
        }
        return null;
    }

    /// <summary>
    /// Lectura del dispositivo. Hay que paginar con serialDesde.
    /// </summary>
    /// <param name="capAcsEvent"></param>
    /// <param name="serialDesde"></param>
    /// <returns></returns>
    private async Task<RespuestaAcsEvent?> LeerMarcajeDispositivo(CapAcsEvent? capAcsEvent = null, long serialDesde = 1)
    {
        // Capabilities are reloaded only when none were passed in, so the loop in LeerMarcaje
        // reuses a single capability read.
        if (capAcsEvent == null)
        {
            capAcsEvent = await CapLeerMarcaje();
        }
        // Needs both major 5 and MinorHuellaDactilar in the device options; otherwise no request
        // is sent and null is returned.
        if (capAcsEvent?.AcsEventCond?.PuedeBuscarMarcaje == true)
        {
            string url = $"AccessControl/AcsEvent";
            var request = new PeticionAcsEventCond
            {
                AcsEventCond = capAcsEvent.AcsEventCond.GetAcsEventCond()
            };
            // Overrides the BeginSerialNo taken from the capability @min, so the search starts at
            // the caller's serial; EndSerialNo keeps the capability @max, or 1.
            request.AcsEventCond.BeginSerialNo = serialDesde;
            var ep = await Post<RespuestaAcsEvent, PeticionAcsEventCond>(url, request);
            return ep;
        }
        return null;
    }

    /// <summary>
    /// Mensajería interna a dispositivo ISAPI.
    /// </summary>
    /// <typeparam name="TBody"></typeparam>
    /// <param name="recurso"></param>
    /// <param name="request"></param>
    /// <returns></returns>
    async Task<bool> HikPostStatus<TBody>(string recurso, TBody request)
        where TBody : class, new()
    {
        // True only when a response arrives with status code 1; a null response counts as failure.
        var ep = await Post<RespuestaStatus, TBody>(recurso, request);
        return ep?.EsOk ?? false;
    }

    /// <summary>
    /// Mensajería interna a dispositivo ISAPI.
    /// </summary>
    /// <param name="recurso"></param>
    /// <param name="request"></param>
    /// <typeparam name="TBody"></typeparam>
    /// <returns></returns>
    async Task<bool> HikPutStatus<TBody>(string recurso, TBody request)
        where TBody : class, new()
    {
        // Same as HikPostStatus but using PUT, which the user setup call uses.
        var ep = await Put<RespuestaStatus, TBody>(recurso, request);
        return ep?.EsOk ?? false;
    }

    /// <summary>
    /// Builds the same EventoMarcaje as the projection in LeerMarcaje; a missing serial becomes Id
    /// 0.
    /// </summary>
    private EventoMarcaje HandlerEvento(Evento s)
    {
        return new EventoMarcaje
        {
            EmpleadoId = s.EmployeeNoString,
            Id = s.SerialNo ?? 0,
            Fecha = s.Time.AddHours(HorasOffset),
        };
    }



}
