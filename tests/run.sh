#!/usr/bin/env bash
# Builds each program, runs it with its Enters on standard input, and checks its exit code and what it prints, in order.
cd "$(dirname "$0")/.."
pass=0 fail=0
check() { # name, project, standard input, then the texts its output holds in that order
  local name=$1 project=$2 input=$3 out; shift 3
  if ! out=$(dotnet build -v q "$project" 2>&1); then
    echo "FAIL $name: build failed"; echo "$out"; ((fail++)); return
  fi
  out=$'\n'$(printf "$input" | dotnet run --no-build --project "$project" 2>&1)
  local code=$? all=$out text
  [ "$code" -eq 0 ] || { echo "FAIL $name: exit code $code"; echo "$out"; ((fail++)); return; }
  for text; do
    [[ $out == *"$text"* ]] || { echo "FAIL $name: '$text' missing or out of order"; echo "$all"; ((fail++)); return; }
    out=${out#*"$text"}
  done
  echo "ok $name"; ((pass++))
}
check ExcSample 001_part/src/ExcSample.csproj '' \
  $'\nWystąpił wyjątek System.ArgumentException: ' 'at Advanced.NET.Debugging.Chapter2.ExcSample.Func(Int32 a)'
check Simple 002_Chapter2/src/BookProjects/Chapter2/Chapter2.csproj '\n' 'Welcome to Advanced .NET Debugging!'
check Monitor 003_Monitor/src/Monitor/Monitor.csproj '\n\n\n\n\n\n' 'Press any key to acquire locks' \
  'Lock 1 has been acquired' 'Lock 2 has been acquired' 'Press any key to release locks' 'Press any key to exit'
echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
