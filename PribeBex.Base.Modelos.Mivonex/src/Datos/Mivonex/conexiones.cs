/*
 * Reads the stored database connections from an XML file under the common application data folder.
 * Each child element of the root becomes a Conexion with a decrypted connection string.
 * RutaConexionesDat builds the fixed path that ConexionesDatos loads. Any failure while loading,
 * parsing or decrypting is logged and gives null instead of a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PribeBex.Base.Log;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex;

namespace PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;

public static class Conexiones
{
    public static string RutaConexionesDat()
        => Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "PribeBex",
            "DB",
            "PribeBex",
            "Conexiones.dat"
        )
    ;

    public static List<Conexion> ConexionesDatos()
    {
        try
        {
            var xml = new XmlDocument();
            xml.Load(RutaConexionesDat());

            var conexiones = new List<Conexion>();
            foreach (XmlNode nodo in xml.DocumentElement!.ChildNodes)
            {
                string titulo = nodo.Attributes?.GetNamedItem("Nombre")?.Value;
                // An element with no Nombre attribute still counts and is listed under a default
                // title.
                if (titulo is null) titulo = "(Predeterminado)";
                string cadenaConexionEncriptada = nodo.Attributes?.GetNamedItem("CadenaConexion")?.Value;

                if (!string.IsNullOrWhiteSpace(cadenaConexionEncriptada)) cadenaConexionEncriptada = Encriptor.Decrypt(cadenaConexionEncriptada);
                // Elements whose string is missing, blank, or decrypts to blank are skipped rather
                // than added.
                if (string.IsNullOrWhiteSpace(cadenaConexionEncriptada)) continue;

                conexiones.Add(new Conexion()
                {
                    CadenaConexion = cadenaConexionEncriptada,
                    EsAdo = true,
                    Titulo = titulo
                });
            }
            return conexiones;
        }
        catch (Exception e)
        {
            LogHandler.LogError("Error al leer archivo de conexiones a la base de datos", e);
        }
        // Reached only after a logged error, so callers can tell null (failure) apart from an
        // empty list (file read but no usable entries).
        return null;
    }
}
