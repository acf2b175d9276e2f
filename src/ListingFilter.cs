namespace Mirinex.ISDS
{
    /// <summary>
    /// Narrows a message listing. A null member leaves the request's default: SimpleClient sends
    /// up to 1000 records from offset 1 with every status, and no time bounds.
    /// </summary>
    public class ListingFilter
    {
        public int? Count { get; set; }
        public int? Offset { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public StatusFilter? Status { get; set; }

        /// <summary>
        /// Sent as its number; -1 is the services' code for every status.
        /// </summary>
        public enum StatusFilter
        {
            Vse = -1,
        }
    }
}
