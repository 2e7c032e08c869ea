#!/usr/bin/env bash
# Starts the program as its users do, against the BFF stand-in: builds, starts stubs/BffServer on
# 127.0.0.1:${BFF_PORT:-5000} (and stubs/FdsServer beside it), then DosingChecker.exe in run/, the working folder: under Mono the
# program's C:\Velnelin\... paths (ParamDosing.xml, logs) are file names there. In the connect-server dialog enter the
# URL http://127.0.0.1:5000/ (the seed's account is in the README). Without a display: xvfb-run -a ./start.sh
set -e
cd "$(dirname "$0")"
dotnet build DosingChecker.sln
port=${BFF_PORT:-5000}
mono stubs/BffServer/bin/Debug/net48/BffServer.exe "$port" &
bff=$!
# the FDS SOAP stand-in on ${FDS_PORT:-BFF port + 100}; the program's fdsCoopUrl setting points at it (README)
mono stubs/FdsServer/bin/Debug/net48/FdsServer.exe "${FDS_PORT:-$((port + 100))}" &
fds=$!
trap 'kill $bff $fds' EXIT
mkdir -p run
# the program's Windows font families, mapped to the IPA Gothic fonts (fonts-ipafont-gothic)
export FONTCONFIG_FILE="$PWD/fonts.conf"
cd run
# the program in Japanese (Mono takes its current culture, ja-JP, from LANG), as its users run it
LANG=ja_JP.UTF-8 mono ../DosingChecker/bin/Debug/net48/DosingChecker.exe
