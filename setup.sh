#!/usr/bin/env bash
# Installs what this machine lacks to build, run and test Craigslist Notifier:
# Mono, Xvfb and Chromium from Debian's packages. Safe to run more than once.
set -e
need=""
command -v mono >/dev/null 2>&1 || need="$need mono-complete"
command -v xvfb-run >/dev/null 2>&1 || need="$need xvfb xauth"
command -v chromium >/dev/null 2>&1 || need="$need chromium"
# the tests click the running program's menus
command -v xdotool >/dev/null 2>&1 || need="$need xdotool"
if [ -n "$need" ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo="sudo"
  $sudo apt-get update
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $need
fi
# Windows always has this key; frmMain opens it without creating it
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
