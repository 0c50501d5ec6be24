# make: builds everything; make test: builds and runs the tests; make run: builds, creates the
# database when it is missing and starts the program (it needs a display).
CONFIG = Debug
BIN = EvneRex/bin/$(CONFIG)
TESTBIN = tests/EvneRex.Tests/bin/$(CONFIG)
DB = EvneRex.db
GINGY_FINGER ?= stubs/GingyAPI/finger.pgm

.PHONY: all test run

all:
	xbuild /nologo /verbosity:minimal /p:Configuration=$(CONFIG) EvneRex.sln
	gcc -Wall -shared -fPIC -o $(BIN)/libGingyAPI.so stubs/GingyAPI/GingyAPI.c
	cp $(BIN)/libGingyAPI.so $(TESTBIN)/

test: all
	cd $(TESTBIN) && xvfb-run -a nunit-console -nologo -noshadow EvneRex.Tests.dll

run: all
	test -f $(DB) || sqlite3 $(DB) < EvneRex/schema.sql
	GINGY_FINGER=$(GINGY_FINGER) mono $(BIN)/EvneRex.exe

