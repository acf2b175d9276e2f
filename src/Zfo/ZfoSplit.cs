namespace Mirinex.ISDS.Zfo;

/// <summary>
/// A ZFO file split into its skeleton and its attachments.
/// </summary>
public sealed record ZfoSplit(byte[] Skeleton, IReadOnlyList<byte[]> Attachments);
