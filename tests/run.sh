#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, reaching the outside hosts through the
# stand-in server (http_proxy), with the program's registry and files in a scratch home.
# Each test runs in a process of its own, as the program does: Mono's web client and forms
# carry state from one test to the next. A test that hangs fails after three minutes.
set -e
cd "$(dirname "$0")/.."
if [ -z "$CLNOTIFIER_TESTS_UNDER_XVFB" ]; then
  dotnet build CLNotifier.slnx
  export HOME="$(mktemp -d)"
  mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
  export http_proxy=http://127.0.0.1:18088 no_proxy=127.0.0.1,localhost
  # the folders every Windows names, which frmSettings reads
  exec xvfb-run -a -s "-screen 0 1280x1024x24" env CLNOTIFIER_TESTS_UNDER_XVFB=1 \
    "ProgramFiles=C:\\Program Files" "ProgramFiles(x86)=C:\\Program Files (x86)" bash "$0" "$@"
fi
passed=0; failed=0
for test in $(dotnet test tests/CLNotifier.Tests --no-build --list-tests | sed -n 's/^    //p' | grep -- "${1:-.}"); do
  if dotnet test tests/CLNotifier.Tests --no-build --blame-hang-timeout 3min --blame-hang-dump-type none --filter "FullyQualifiedName=$test" > "$HOME/test.log" 2>&1; then
    passed=$((passed + 1)); echo "passed: $test"
  else
    failed=$((failed + 1)); echo "FAILED: $test"; cat "$HOME/test.log"
  fi
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
