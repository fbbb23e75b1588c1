#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, reaching the outside hosts through the
# stand-in server (http_proxy), with the program's registry and files in a scratch home.
set -e
cd "$(dirname "$0")/.."
dotnet build CLNotifier.slnx
export HOME="$(mktemp -d)"
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
export http_proxy=http://127.0.0.1:18088 no_proxy=127.0.0.1,localhost
# the folders every Windows names, which frmSettings reads
xvfb-run -a -s "-screen 0 1280x1024x24" env "ProgramFiles=C:\\Program Files" "ProgramFiles(x86)=C:\\Program Files (x86)" \
  dotnet test tests/CLNotifier.Tests --no-build "$@"
