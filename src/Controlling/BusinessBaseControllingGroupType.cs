namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Dimension, nach der Controllingwerte gruppiert werden.
    /// </summary>
    public enum BusinessBaseControllingGroupType
    {
        /// <summary>
        /// Kostenart is 0 and the default. Reordering the members changes their numeric values.
        /// </summary>
        Kostenart,
        Kostenstelle,
        Kostenträger,
        Projekt
    }
}
