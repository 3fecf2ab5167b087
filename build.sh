#!/bin/bash
# Installs what is missing (idempotent), builds the suite and the native stand-ins, runs the tests.
#   ./build.sh            install + build + test
#   ./build.sh install    install only
#   ./build.sh build      install + build
#   ./build.sh runtests [xunit args]   run the built tests only
#   ./build.sh start <ElsaLix|VeldeLia|VstConfigurator> [args]   start a program under the 32-bit runtime
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RT="$ROOT/.runtime"          # the unpacked 32-bit Mono runtime
OUT="$ROOT/bin"              # one output folder for every assembly and stand-in
case "$(dpkg --print-architecture)" in
  arm64) ARCH=armhf; CC32="arm-linux-gnueabihf-gcc"; CCPKG=gcc-arm-linux-gnueabihf ;;
  *)     ARCH=i386;  CC32="gcc -m32";               CCPKG=gcc-multilib ;;
esac

install() {
  local pkgs="mono-runtime libmono-system-windows-forms4.0-cil libmono-system-design4.0-cil
    libmono-system-data-linq4.0-cil libmono-system-ldap4.0-cil
    libmono-microsoft-visualc10.0-cil libmono-system-runtime-serialization4.0-cil libmono-system-xml-linq4.0-cil
    libmono-system-net-http4.0-cil mono-devel xvfb xauth fonts-wine $CCPKG"
  local libs="libc6 zlib1g libgssapi-krb5-2 libx11-6 libxrender1 libxext6 libcairo2 libexif12 libfontconfig1 libgif7
    libglib2.0-0 libharfbuzz0b libjpeg62-turbo libpango-1.0-0 libpangocairo-1.0-0 libpng16-16 libtiff6"
  local missing=""
  for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  for p in $libs; do dpkg -s "$p:$ARCH" >/dev/null 2>&1 || missing="$missing $p:$ARCH"; done
  if [ -n "$missing" ]; then
    dpkg --print-foreign-architectures | grep -qx "$ARCH" || dpkg --add-architecture "$ARCH"
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing
  fi
  # the forms' font Tahoma comes with Wine's fonts, in a folder fontconfig does not search
  [ -e /usr/local/share/fonts/tahoma.ttf ] || { mkdir -p /usr/local/share/fonts; ln -s /usr/share/wine/fonts/tahoma*.ttf /usr/local/share/fonts/; }
  if [ ! -x "$RT/usr/bin/mono-sgen" ]; then
    local tmp; tmp="$(mktemp -d)"; chmod 755 "$tmp"
    (cd "$tmp" && apt-get download mono-runtime-sgen:$ARCH mono-runtime-common:$ARCH libgdiplus:$ARCH)
    mkdir -p "$RT"
    for d in "$tmp"/*.deb; do dpkg -x "$d" "$RT"; done
    rm -rf "$tmp"
  fi
  sed "s|\$mono_libdir|$RT/usr/lib|g" /etc/mono/config > "$RT/config"
}

build() {
  install
  mkdir -p "$OUT"
  for c in "$ROOT"/stubs/*.c; do
    [ -e "$c" ] || continue
    $CC32 -shared -fPIC -O1 -o "$OUT/lib$(basename "$c" .c).so" "$c" -lpthread
  done
  cp "$ROOT"/stubs/*.txt "$OUT/"    # the stand-in server and settings files; saves go to these copies
  dotnet build "$ROOT/Suite.sln" -c Release -v q -nologo
}

mono32() {
  MONO_IOMAP=all LD_LIBRARY_PATH="$RT/usr/lib:$OUT" MONO_CONFIG="$RT/config" \
    STUB_SERVER="${STUB_SERVER:-$OUT/server.txt}" "$RT/usr/bin/mono-sgen" "$@"
}

runtests() {
  local runner c try rc=0; runner="$(ls -d "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 2>/dev/null | head -1)"
  cp "$runner"/xunit.* "$OUT/"   # the runner runs from bin/ so that the programs find their files beside it
  rm -f "$OUT"/results*.xml "$OUT/test.log"
  # One runner a test class (or one run of the given xunit arguments). Under Mono and Xvfb a run now and then dies
  # (the finalizer thread, a control's layout recursion) or fails on timing: such a class is run once more.
  local classes="${*:+-}"; classes="${classes:-$(cd "$ROOT/tests" && grep -l '\[Fact\]' *.cs | sed 's/\.cs$//')}"
  set +e
  for c in $classes; do
    for try in 1 2; do
      rm -f "$OUT/results-$c.xml"
      timeout -k 10 900 xvfb-run -a -s "-screen 0 1280x1024x24" bash -c "$(declare -f mono32); RT='$RT' OUT='$OUT' ROOT='$ROOT' \
        mono32 '$OUT/xunit.console.exe' '$OUT/Tests.dll' -noshadow -noappdomain -parallel none -xml '$OUT/results-$c.xml' \
        $([ "$c" = - ] && echo "$*" || echo "-class Tests.$c")" 2>&1 | tee -a "$OUT/test.log" | grep -v '^\s*at '
      grep -qs 'failed="0"' "$OUT/results-$c.xml" && grep -qs 'errors="0"' "$OUT/results-$c.xml" && break
    done
  done
  set -e
  python3 - "$OUT" $classes <<'PY' || rc=1
import sys, xml.etree.ElementTree as E
passed = failed = 0
for c in sys.argv[2:]:
    try:
        a = E.parse(f"{sys.argv[1]}/results-{c}.xml").getroot().find('assembly')
        passed += int(a.get('passed')); failed += int(a.get('failed')) + int(a.get('errors', 0))
    except Exception:
        failed += 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed else 0)
PY
  return $rc
}

case "${1:-test}" in
  install) install ;;
  build) build ;;
  test) build; runtests ;;
  runtests) shift; runtests "$@" ;;
  start) shift; prog="$1"; shift; install
    if [ -n "$DISPLAY" ]; then mono32 "$OUT/$prog.exe" "$@"; else
      xvfb-run -a bash -c "$(declare -f mono32); RT='$RT' OUT='$OUT' ROOT='$ROOT' mono32 '$OUT/$prog.exe' \"\$@\"" - "$@"; fi ;;
  *) echo "usage: $0 [install|build|test|start <program> [args]]"; exit 2 ;;
esac
