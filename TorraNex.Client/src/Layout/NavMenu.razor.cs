/*
 * Builds the render tree for a navigation menu with one link: the menu receives a fragment that
 * opens the link, and the link receives a fragment holding its label.
 */
using TorraNex.Client.ApiClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using MudBlazor;

namespace TorraNex.Client.Layout
{
    public class NavMenu : ComponentBase
    {
        private const string HomeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M10 20v-6h4v6h5v-8h3L12 3 2 12h3v8z\"/>";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            RenderFragment linkContent = linkBuilder =>
            {
                linkBuilder.AddContent(7, "Inicio");
            };

            // An empty Href with NavLinkMatch.All marks the link active only when the URL is
            // exactly the base path.
            RenderFragment menuContent = menuBuilder =>
            {
                menuBuilder.OpenComponent<MudNavLink>(2);
                menuBuilder.AddComponentParameter(3, "Href", "");
                menuBuilder.AddComponentParameter(4, "Match", NavLinkMatch.All);
                menuBuilder.AddComponentParameter(5, "Icon", HomeIcon);
                menuBuilder.AddAttribute(6, "ChildContent", linkContent);
                menuBuilder.CloseComponent();
            };

            // Sequence numbers are fixed per call site so the renderer can diff frames between
            // renders, so keep them constant when editing.
            builder.OpenComponent<MudNavMenu>(0);
            builder.AddAttribute(1, "ChildContent", menuContent);
            builder.CloseComponent();
        }
    }
}
