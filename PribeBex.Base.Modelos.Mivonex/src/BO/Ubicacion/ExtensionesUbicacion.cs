/*
 * Converts between a GeoLocalizacion model with decimal latitude and longitude and a
 * NetTopologySuite Point. It also fills the names and titles of an EstadoMunicipioParroquia by
 * looking up its country, state, municipality and parish codes in the database. The lookup walks
 * that hierarchy top down, filtering each query by the ids of the levels already found, and
 * returns false at the first code with no matching row.
 */
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Dto.Mivonex.Models.GeoLocalizacion;
using PribeBex.Dto.Mivonex.Mivonex.BO.Ubicacion;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ubicacion;

public static class ExtensionesUbicacion
{
	public static Point? GetLocation(GeoLocalizacion? geoLocalizacionModel)
	{
		if (geoLocalizacionModel != null)
		{
			var geoLocalizacion = geoLocalizacionModel;
			// Coordinate takes X then Y, so longitude goes first and latitude second; SRID 4326
			// marks the values as WGS 84 degrees.
			return new Point(new Coordinate(
				(double)geoLocalizacion.Longitud,
				(double)geoLocalizacion.Latitud))
			{
				SRID = 4326
			};
		}
		return null;
	}
	
	public static GeoLocalizacion? GetGeoLocalizacionModel(Point? point)
	{
		if (point != null)
		{
			var geoLocalizacion = point;
			// Maps back with Y as Latitud and X as Longitud, and copies the point's own SRID
			// instead of assuming 4326.
			return new GeoLocalizacion
			{ 
				Latitud = (decimal)geoLocalizacion.Y, 
				Longitud = (decimal)geoLocalizacion.X,
				SRID = geoLocalizacion.SRID
			};
		}
		return null;
	}
	
	public static async Task<bool> CompletarUbicacion(
	this EstadoMunicipioParroquia estadoMunicipioParroquia,
	DataContext.Mivonex.EntitiesInv.MivonexInvContext contextoDb,
	CancellationToken cancellationToken = default)
	{
		// Clears every derived field first, so after a false return only the levels resolved
		// before the failure are filled, with no values left from an earlier call.
		estadoMunicipioParroquia.TituloEstado = null;
		estadoMunicipioParroquia.TituloMunicipio = null;
		estadoMunicipioParroquia.TituloParroquia = null;
		estadoMunicipioParroquia.NombrePais = null;
		estadoMunicipioParroquia.NombreEstado = null;
		estadoMunicipioParroquia.NombreMunicipio = null;
		estadoMunicipioParroquia.NombreParroquia = null;
		bool todoOk = true;
		
		// The country code is required; if no country row matches, nothing below it is looked up.
		var pais = await contextoDb.DireccionesPaises
			.FirstOrDefaultAsync(
				x => 
					x.IdPais == estadoMunicipioParroquia.CodigoPais, 
				cancellationToken: 
				cancellationToken);
		if (pais == null)
		{
			return false;
		}
		
		estadoMunicipioParroquia.NombrePais = pais.NombreCorto;
		
		DireccionesEstados? estado = null;
		DireccionesMunicipios? municipio = null;
		DireccionesParroquias? parroquia = null;

		// A blank state code skips all lower levels and still returns true; likewise a blank
		// municipality code skips the parish, leaving the parish fields null.
		if (
			!string.IsNullOrWhiteSpace(
				estadoMunicipioParroquia.CodigoEstado))
		{
			estado = await 
					contextoDb
					.DireccionesEstados
					.FirstOrDefaultAsync(
						x =>
							x.IdPais == pais.IdPais &&
							x.IdEstado == estadoMunicipioParroquia.CodigoEstado,
						cancellationToken: cancellationToken);
			if (estado == null)
			{
				return false;
			}
			
			estadoMunicipioParroquia.NombreEstado = estado.Nombre;
			// The title is label, space, then name, so an Etiqueta of "Estado" and a Nombre of
			// "Lara" give "Estado Lara".
			estadoMunicipioParroquia.TituloEstado = $"{estado.Etiqueta} {estado.Nombre}";
			
			if(
				!string.IsNullOrWhiteSpace(estadoMunicipioParroquia.CodigoMunicipio))
			{
				municipio = await 
					contextoDb.DireccionesMunicipios
					.FirstOrDefaultAsync(
						x => 
							x.IdPais == pais.IdPais &&
							x.IdEstado == estado.IdEstado &&
							x.IdMunicipio == estadoMunicipioParroquia.CodigoMunicipio,
						cancellationToken: cancellationToken);
				if (municipio == null)
				{
					return false;
				}
				
				estadoMunicipioParroquia.NombreMunicipio = municipio.Nombre;
				estadoMunicipioParroquia.TituloMunicipio = $"{municipio.Etiqueta} {municipio.Nombre}";
				
				if(
					!string.IsNullOrWhiteSpace(
						estadoMunicipioParroquia.CodigoParroquia))
				{
					parroquia = await contextoDb.DireccionesParroquias
						.FirstOrDefaultAsync(
							x => x.IdPais == pais.IdPais
							&& x.IdEstado == estado.IdEstado
							&& x.IdMunicipio == municipio.IdMunicipio 
							&& x.IdParroquia == estadoMunicipioParroquia.CodigoParroquia,
							cancellationToken: cancellationToken);
					
					if (parroquia == null)
					{
						return false;
					}
					
					estadoMunicipioParroquia.NombreParroquia = parroquia.Nombre;
					estadoMunicipioParroquia.TituloParroquia = $"{parroquia.Etiqueta} {parroquia.Nombre}";
				}
			}
		}

		// Reaching this line means every non-blank code matched a row.
		return todoOk;
	}
}
