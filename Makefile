bin/UninstallLauncher.exe: src/UninstallLauncher.cs bin/记忆库.exe
	mcs -target:winexe -r:System.Windows.Forms.dll -out:$@ $<

bin/记忆库.exe: stubs/记忆库.cs
	mkdir -p bin && mcs -out:$@ $<

test: bin/UninstallLauncher.exe
	mcs -r:System.Windows.Forms.dll -out:bin/Test.exe tests/Test.cs
	xvfb-run -a mono bin/Test.exe
