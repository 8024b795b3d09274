namespace Cydemex.TalroZa.Server.Configuration
{
    /// <summary>
    /// Systemet som anropar servern.
    /// </summary>
    public enum EnumAktivtSystem
    {
        /// <summary>
        /// Systemhanteraren
        /// </summary>
        BySD3n
    }
}
