#!/usr/bin/env bash
# Stand-in for a real TLS certificate: makes a self-signed certificate for localhost
# (CN=localhost, SAN DNS:localhost, IP:127.0.0.1) and trusts it system-wide, so the identity
# stand-in (stubs/Identity) and the server can both serve HTTPS and .NET HttpClient (JwtBearer
# metadata) trusts them. Nothing is written into git: the files go to a folder outside it.
#
#   stubs/certs/make-cert.sh [target-dir]      (default: <repo>/.certs, ignored by git; run as root)
#
# Writes localhost.crt (PEM certificate), localhost.key (PEM key) and localhost.pfx (password in
# CERT_PASSWORD, default "torranex"). Kestrel then takes, e.g.:
#   Kestrel__Certificates__Default__Path=<dir>/localhost.pfx Kestrel__Certificates__Default__Password=torranex
# An existing certificate that is still valid for at least a day is kept (and re-trusted).
set -euo pipefail

DIR="${1:-$(cd "$(dirname "$0")/../.." && pwd)/.certs}"
PASS="${CERT_PASSWORD:-torranex}"
mkdir -p "$DIR"
chmod 700 "$DIR"

if ! { [ -f "$DIR/localhost.crt" ] && [ -f "$DIR/localhost.pfx" ] \
       && openssl x509 -in "$DIR/localhost.crt" -noout -checkend 86400 >/dev/null; }; then
    openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 825 \
        -keyout "$DIR/localhost.key" -out "$DIR/localhost.crt" \
        -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
        -addext "basicConstraints=critical,CA:FALSE" \
        -addext "keyUsage=critical,digitalSignature,keyEncipherment" \
        -addext "extendedKeyUsage=serverAuth" 2>/dev/null
    openssl pkcs12 -export -in "$DIR/localhost.crt" -inkey "$DIR/localhost.key" \
        -out "$DIR/localhost.pfx" -passout "pass:$PASS" -name localhost
    chmod 600 "$DIR/localhost.key" "$DIR/localhost.pfx"
fi

# Trust it system-wide (OpenSSL store that .NET, curl and friends read on Debian).
if [ "$(id -u)" = 0 ]; then
    cp "$DIR/localhost.crt" /usr/local/share/ca-certificates/torranex-localhost.crt
    update-ca-certificates >/dev/null 2>&1
else
    echo "not root: $DIR/localhost.crt was not added to the system trust store" >&2
fi

echo "$DIR/localhost.pfx"
