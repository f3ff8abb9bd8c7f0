#!/bin/sh
# Builds the stand-ins, the resource, the program and its tests into bin/.
set -e
mkdir -p bin
for a in utopiatHost utopiatControl ProduireCore; do
    mcs -sdk:4.8 -target:library -r:System.Windows.Forms -out:bin/$a.dll stubs/$a.cs
done
resgen src/公差計算.resx bin/公差計算.resources
mcs -sdk:4.8 -target:winexe -r:System.Windows.Forms -r:bin/utopiatHost.dll -r:bin/ProduireCore.dll \
    -resource:bin/公差計算.resources,公差計算.resources -out:bin/公差計算.exe src/MainClass.cs
mcs -sdk:4.8 -r:System.Windows.Forms -out:bin/test.exe tests/Test.cs
