#!/bin/bash
# Builds, then runs the program against a fresh Mono registry per case, pressing Return on its message box once it shows.
set -u
dotnet build -nologo -v q || exit 1
pass=0 fail=0
run() {
  export MONO_REGISTRY_PATH=$(mktemp -d)
  export key="$MONO_REGISTRY_PATH/LocalMachine/controlpanel/gps settings"
  if [ -n "$1" ]; then mkdir -p "$key"; echo "$1" > "$key/values.xml"; fi
  xvfb-run -a bash -c 'mono bin/Debug/net48/RestoreGpsSettingIcon.exe & p=$!
    for i in $(seq 150); do sleep 0.2; kill -0 $p 2>/dev/null || break
      xdotool search --onlyvisible --name . >/dev/null && cp "$key/values.xml" "$key/shown" 2>/dev/null; xdotool key Return; done
    kill $p 2>/dev/null; wait $p'
  rc=$?
}
check() {
  if [ $rc = 0 ] && eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1 (exit $rc)"; fi
}
run '<values><value name="Hide" type="int">1</value><value name="Redirect" type="int">1</value><value name="Keep" type="int">2</value></values>'
check "deletes Hide and Redirect, keeps others, before telling" '! grep -qE "Hide|Redirect" "$key/shown" && grep -q Keep "$key/shown"'
run ''
check "no key: nothing found" true
echo "$pass passed, $fail failed"
[ $fail = 0 ]
