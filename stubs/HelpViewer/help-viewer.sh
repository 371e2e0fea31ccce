#!/bin/sh
# Stand-in for Windows' help viewer: Mono's Help.ShowHelp starts the program that MONO_HELP_VIEWER
# names with the .chm's path, which keeps a Windows backslash; turned into slashes, it is opened
# with Debian's xchm.
exec xchm "$(printf '%s' "$1" | tr '\\' '/')"
