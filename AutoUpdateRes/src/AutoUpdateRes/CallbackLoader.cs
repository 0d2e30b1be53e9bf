namespace AutoUpdateRes
{
    /// <summary>
    /// Called when a downloaded asset (AssetInfo) has arrived.
    /// </summary>
    public delegate void CallbackLoader(AssetInfo asset);
}
