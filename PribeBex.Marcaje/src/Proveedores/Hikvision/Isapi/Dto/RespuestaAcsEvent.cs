/*
 * Event search response: status fields plus the page of events.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto {

    internal class RespuestaAcsEvent : RespuestaStatus {
        public AcsEvent? AcsEvent { get; set; }
    }
}
