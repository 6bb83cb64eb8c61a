#!/usr/bin/env bash
# One entry point for everything: ./run.sh test | quavero | server | example
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
cd "$ROOT"
# What this script starts in the background ends with it.
PIDS=""
trap 'kill $PIDS 2>/dev/null || true' EXIT

# The Windows API stand-in (stubs/win32), mapped for every assembly through MONO_CONFIG.
build_win32() {
  mkdir -p "$ROOT/.build"
  gcc -shared -fPIC -O2 -o "$ROOT/.build/libwin32.so" "$ROOT/stubs/win32/win32.c" -lX11
  sed '/<\/configuration>/d' /etc/mono/config > "$ROOT/.build/mono-config"
  # Mono matches these names case-sensitively; SkinComboBox names user32.DLL.
  for dll in user32.dll user32.DLL gdi32.dll kernel32.dll; do
    echo "  <dllmap dll=\"$dll\" target=\"$ROOT/.build/libwin32.so\" os=\"!windows\"/>" >> "$ROOT/.build/mono-config"
  done
  echo "</configuration>" >> "$ROOT/.build/mono-config"
  export MONO_CONFIG="$ROOT/.build/mono-config"
}

# The server stand-in's data file: a copy under .build/ (outside git), made once.
server_data() {
  mkdir -p "$ROOT/.build"
  [ -f "$ROOT/.build/rfsdata.json" ] || cp "$ROOT/stubs/RfsServer/data.json" "$ROOT/.build/rfsdata.json"
}

# Xvfb when there is no display.
need_display() {
  if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    PIDS="$PIDS $!"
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
  server)
    # The key-management server stand-in on loopback, with a data file kept under .build/ (outside git).
    dotnet build stubs/RfsServer/RfsServer.csproj -c Release
    server_data
    exec mono stubs/RfsServer/bin/Release/net48/RfsServer.exe 8090 "$ROOT/.build/rfsdata.json"
    ;;
  example)
    build_win32
    need_display
    dotnet build CCWin/Example/Example.csproj -c Release
    mono CCWin/Example/bin/Release/net48/CCWin.Example.exe
    ;;
  quavero)
    build_win32
    need_display
    dotnet build QUAVERO.sln -c Release
    # The server stand-in (stubs/RfsServer) on 127.0.0.1:8090, where QUAVERO's SERVERURL points, unless one runs.
    if ! (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null; then
      server_data
      mono stubs/RfsServer/bin/Release/net48/RfsServer.exe 8090 "$ROOT/.build/rfsdata.json" > "$ROOT/.build/server.log" &
      PIDS="$PIDS $!"
      until grep -q "^listening" "$ROOT/.build/server.log"; do sleep 0.2; done
    fi
    # QUAVERO writes data.bin to the current folder, so it runs from its own.
    cd "$ROOT/QUAVERO/bin/Release/net48"
    mono QUAVERO.exe
    ;;
  *)
    echo "usage: ./run.sh test|quavero|server|example" >&2
    exit 2
    ;;
esac
