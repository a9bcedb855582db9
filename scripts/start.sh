#!/usr/bin/env bash
# Starts the installer with stubs/ first on PATH. As root it first installs and builds, and
# registers the licence monitor stand-in in Mono's HKLM when no licence monitor is registered.
set -euo pipefail
cd "$(dirname "$0")/.."
if [ "$(id -u)" = 0 ]; then
    bash scripts/setup.sh >/dev/null
    KEY=/etc/mono/registry/LocalMachine/software/gartenia/dklicence
    if ! grep -qs 'name="DKLicenceMonitor"' "$KEY/values.xml"; then
        VALUE="<value name=\"DKLicenceMonitor\" type=\"string\">$PWD/stubs/DKLicenceMonitor</value>"
        mkdir -p "$KEY"
        if [ -f "$KEY/values.xml" ]; then
            sed -i "s|</values>|$VALUE\n</values>|" "$KEY/values.xml"
        else
            printf '<values>\n%s\n</values>\n' "$VALUE" > "$KEY/values.xml"
        fi
    fi
fi
PATH="$PWD/stubs:$PATH" exec mono src/bin/Debug/net48/QUAVENOR.exe "$@"
