#!/usr/bin/env bash
# PodLift on Debian with Mono:
#   podlift.sh test                          install what is missing, build, run the tests
#   podlift.sh start                         install what is missing, build, start PodLift in the current folder
#   podlift.sh ipod LETTER NAME LISTING      lay out an iPod (the stand-in) as drive LETTER in the current folder
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bin=bin/Debug/net48

prepare() {
	local missing=""
	command -v mcs >/dev/null || missing="$missing mono-devel"
	command -v xvfb-run >/dev/null || missing="$missing xvfb"
	command -v xauth >/dev/null || missing="$missing xauth"
	[ "$1" != start ] || command -v xchm >/dev/null || missing="$missing xchm"
	if [ -n "$missing" ]; then
		apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
	fi
	dotnet build "$here/PodLift.slnx" -nologo -v q
}

case "${1:-}" in
test)
	prepare test
	cd "$here"
	MONO_IOMAP=all xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/PodLift.Tests/$bin/PodLift.Tests.dll
	;;
start)
	prepare start
	mono "$here/stubs/QuickTime/$bin/QuickTimeRegistration.exe"
	export MONO_IOMAP=all MONO_HELP_VIEWER="$here/stubs/HelpViewer/help-viewer.sh"
	if [ -n "${DISPLAY:-}" ]; then
		exec mono "$here/PodLift/$bin/PodLift.exe"
	fi
	exec xvfb-run -a mono "$here/PodLift/$bin/PodLift.exe"
	;;
ipod)
	prepare ipod
	exec mono "$here/stubs/iPod/$bin/iPod.exe" "${@:2}"
	;;
*)
	sed -n '2,5p' "$0"
	exit 2
	;;
esac
