namespace Mirinex.ISDS
{
    /// <summary>
    /// Which ISDS installation a SimpleClient talks to; SimpleClient keys its host tables by it.
    /// </summary>
    public enum IsdsEnvironment
    {
        Production,
        Test,
    }
}
