#!/bin/bash
# Starts the site, opens PatchRelease.aspx as a visitor and as signed-in executives, then stops it.
cd "$(dirname "$0")"
./start > /tmp/patchrelease-start.log 2>&1 &
trap "kill $!" EXIT
url=http://127.0.0.1:8080
passed=0 failed=0
check() {
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1: got '$2', want '$3'"; fi
}
# Signs in with the given form values and prints the hidden fields of the page it lands on.
fields() {
    curl -s -b '' -L "$@" $url/ExecutiveLogin.aspx |
        sed -n 's/.*id="ctl00_\([^"]*\)" name="[^"]*"\( value="\([^"]*\)"\)\? \/>.*/\1=\3/p' | paste -sd '|'
}
for i in $(seq 60); do
    case $(curl -s -o /dev/null -w '%{http_code}' $url/PatchRelease.aspx) in 000|502) sleep 1;; *) break;; esac
done

out=$(curl -s -o /dev/null -w '%{http_code} %header{location}' $url/PatchRelease.aspx)
check "visitor is sent to sign in" "${out%% *} ${out##*/}" "302 ExecutiveLogin.aspx"
check "visitor is not shown the page" "$(curl -s $url/PatchRelease.aspx | grep -c hdfUserName)" 0
check "all four values, decoded" "$(fields --data-urlencode 'ExecutiveUserName=Ann Lee, R&D' -d ExecutiveUserID=42 \
    -d TokenRights=PR%2CRL -d AppMode=Live)" "hdfUserName=Ann Lee, R&amp;D|hdfExecutive_id=42|TokenRights=PR,RL|hdfAppMode=Live"
check "no AppMode leaves its field empty" "$(fields -d ExecutiveUserName=Ann -d ExecutiveUserID=42 -d TokenRights=PR)" \
    "hdfUserName=Ann|hdfExecutive_id=42|TokenRights=PR|hdfAppMode="

echo "$passed passed, $failed failed"
[ $failed = 0 ]
