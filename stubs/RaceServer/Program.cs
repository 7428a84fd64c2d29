// A working replacement of the app's race-events and tracking servers, for running on this machine (a stand-in).
// Usage: dotnet run --project stubs/RaceServer -- --urls http://127.0.0.1:5080
RaceServer.RaceServerHost.Create(args).Run();
