namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
    /// <summary>
    /// Gibt an, von welchem Objekttyp eine Umlage als Quelle ausgeht.
    /// </summary>
    /// <typeparam name="T">Typ der Quelle.</typeparam>
    public interface IUmlageQuelle<T>
    {
    }
}
