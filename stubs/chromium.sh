#!/bin/sh
# Launcher stand-in for the browser path (btnSetGooglePath): Debian's chromium refuses to start as root without --no-sandbox, which initChrome doesn't add.
exec /usr/bin/chromium --no-sandbox "$@"
