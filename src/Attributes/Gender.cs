namespace Telrovik.BusinessObjects.Attributes
{
    /// <summary>
    /// Grammatisches Geschlecht eines deutschen Substantivs (der, die, das).
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Male is 0, so an unset Gender reads as masculine.
        /// </summary>
        Male,
        Female,
        Neuter
    }
}
