namespace AutoUpdateRes
{
    /// <summary>
    /// Stores a loaded config asset (AssetConfigInfo.data) into its table.
    /// </summary>
    public delegate void CallbackConfig(AssetConfigInfo asset);
}
