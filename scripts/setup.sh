#!/usr/bin/env bash
# Installs what the build, the tests and the start need (as root), then builds everything.
set -euo pipefail
cd "$(dirname "$0")/.."
PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-system-xml-linq4.0-cil
  libmono-system-io-compression-filesystem4.0-cil xvfb xauth"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
dotnet build tests/QUAVENOR.Tests/QUAVENOR.Tests.csproj
