/*
 * Emits a module script tag followed by a static reconnect dialog written as raw markup. The
 * component has no state or parameters, so every render produces the same output. The dialog holds
 * a message or button for each connection state, and each one is tagged with a visibility class
 * such as components-reconnect-failed-visible.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TorraNex.Client.Layout
{
    public class ReconnectModal : ComponentBase
    {
        /// <summary>
        /// A bare attribute that is also written on every element of DialogMarkup; changing one
        /// without the other leaves the script tag and the dialog tagged differently.
        /// </summary>
        private const string ScopeAttribute = "b-xquiycubib";

        /// <summary>
        /// Passed through AddMarkupContent, so it is inserted as-is, without encoding or
        /// per-element diffing. Edits must stay well-formed HTML, and the ids and visibility
        /// classes mark which element belongs to which state.
        /// </summary>
        private const string DialogMarkup = "<dialog id=\"components-reconnect-modal\" data-nosnippet b-xquiycubib><div class=\"components-reconnect-backdrop\" b-xquiycubib><section class=\"components-reconnect-surface\" aria-live=\"assertive\" aria-atomic=\"true\" b-xquiycubib><header class=\"components-reconnect-header\" b-xquiycubib><span class=\"components-reconnect-status-dot\" aria-hidden=\"true\" b-xquiycubib></span>\n                <h2 b-xquiycubib>Conexión interrumpida</h2></header>\n\n            <p class=\"components-reconnect-supporting\" b-xquiycubib>\n                Su sesión actual sigue activa, esperando conectividad para reanudar...\n            </p>\n\n            <div class=\"components-rejoin-loader components-reconnect-first-attempt-visible components-reconnect-repeated-attempt-visible\" aria-hidden=\"true\" b-xquiycubib><div b-xquiycubib></div>\n                <div b-xquiycubib></div>\n                <div b-xquiycubib></div></div>\n\n            <p class=\"components-reconnect-first-attempt-visible components-reconnect-message\" b-xquiycubib>\n                Reconectando al servidor...\n            </p>\n            <p class=\"components-reconnect-repeated-attempt-visible components-reconnect-message\" b-xquiycubib>\n                Reconexión fallida. Reintentando en <span id=\"components-seconds-to-next-attempt\" b-xquiycubib></span>s.\n            </p>\n            <p class=\"components-reconnect-failed-visible components-reconnect-message components-reconnect-danger\" b-xquiycubib>\n                No se pudo reconectar. Reintenta nuevamente or recargue la página.\n            </p>\n\n            <p class=\"components-pause-visible components-reconnect-message\" b-xquiycubib>\n                La sesión ha sido pausada por el servidor.\n            </p>\n            <p class=\"components-resume-failed-visible components-reconnect-message components-reconnect-danger\" b-xquiycubib>\n                No se pudo reanudar la sesión. Reintenta nuevamente or recargue la página.\n            </p>\n\n            <div class=\"components-reconnect-actions\" b-xquiycubib><button id=\"components-reconnect-button\" class=\"components-reconnect-failed-visible\" type=\"button\" b-xquiycubib>\n                    Reintentar\n                </button>\n                <button id=\"components-resume-button\" class=\"components-pause-visible components-resume-failed-visible\" type=\"button\" b-xquiycubib>\n                    Reanudar\n                </button></div></section></div></dialog>";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "script");
            builder.AddAttribute(1, "type", "module");
            // Assets maps the logical file path to the URL under which the app serves that file.
            builder.AddAttribute(2, "src", Assets["Layout/ReconnectModal.razor.js"]);
            // AddAttribute with only a name renders the attribute without a value.
            builder.AddAttribute(3, ScopeAttribute);
            builder.CloseElement();
            builder.AddMarkupContent(4, "\n\n");
            builder.AddMarkupContent(5, DialogMarkup);
        }
    }
}
