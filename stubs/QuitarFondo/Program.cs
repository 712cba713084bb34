// Stand-in for the background-removal API that MediaFactory.QuitarFondoImagen calls (MediaFactory.UrlApiQuitarFondo,
// by default https://www.eliminafondo.com/api). It takes the request as that method sends it: POST /api, multipart
// with the image in "image", the output format in "format" (png, jpg) and "crop" (true/false), the key in the header
// X-Api-Key (refused when blank). The background is the colour found at the image's corners: from each corner, the
// pixels joined to it whose colour stays within QuitarFondo:Tolerancia of that corner's become transparent. crop=true
// trims the image to what is left; jpg has no transparency, so it is drawn on white.
using SkiaSharp;

var builder = WebApplication.CreateBuilder(args);
int tolerancia = builder.Configuration.GetValue("QuitarFondo:Tolerancia", 24);
var app = builder.Build();

app.MapPost("/api", async (HttpRequest peticion) =>
{
    if (string.IsNullOrWhiteSpace(peticion.Headers["X-Api-Key"]))
        return Results.Text("Falta la clave de la api (X-Api-Key).", statusCode: StatusCodes.Status401Unauthorized);
    if (!peticion.HasFormContentType)
        return Results.BadRequest("Se espera un formulario multipart.");

    var formulario = await peticion.ReadFormAsync();
    string formato = (formulario["format"].ToString() is { Length: > 0 } f ? f : "png").ToLowerInvariant();
    if (formato is not ("png" or "jpg" or "jpeg"))
        return Results.BadRequest($"Formato no admitido: {formato}.");
    if (formulario.Files["image"] is not { Length: > 0 } archivo)
        return Results.BadRequest("Falta la imagen (image).");

    using var flujo = archivo.OpenReadStream();
    using var codec = SKCodec.Create(flujo);
    // Con canal alfa, aunque la imagen no lo traiga (jpg, grises).
    using var imagen = codec is null ? null : SKBitmap.Decode(codec, codec.Info.WithColorType(SKColorType.Rgba8888).WithAlphaType(SKAlphaType.Premul));
    if (imagen is null)
        return Results.BadRequest("La imagen no se pudo leer.");

    QuitarFondo(imagen, tolerancia);
    var area = bool.TryParse(formulario["crop"], out bool recortar) && recortar ? AreaVisible(imagen) : new SKRectI(0, 0, imagen.Width, imagen.Height);

    using var salida = new SKBitmap(area.Width, area.Height, SKColorType.Rgba8888, SKAlphaType.Premul);
    using (var lienzo = new SKCanvas(salida))
    {
        lienzo.Clear(formato == "png" ? SKColors.Transparent : SKColors.White);
        lienzo.DrawBitmap(imagen, area, new SKRect(0, 0, area.Width, area.Height));
    }
    using var datos = salida.Encode(formato == "png" ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 90);
    return Results.File(datos.ToArray(), formato == "png" ? "image/png" : "image/jpeg");
});

app.Run();

// Relleno desde cada esquina: los píxeles unidos a ella y de color parecido al suyo quedan transparentes.
static void QuitarFondo(SKBitmap imagen, int tolerancia)
{
    int ancho = imagen.Width, alto = imagen.Height;
    var pixeles = imagen.Pixels;
    var visitados = new bool[pixeles.Length];
    foreach (int esquina in new[] { 0, ancho - 1, (alto - 1) * ancho, alto * ancho - 1 })
    {
        var fondo = pixeles[esquina];
        var pendientes = new Stack<int>();
        pendientes.Push(esquina);
        while (pendientes.TryPop(out int i))
        {
            if (visitados[i] || !Parecido(pixeles[i], fondo, tolerancia))
                continue;
            visitados[i] = true;
            int x = i % ancho;
            if (x > 0) pendientes.Push(i - 1);
            if (x < ancho - 1) pendientes.Push(i + 1);
            if (i >= ancho) pendientes.Push(i - ancho);
            if (i < pixeles.Length - ancho) pendientes.Push(i + ancho);
        }
    }
    for (int i = 0; i < pixeles.Length; i++)
        if (visitados[i])
            pixeles[i] = SKColors.Transparent;
    imagen.Pixels = pixeles;
}

static bool Parecido(SKColor a, SKColor b, int tolerancia) =>
    Math.Abs(a.Red - b.Red) <= tolerancia && Math.Abs(a.Green - b.Green) <= tolerancia &&
    Math.Abs(a.Blue - b.Blue) <= tolerancia && Math.Abs(a.Alpha - b.Alpha) <= tolerancia;

// El rectángulo de los píxeles que no son transparentes; la imagen entera si no queda ninguno.
static SKRectI AreaVisible(SKBitmap imagen)
{
    int izquierda = imagen.Width, arriba = imagen.Height, derecha = -1, abajo = -1;
    for (int y = 0; y < imagen.Height; y++)
        for (int x = 0; x < imagen.Width; x++)
            if (imagen.GetPixel(x, y).Alpha > 0)
            {
                izquierda = Math.Min(izquierda, x); derecha = Math.Max(derecha, x);
                arriba = Math.Min(arriba, y); abajo = Math.Max(abajo, y);
            }
    return derecha < 0 ? new SKRectI(0, 0, imagen.Width, imagen.Height) : new SKRectI(izquierda, arriba, derecha + 1, abajo + 1);
}
