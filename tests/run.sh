#!/usr/bin/env bash
# Builds the add-in and its tests, starts the by square service's stand-in with a test account on
# a free port, and runs the tests under mono inside xvfb-run.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build tests
dotnet build stubs/host
(cd stubs/bysquare-server && npm ci --no-audit --no-fund)

export BYSQUARE_USERNAME=test BYSQUARE_PASSWORD=test-password
export PORT=$(node -e 'const s = require("net").createServer().listen(0, "127.0.0.1", () => { console.log(s.address().port); s.close(); })')
export BYSQUARE_SERVER_URL=http://127.0.0.1:$PORT/api/generateQR
node stubs/bysquare-server/server.js &
server=$!
trap 'kill $server' EXIT
until (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do kill -0 $server; sleep 0.2; done

# A dialog left open by a failing test would wait forever: the run is cut off after ten minutes.
timeout 600 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/OfficeBySquare.Tests.dll -parallel none
