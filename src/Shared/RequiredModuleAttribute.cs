using System;

namespace Telrovik.Shared
{
    /// <summary>
    /// Kennzeichnet eine Eigenschaft, die nur mit dem angegebenen Modul verwendet wird. Nur Metadaten: das Attribut prüft keine Lizenz und gibt nichts frei.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredModuleAttribute : Attribute
    {
        /// <summary>
        /// hideWithoutModule defaults to true, so a bare [RequiredModule(m)] marks the property as
        /// hidden when module m is absent.
        /// </summary>
        public RequiredModuleAttribute(LicenseModule module, bool hideWithoutModule = true)
        {
            Module = module;
            HideWithoutModule = hideWithoutModule;
        }

        public LicenseModule Module { get; }

        /// <summary>
        /// Gibt an, ob die Eigenschaft ohne das Modul ausgeblendet wird.
        /// </summary>
        public bool HideWithoutModule { get; }
    }
}
