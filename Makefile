# make: builds the program and its graph plug-in into bin/, the serial-line stand-in and the tests.
# make check: builds, then runs the tests under a virtual display.
# make run: builds, then starts the program (needs a display).
PACKAGES = $(or $(NUGET_PACKAGES),$(HOME)/.nuget/packages)
XUNIT = $(PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
PRELOAD = LD_PRELOAD=$(CURDIR)/bin/libmodemlines.so

all:
	dotnet build tests/Terminal3.Tests.csproj
	gcc -shared -fPIC -Wall -o bin/libmodemlines.so stubs/modemlines.c -ldl

check: all
	xvfb-run -a env $(PRELOAD) mono $(XUNIT) tests/bin/Terminal3.Tests.dll -noshadow

run: all
	$(PRELOAD) mono bin/Terminal3.exe

.PHONY: all check run
