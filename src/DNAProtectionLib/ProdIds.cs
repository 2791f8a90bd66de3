namespace DNAProtectionLib
{
    /// <summary>
    /// Products that the host program can register, passed to MainWindow.
    /// </summary>
    public enum ProdIds
    {
    }
}
