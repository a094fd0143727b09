#!/usr/bin/env bash
# Runs the built Program.exe under mono, each case in a fresh working folder, with a registry of the test's own.
set -u
exe=$(cd "$(dirname "$0")/.." && pwd)/bin/Debug/net48/Program.exe
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
export HOME=$tmp/home
SYS='C:\EGEDIT\SYSTEM'
passed=0; failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
run() { cwd=$(mktemp -d "$tmp/cwd.XXXX"); (cd "$cwd" && mono "$exe" "$@" >/dev/null 2>&1); }

# The values as Mono stores them under HKEY_CURRENT_USER\Software\ValsaTec.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/valsatec"
{
  echo '<values>'
  for m in IR IPC IGIS IEDITOR; do echo "<value name=\"WorkPath_$m\" type=\"string\">$tmp/work/$m</value>"; done
  echo '</values>'
} > "$HOME/.mono/registry/CurrentUser/software/valsatec/values.xml"

run EDITOR x
check "EDITOR creates the system folder" '[ -d "$cwd/$SYS" ]'

for m in IR ipc IGIS; do
  run CreateUserFolder "$m"
  check "CreateUserFolder $m creates its registry folder" '[ -d "$tmp/work/${m^^}" ]'
done

run CreateUserFolder IEDITOR
check "CreateUserFolder IEDITOR creates only the system folder" '[ -d "$cwd/$SYS" ] && [ ! -e "$tmp/work/IEDITOR" ]'

run CreateUserFolder OTHER
check "an unknown module creates nothing" '[ -z "$(ls -A "$cwd")" ]'

run EDITOR; rc=$?
check "EDITOR alone exits non-zero" '[ "$rc" -ne 0 ]'

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
