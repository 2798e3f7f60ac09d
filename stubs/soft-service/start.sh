#!/bin/sh
# Starts the soft-service stand-in under Mono on a loopback port (default 18731): start.sh [port]
exec mono "$(dirname "$0")/bin/Debug/net48/SoftServiceStandIn.exe" "$@"
