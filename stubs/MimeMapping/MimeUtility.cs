/*
 * Stand-in for the MimeMapping package, which no registry here serves. GetMimeMapping hands the
 * lookup on to ASP.NET Core's FileExtensionContentTypeProvider and gives
 * application/octet-stream for an unknown extension.
 */
using Microsoft.AspNetCore.StaticFiles;

namespace MimeMapping;

public static class MimeUtility
{
    public const string UnknownMimeType = "application/octet-stream";

    private static readonly FileExtensionContentTypeProvider Provider = new();

    public static string GetMimeMapping(string fileName) =>
        Provider.TryGetContentType(fileName, out var contentType) ? contentType : UnknownMimeType;
}
