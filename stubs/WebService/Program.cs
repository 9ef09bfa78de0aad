// Stand-in for the SCADA web service: entry point of the stand-alone server.
WebService.FarmServer.Create(args).Run();
