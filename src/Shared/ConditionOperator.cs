/*
 * Lists the operators of a condition, each with a German DescriptionAttribute phrase that
 * completes a sentence about a property and a value. Code that shows the enum can use these
 * phrases instead of the member names.
 */
using System.ComponentModel;

namespace Telrovik.Shared
{
    /// <summary>
    /// Operator einer Bedingung im Prüfungsablauf. Die Beschreibung setzt den Satz "Eigenschaft … Wert" fort.
    /// </summary>
    public enum ConditionOperator
    {
        [Description("ist gleich")]
        Equal,

        [Description("ist ungleich")]
        NotEqual,

        /// <summary>
        /// These phrases read as complete without a value after them.
        /// </summary>
        [Description("ist leer")]
        IsEmpty,

        [Description("ist nicht leer")]
        IsNotEmpty,

        [Description("enthält")]
        Contains,

        [Description("enthält nicht")]
        NotContains,

        [Description("beginnt mit")]
        BeginsWith,

        [Description("endet mit")]
        EndsWith,

        [Description("trifft zu")]
        IsTrue,

        [Description("trifft nicht zu")]
        IsFalse,

        [Description("ist")]
        IsIn,

        [Description("ist nicht")]
        IsNotIn
    }
}
