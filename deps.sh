#!/usr/bin/env bash
# Installs from Debian what the program and its tests need off Windows: Mono, libgdiplus, Xvfb and xauth.
set -euo pipefail
missing=$(for p in mono-devel libgdiplus xvfb xauth; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
