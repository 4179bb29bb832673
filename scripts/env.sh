# Environment of every run and test: German culture (the code writes SQL dates and numbers with it)
# and Windows paths mapped by Mono.
export LANG=de_DE.UTF-8 LC_ALL=de_DE.UTF-8 MONO_IOMAP=all
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 DOTNET_CLI_UI_LANGUAGE=en
