#!/usr/bin/env bash
# Starts the soft-service stand-in and the example host under Mono; the stand-in stops when the example ends.
cd "$(dirname "$0")/.."
mono stubs/soft-service/bin/Debug/net48/SoftServiceStandIn.exe 18731 &
service=$!
trap 'kill $service' EXIT
for _ in $(seq 100); do
    (echo > /dev/tcp/127.0.0.1/18731) 2>/dev/null && break
    sleep 0.1
done
mono example/bin/Debug/net48/Example.exe
