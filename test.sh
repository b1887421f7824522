#!/bin/sh
# Builds the adapter host, then pipes requests into it as the monitor does and checks the answers.
dotnet build src -o out -v q --nologo || exit 1
host=$PWD/out/AdapterHost.dll
cd "$(mktemp -d)" && printf 'ККТ-1\n0123456789\n' > kkt.txt
pass=0 fail=0
check() { # request, exit code, pattern of the answer
  answer=$(echo "$1" | dotnet "$host"); code=$?
  case "$code $answer" in
    "$2 "$3) pass=$((pass + 1)) ;;
    *) fail=$((fail + 1)); echo "FAIL $1: $code $answer" ;;
  esac
}
check '{"operation":"Probe","settings":{"manufacturer":"Atol","port":"kkt.txt"}}' 0 '{"probe":true,*'
check '{"operation":"Read","settings":{"manufacturer":"Poscenter","port":"kkt.txt"}}' 0 \
  '*"Poscenter","diagnosticStatus":"Ok",*0123456789"}}'
check '{"operation":"Read","settings":{"port":"none.txt"}}' 0 '*"NotConnected"*'
check null 2 '*"DriverError"*'
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
