#!/usr/bin/env bash
# Runs a command while the DentalXChange stand-in (a local stand-in, not the real service) answers on
# https://127.0.0.1:$DXC_PORT. Build the solution first. The command sees DXC_ADDRESS (the stand-in's
# endpoint), DXC_KEY_FILE (the key file for the stand-in's credentials) and SSL_CERT_FILE (the
# stand-in's certificate, the only one it trusts); the stand-in is stopped afterwards, also on failure.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
export DXC_PORT=5871

if ! command -v openssl >/dev/null; then
  apt-get update -qq && apt-get install -y -qq openssl >/dev/null
fi

work=$(mktemp -d)
standin=
cleanup() { [ -n "$standin" ] && kill "$standin" 2>/dev/null; rm -rf "$work"; }
trap cleanup EXIT

openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost \
  -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
  -keyout "$work/localhost.key" -out "$work/localhost.pem" 2>/dev/null

(cd "$here" && exec dotnet bin/Debug/net10.0/DentalXChange.dll --urls "https://127.0.0.1:$DXC_PORT" \
  --Kestrel:Certificates:Default:Path "$work/localhost.pem" \
  --Kestrel:Certificates:Default:KeyPath "$work/localhost.key") >"$work/standin.log" 2>&1 &
standin=$!

for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$DXC_PORT") 2>/dev/null && break
  kill -0 "$standin" 2>/dev/null || { cat "$work/standin.log" >&2; exit 1; }
  sleep 0.2
done

export DXC_ADDRESS="https://localhost:$DXC_PORT/dws/DwsService"
export DXC_KEY_FILE="$here/standin.key"
SSL_CERT_FILE="$work/localhost.pem" "$@"
