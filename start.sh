#!/usr/bin/env bash
# Builds and starts Protest under Mono.
set -e
cd "$(dirname "$0")"
dotnet build src/Protest.csproj -v q -nologo
# formMain writes to this key; Mono's registry starts empty.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/windows error reporting"
MONO_IOMAP=all exec mono src/bin/Debug/net48/Protest.exe "$@"
