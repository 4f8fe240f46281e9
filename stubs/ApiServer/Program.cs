// Stand-in for the app's backend: entry point; listens on http://localhost:5000 unless --urls says otherwise.
ApiServer.Server.Create(args).Run();
