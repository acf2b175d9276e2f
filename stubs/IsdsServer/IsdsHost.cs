/*
 * Builds the stand-in ISDS host: Kestrel with the certificate that setup.sh made, the Basic auth
 * check, and SoapCore endpoints for the library's own service contracts.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using SoapCore;

namespace IsdsServer;

public static class IsdsHost
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var certificates = Environment.GetEnvironmentVariable("ISDS_STUB_CERTS") ?? "/etc/isds-stub";
        var certificate = X509Certificate2.CreateFromPemFile(
            Path.Combine(certificates, "server.crt"), Path.Combine(certificates, "server.key"));
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            kestrel.Limits.MaxRequestBodySize = null;
            kestrel.Listen(IPAddress.Loopback, 443, listen => listen.UseHttps(certificate));
        });
        builder.Services.AddSingleton(new Store(Path.Combine(AppContext.BaseDirectory, "accounts.json")));
        builder.Services.AddSingleton<ZfoSigner>();
        builder.Services.AddHttpContextAccessor();
        builder.Services.AddSoapCore();
        builder.Services.AddScoped<AccessService>();
        builder.Services.AddScoped<InfoService>();
        builder.Services.AddScoped<OperationsService>();
        builder.Services.AddScoped<VodzService>();

        var app = builder.Build();
        var store = app.Services.GetRequiredService<Store>();
        app.Use(async (context, next) =>
        {
            // Only an HTTP Basic name and password are checked in this stub; ISDS also offers
            // logins by client certificate, which this host neither requests nor accepts.
            var account = Login(context.Request.Headers.Authorization.ToString(), store);
            if (account == null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                context.Response.Headers.WWWAuthenticate = "Basic realm=\"ISDS\"";
                return;
            }
            context.Items[nameof(Account)] = account;
            await next();
        });
        var soap11 = new SoapEncoderOptions { MessageVersion = MessageVersion.Soap11 };
        var soap12 = new SoapEncoderOptions { MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None) };
        ((IApplicationBuilder)app).UseSoapEndpoint<AccessService>("/DS/DsManage", soap11, SoapSerializer.XmlSerializer);
        ((IApplicationBuilder)app).UseSoapEndpoint<InfoService>("/DS/dx", soap11, SoapSerializer.XmlSerializer);
        ((IApplicationBuilder)app).UseSoapEndpoint<OperationsService>("/DS/dz", soap11, SoapSerializer.XmlSerializer);
        ((IApplicationBuilder)app).UseSoapEndpoint<VodzService>("/DS/vodz", soap12, SoapSerializer.XmlSerializer);
        return app;
    }

    private static Account? Login(string header, Store store)
    {
        if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            return null;
        try
        {
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim()));
            var colon = pair.IndexOf(':');
            return colon < 0 ? null : store.Login(pair[..colon], pair[(colon + 1)..]);
        }
        catch (FormatException)
        {
            return null;
        }
    }
}
