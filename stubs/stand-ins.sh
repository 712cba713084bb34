#!/usr/bin/env bash
# Arranca en segundo plano los stand-ins que no respondan ya: la api de quitar el fondo del servidor (stubs/QuitarFondo,
# http://localhost:5002) y, para el ejemplo (ejemplo/), la página del BCV (stubs/Bcv, http://localhost:5003) y el
# terminal de marcaje Hikvision (stubs/Hikvision, http://localhost:5004);
# espera a que respondan y los deja activos (registro y PID en ${TMPDIR:-/tmp}/torranex-<nombre>.log y .pid).
#   bash stubs/stand-ins.sh          los arranca
#   bash stubs/stand-ins.sh parar    detiene los que arrancó
set -euo pipefail
cd "$(dirname "$0")"

for par in QuitarFondo:5002 Bcv:5003 Hikvision:5004; do
    nombre=${par%:*}
    url="http://localhost:${par#*:}/"
    pid="${TMPDIR:-/tmp}/torranex-$nombre.pid"
    log="${TMPDIR:-/tmp}/torranex-$nombre.log"
    if [ "${1:-}" = parar ]; then
        if [ -f "$pid" ]; then kill "$(cat "$pid")" 2>/dev/null || true; rm -f "$pid"; fi
        continue
    fi
    # Cualquier respuesta vale: el terminal contesta 401 sin credenciales, la api de quitar el fondo 404.
    if curl -s -o /dev/null "$url"; then
        echo "$nombre ya activo en $url"
        continue
    fi
    dotnet build "$nombre/$nombre.csproj" -nologo -v q >/dev/null
    nohup dotnet "$nombre/bin/Debug/net10.0/$nombre.dll" --contentRoot "$PWD/$nombre" >"$log" 2>&1 &
    echo $! >"$pid"
    until curl -s -o /dev/null "$url"; do
        kill -0 "$(cat "$pid")" 2>/dev/null || { cat "$log" >&2; exit 1; }
        sleep 1
    done
    echo "$nombre en $url (registro: $log)"
done
