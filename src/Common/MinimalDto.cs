using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common.DisplayPartCodeGenerators;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Wurzel aller Datenübertragungsklassen: Id, Änderungsbenachrichtigung, Gleichheit über Typ und Id und die Textdarstellung.
    /// </summary>
    [Serializable, DataContract]
    public abstract class MinimalDto : INotifyPropertyChanged, IComparable
    {
        private int id;

        /// <summary>
        /// Handlers are not serialized, so a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;
                OnPropertyChanged();
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            TrySetValue(ref field, value, propertyName);
        }

        /// <summary>
        /// Setzt das Feld und meldet die Änderung, wenn sich der Wert ändert.
        /// </summary>
        /// <returns>Wahr, wenn sich der Wert geändert hat.</returns>
        protected bool TrySetValue<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Setzt das Feld und meldet die Änderung, wenn sich der Wert ändert.
        /// </summary>
        /// <param name="hasChanged">Erhält den alten Wert und sagt, ob sich der Wert geändert hat.</param>
        protected void UpdateIfChanged<T>(ref T field, T value, Func<T, bool> hasChanged = null, [CallerMemberName] string propertyName = null)
        {
            // When hasChanged is given, default equality is skipped. The field is replaced only if
            // hasChanged, called with the old value, returns true.
            if (hasChanged == null ? EqualityComparer<T>.Default.Equals(field, value) : !hasChanged(field))
            {
                return;
            }

            field = value;
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Gleich sind Objekte desselben Typs mit derselben Id; ungespeicherte Objekte (Id 0) nur mit sich selbst.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Id 0 means unsaved, so two distinct unsaved objects never compare equal, even with
            // identical data. The exact type must match, so a subclass with the same Id counts as
            // different.
            return obj is MinimalDto other && other.GetType() == GetType() && Id != 0 && Id == other.Id;
        }

        public override int GetHashCode()
        {
            // The hash uses only Id. Changing Id while the object is in a hash set or used as a
            // dictionary key makes it unfindable there.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Vergleicht die Textdarstellungen.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // Sorts by display text in the current culture. Order can differ between cultures, and
            // unequal objects with the same text compare as 0.
            return obj == null ? 1 : string.Compare(ToString(), obj.ToString(), StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            // The text is built from the DisplayPart properties by a function compiled once per
            // runtime type.
            return StringRepresentationGenerator.Get(GetType())(this);
        }
    }
}
