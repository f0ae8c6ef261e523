// Stand-in for the Hertzbeat monitoring server, which cannot be had here: an in-memory HTTP API with
// only the routes that Jalrinix.HertzbeatSdk's interfaces name. It listens where --urls says
// (appsettings.json: http://127.0.0.1:1157) and signs in the one account of its settings.
HertzbeatServer.HertzbeatServerApp.Build(args).Run();
