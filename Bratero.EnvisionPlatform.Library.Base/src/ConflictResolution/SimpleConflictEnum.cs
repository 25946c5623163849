/*
 * Wraps a struct value together with a ConflictType flag. When the setter receives a value that
 * differs from the stored one, it sets Conflict to Modify and raises PropertyChanged. In JSON the
 * value is written as "v" before the conflict flag "c".
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    public class SimpleConflictEnum<T> : ISimpleConflictValue<T>, IEquatable<SimpleConflictEnum<T>>, INotifyPropertyChanged where T : struct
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
                // Boxed struct equality. Assigning an equal value leaves Conflict alone and raises
                // no event.
                if (!mValue.Equals(value))
                {
                    mValue = value;
                    Conflict = ConflictType.Modify;
                    OnPropertyChanged("Value");
                }
            }
        }

        public SimpleConflictEnum()
        {
        }

        public SimpleConflictEnum(T value)
        {
            // Writes the field directly, so Conflict keeps its default value and no event fires.
            this.mValue = value;
        }

        public bool Equals(SimpleConflictEnum<T> other)
        {
            if (other == null)
            {
                return false;
            }

            // Only Value is compared. Two wrappers with different Conflict flags still count as
            // equal.
            return this.Value.Equals(other.Value);
        }

        public override string ToString()
        {
            return Conflict.ToString() + ": " + Value.ToString();
        }

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
