/*
 * Stand-in for the ISDS servers ws1/ws2: one HTTPS host on 127.0.0.1:443 (the names point here
 * after setup.sh) that checks HTTP Basic credentials and serves the four SOAP services that the
 * library calls. Tests start it in their own process through IsdsHost.Build.
 */
using IsdsServer;

var app = IsdsHost.Build(args);
app.Run();
