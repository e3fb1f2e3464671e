#!/bin/bash
# Builds the stand-ins into stubs/bin: the INI and pty libraries for LD_PRELOAD, and DeviceStub.exe.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/libinifile.so inifile.c
gcc -shared -fPIC -O2 -o bin/libptyshim.so ptyshim.c -ldl
dotnet build DeviceStub -o bin -nologo -v q
