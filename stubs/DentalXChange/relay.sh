#!/usr/bin/env bash
# Runs the relay on a 270 request file against the DentalXChange stand-in (a stand-in, not the real
# service): builds quietly, puts the stand-in's settings next to the relay, starts the stand-in, runs
# the relay with the given arguments and stops the stand-in.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
relay="$here/../../src/dorbeTix.Relay.Svc/bin/Debug/net10.0"
log=$(mktemp)
trap 'rm -f "$log"' EXIT
dotnet build "$here/../../BackEnd.slnx" >"$log" 2>&1 || { cat "$log" >&2; exit 1; }
cp "$here/Endpoint.DentalXChange.SOAP.GEN.json" "$relay/"
"$here/with-standin.sh" dotnet "$relay/dorbeTix.Relay.Svc.dll" "$@"
