/*
 * Checks that ZfoSkeleton splits a signed ZFO into a skeleton plus its decoded attachments and
 * that Join rebuilds the original bytes exactly. Test files come from ZfoFiles, with attachment
 * Base64 written flat or wrapped in several layouts, and signed either as DER or as chunked BER.
 * Join gets attachments back through a lookup keyed by hash.
 */
using System.Security.Cryptography;
using Mirinex.ISDS.Zfo;
using Xunit;

namespace Mirinex.ISDS.Tests;

public sealed class ZfoSkeletonTests
{
    private static readonly byte[] First = RandomNumberGenerator.GetBytes(5000);
    /// <summary>
    /// 301 bytes leaves a remainder of 1 when divided by 3, so its Base64 ends in "==" padding.
    /// </summary>
    private static readonly byte[] Second = RandomNumberGenerator.GetBytes(301);

    private static string Key(byte[] attachment) => Convert.ToHexString(SHA256.HashData(attachment)).ToLowerInvariant();

    /// <summary>
    /// Yields null for any hash not among the given attachments, so Lookup() with none finds
    /// nothing.
    /// </summary>
    private static Func<string, byte[]?> Lookup(params byte[][] attachments) =>
        hash => attachments.FirstOrDefault(attachment => Key(attachment) == hash);

    /// <summary>Base64 wrapped at a width, with one separator, and optionally one after the last line.</summary>
    private static string Wrapped(byte[] data, int width, string separator, bool trailing)
    {
        var text = Convert.ToBase64String(data);
        // Ceiling division: First's 6668 Base64 characters at width 76 give (6668 + 75) / 76 = 88
        // lines, the last one shorter.
        var lines = Enumerable.Range(0, (text.Length + width - 1) / width)
            .Select(line => text.Substring(line * width, Math.Min(width, text.Length - line * width)));
        return string.Join(separator, lines) + (trailing ? separator : "");
    }

    [Theory]
    [InlineData(false, 0, "", false)]
    [InlineData(true, 0, "", false)]
    [InlineData(false, 76, "\n", false)]
    [InlineData(false, 64, "\r\n", true)]
    [InlineData(true, 76, "\n", true)]
    public void SplitAndJoin_RebuildTheExactFile(bool chunked, int width, string separator, bool trailing)
    {
        // Width 0 means unwrapped Base64, which also keeps Wrapped from dividing by zero.
        string Encode(byte[] data) => width == 0 ? Convert.ToBase64String(data) : Wrapped(data, width, separator, trailing);
        var zfo = ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Received, Encode(First), Encode(Second)), chunked);

        var split = ZfoSkeleton.TrySplit(zfo)!;

        Assert.Equal(chunked, zfo.AsSpan().IndexOf(new byte[] { 0x24, 0x80, 0x04, 0x82, 0x03, 0xE8 }) >= 0);
        Assert.Equal([First, Second], split.Attachments);
        Assert.Equal([Key(First), Key(Second)], ZfoSkeleton.GetAttachmentHashes(split.Skeleton));
        // The skeleton must leave out at least the first attachment's bytes.
        Assert.True(split.Skeleton.Length < zfo.Length - First.Length);
        Assert.Equal(zfo, ZfoSkeleton.Join(split.Skeleton, Lookup(First, Second)));
    }

    [Fact]
    public void TrySplit_GivesNullForAFileItCannotRebuild()
    {
        // A newline inside the first line breaks the regular width, so TrySplit returns null.
        var irregular = Wrapped(First, 76, "\n", false).Insert(10, "\n");

        Assert.Null(ZfoSkeleton.TrySplit(ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Received, irregular))));
        Assert.Null(ZfoSkeleton.TrySplit("not a zfo"u8.ToArray()));
    }

    [Fact]
    public void Join_RefusesABrokenSkeletonOrWrongAttachments()
    {
        var skeleton = ZfoSkeleton.TrySplit(ZfoFiles.Sign(ZfoFiles.MessageXml(ZfoFiles.Sent, Convert.ToBase64String(First))))!.Skeleton;
        var changed = (byte[])skeleton.Clone();
        changed[skeleton.Length / 2] ^= 1;
        var sameLength = (byte[])First.Clone();
        sameLength[0] ^= 1;
        ZfoError ErrorOf(byte[] bytes, Func<string, byte[]?> lookup) =>
            Assert.Throws<ZfoFormatException>(() => ZfoSkeleton.Join(bytes, lookup)).Error;

        Assert.Equal(ZfoError.InvalidSkeleton, ErrorOf(changed, Lookup(First)));
        Assert.Equal(ZfoError.MissingAttachment, ErrorOf(skeleton, Lookup()));
        Assert.Equal(ZfoError.InvalidSkeleton, ErrorOf(skeleton, _ => Second));
        // Even a same-length attachment with one byte changed is rejected.
        Assert.Equal(ZfoError.InvalidSkeleton, ErrorOf(skeleton, _ => sameLength));
    }
}
