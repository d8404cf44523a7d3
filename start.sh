#!/usr/bin/env bash
# Builds and starts the program with the vendor server's stand-in (see the README).
set -e
cd "$(dirname "$0")"
out=src/bin/Debug/net48
dotnet build src
dotnet build stubs/VendorServer
mono stubs/VendorServer/bin/Debug/net48/VendorServer.exe &
vendor=$!
trap 'kill $vendor' EXIT
export MONO_IOMAP=all lTflKqxOtP=1
# The publishing platform's pages: the stand-in's, on this machine.
mp=http://127.0.0.1:8080/mp
export YYTCHRYVgk=$mp/login DJQCMObGv=$mp/article YfRhCsDY=$mp/video ERrEwRrs=$mp/short
# The browser path dialog's filter (hidden key f_209) needs the form "description|pattern".
export f_209='f_209|*'
cd $out
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a mono 头条助手.exe; else mono 头条助手.exe; fi
