#!/usr/bin/env bash
# One entry point for everything: ./run.sh test | quavero | server | example
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
cd "$ROOT"

# The Windows API stand-in (stubs/win32), mapped for every assembly through MONO_CONFIG.
build_win32() {
  mkdir -p "$ROOT/.build"
  gcc -shared -fPIC -O2 -o "$ROOT/.build/libwin32.so" "$ROOT/stubs/win32/win32.c" -lX11
  sed '/<\/configuration>/d' /etc/mono/config > "$ROOT/.build/mono-config"
  for dll in user32.dll gdi32.dll kernel32.dll; do
    echo "  <dllmap dll=\"$dll\" target=\"$ROOT/.build/libwin32.so\" os=\"!windows\"/>" >> "$ROOT/.build/mono-config"
  done
  echo "</configuration>" >> "$ROOT/.build/mono-config"
  export MONO_CONFIG="$ROOT/.build/mono-config"
}

# Xvfb when there is no display.
need_display() {
  if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
  fi
}

case "${1:-}" in
  test)
    build_win32
    need_display
    dotnet build QUAVERO.sln -c Release
    dotnet test QUAVERO.sln -c Release --no-build
    ;;
  quavero)
    build_win32
    need_display
    dotnet build QUAVERO.sln -c Release
    # The server stand-in (stubs/RfsServer) is started here, before the program, by a later change.
    # QUAVERO writes data.bin to the current folder, so it runs from its own.
    cd "$ROOT/002_QUAVERO/bin/Release/net48"
    mono QUAVERO.exe
    ;;
  *)
    echo "usage: ./run.sh test|quavero|server|example" >&2
    exit 2
    ;;
esac
