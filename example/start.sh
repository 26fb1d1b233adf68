#!/usr/bin/env bash
# The start command: builds the game, starts the market stand-in (stubs/Market) on a free
# loopback port with the placeholder price file, and runs the example with http_proxy pointing
# at it. Commands come from standard input (see example/Program.cs); end them with quit or Ctrl+D.
set -euo pipefail
cd "$(dirname "$0")/.."
for project in example/Example.csproj stubs/Market/Market.csproj; do
  out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out" >&2; exit 1; }
done
log=$(mktemp)
dotnet stubs/Market/bin/Debug/net10.0/Market.dll 0 src/prices.txt >"$log" 2>&1 &
market=$!
trap 'kill $market $tail 2>/dev/null; rm -f "$log"' EXIT
tail=
for i in $(seq 100); do grep -q "listening" "$log" && break; sleep 0.1; done
port=$(sed -n 's/.*127\.0\.0\.1:\([0-9][0-9]*\).*/\1/p' "$log" | head -n 1)
tail -n +1 -f "$log" &
tail=$!
http_proxy="http://127.0.0.1:$port" dotnet example/bin/Debug/net10.0/Example.dll
