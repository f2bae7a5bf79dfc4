namespace TabletDirector.Models.ImportModels
{
    public enum ImportBatchStatus
    {
        Available,
        /// <summary>
        /// Hold is pinned to 3, so its stored value matches Hold in ImportOrderStatus
        /// rather than the next value in order.
        /// </summary>
        Hold = 3
    }
}
