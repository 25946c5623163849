/*
 * Wraps a value of any type, including null, together with a ConflictType flag. A changed
 * assignment marks it Modify and raises PropertyChanged. Equality checks for null first, then uses
 * the type's IEquatable<T>.Equals when T implements it, and otherwise falls back to object.Equals.
 * JSON writes the value as "v" before the conflict flag "c".
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    public class SimpleConflictValue<T> : ISimpleConflictValue<T>, IEquatable<SimpleConflictValue<T>>, INotifyPropertyChanged
    {
        private T mValue;

        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty(PropertyName = "c", Order = 2)]
        public ConflictType Conflict { get; set; }

        [JsonProperty(PropertyName = "v", Order = 1)]
        public T Value
        {
            get => mValue;
            set
            {
                //if it's the first time value is set
                if (mValue == null && value != null)
                {
                    // Replacing null with a non-null value flags Modify here. Because mValue now
                    // equals value, the check below finds no difference, so this first assignment
                    // raises no PropertyChanged.
                    mValue = value;
                    Conflict = ConflictType.Modify;
                }

                // object.Equals tolerates nulls on either side, so assigning null over null
                // changes nothing.
                if (!object.Equals(mValue, value))
                {
                    mValue = value;
                    Conflict = ConflictType.Modify;
                    OnPropertyChanged("Value");
                }
            }
        }

        public SimpleConflictValue()
        {
        }

        public SimpleConflictValue(T value)
        {
            this.mValue = value;
        }

        public bool Equals(SimpleConflictValue<T> other)
        {
            if (other == null)
            {
                return false;
            }

            // Null only equals null. This also keeps the calls below from running on a null Value.
            if (this.Value == null)
            {
                if (other.Value == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (typeof(IEquatable<T>).GetTypeInfo().IsAssignableFrom(typeof(T).GetTypeInfo()))
            {
                // Looks up IEquatable<T>.Equals through reflection and invokes it on this Value,
                // so a type's typed equality is used instead of object.Equals.
                return (bool)typeof(IEquatable<T>).GetRuntimeMethod(nameof(Equals), new Type[] { typeof(T) }).Invoke(this.Value, new object[] { other.Value });
            }

            return this.Value.Equals(other.Value);
        }

        public override string ToString()
        {
            // With a null Value the text ends after the colon, for example "Modify: ".
            return Conflict.ToString() + ": " + Value?.ToString();
        }

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

    }
}
