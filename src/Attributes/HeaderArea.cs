namespace Telrovik.BusinessObjects.Attributes
{
    /// <summary>
    /// Bereich der Kopfzeile eines Editors, in dem eine Eigenschaft angezeigt wird.
    /// </summary>
    public enum HeaderArea
    {
        /// <summary>
        /// Left is 0, so an unset HeaderArea means Left.
        /// </summary>
        Left,
        Right
    }
}
