#!/usr/bin/env bash
# Builds the add-in and its tests, and runs the tests under mono inside xvfb-run.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build tests
# A dialog left open by a failing test would wait forever: the run is cut off after ten minutes.
timeout 600 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/OfficeBySquare.Tests.dll -parallel none
