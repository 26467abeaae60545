namespace Telrovik.BusinessObjects.Reporting
{
    /// <summary>
    /// Dateiformat, in das ein Bericht exportiert wird.
    /// </summary>
    public enum ReportExportFormatType
    {
        /// <summary>
        /// Pdf is the only member and so is the default value (0).
        /// </summary>
        Pdf
    }
}
