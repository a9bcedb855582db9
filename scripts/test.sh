#!/usr/bin/env bash
# Installs, builds and runs all tests under Xvfb, with stubs/ first on PATH.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
PATH="$PWD/stubs:$PATH" xvfb-run -a -s "-screen 0 1024x768x24" \
    mono "$RUNNER" tests/QUAVENOR.Tests/bin/Debug/net48/QUAVENOR.Tests.dll
