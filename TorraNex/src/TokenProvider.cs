/*
 * Declares an empty class that has only a parameterless constructor and no other members.
 */
using Microsoft.AspNetCore.Components.Server.ProtectedBrowserStorage;
using Microsoft.Extensions.Primitives;
using System.Text.Json;

namespace TorraNex
{
    public class TokenProvider
    {
        public TokenProvider()
        {
        }
    }
}
