#!/usr/bin/env bash
# Arranca TorraNex con sus stand-ins: certificado de localhost (stubs/certs), base de datos PostgreSQL
# (stubs/db/preparar-db.sh), servidor de identidad (stubs/Identity, https://localhost:5001) y api de quitar el fondo
# (stubs/QuitarFondo, http://localhost:5002), estos dos en segundo plano; luego el servidor en https://localhost:7001
# (entorno Development: Swagger y archivos estáticos de la compilación).
# Los argumentos pasan al servidor, p. ej.  ./start.sh --preparar-db true --sql-server localhost ...
# Ctrl+C detiene el servidor y los stand-ins que arrancó.
set -euo pipefail
cd "$(dirname "$0")"

bash stubs/certs/make-cert.sh >/dev/null
bash stubs/db/preparar-db.sh
trap 'kill "${PID_IDENTIDAD:-}" "${PID_QUITARFONDO:-}" 2>/dev/null || true' EXIT

LOG_IDENTIDAD="${TMPDIR:-/tmp}/torranex-identity.log"
if curl -fsS https://localhost:5001/.well-known/openid-configuration >/dev/null 2>&1; then
    echo "Servidor de identidad ya activo en https://localhost:5001"
else
    dotnet build stubs/Identity/Identity.csproj -nologo -v q >/dev/null
    dotnet stubs/Identity/bin/Debug/net10.0/Identity.dll --contentRoot "$PWD/stubs/Identity" >"$LOG_IDENTIDAD" 2>&1 &
    PID_IDENTIDAD=$!
    for _ in $(seq 1 120); do
        curl -fsS https://localhost:5001/.well-known/openid-configuration >/dev/null 2>&1 && break
        kill -0 "$PID_IDENTIDAD" 2>/dev/null || { cat "$LOG_IDENTIDAD" >&2; exit 1; }
        sleep 1
    done
    echo "Servidor de identidad en https://localhost:5001 (registro: $LOG_IDENTIDAD)"
fi

# Cualquier respuesta http (un GET a /api es 405) dice que la api ya escucha.
LOG_QUITARFONDO="${TMPDIR:-/tmp}/torranex-quitarfondo.log"
if curl -sS -o /dev/null http://localhost:5002/api 2>/dev/null; then
    echo "Api de quitar el fondo ya activa en http://localhost:5002"
else
    dotnet build stubs/QuitarFondo/QuitarFondo.csproj -nologo -v q >/dev/null
    dotnet stubs/QuitarFondo/bin/Debug/net10.0/QuitarFondo.dll --contentRoot "$PWD/stubs/QuitarFondo" >"$LOG_QUITARFONDO" 2>&1 &
    PID_QUITARFONDO=$!
    for _ in $(seq 1 120); do
        curl -sS -o /dev/null http://localhost:5002/api 2>/dev/null && break
        kill -0 "$PID_QUITARFONDO" 2>/dev/null || { cat "$LOG_QUITARFONDO" >&2; exit 1; }
        sleep 1
    done
    echo "Api de quitar el fondo en http://localhost:5002 (registro: $LOG_QUITARFONDO)"
fi

# Stand-ins de la página del BCV (http://localhost:5003) y del terminal de marcaje (http://localhost:5004) para el
# ejemplo (ejemplo/); siguen activos al detener el servidor: bash stubs/stand-ins.sh parar
bash stubs/stand-ins.sh

ASPNETCORE_ENVIRONMENT=Development dotnet run --project 001_TorraNex --launch-profile https -- "$@"
