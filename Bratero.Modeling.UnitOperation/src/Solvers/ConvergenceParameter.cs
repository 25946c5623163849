/*
 * Identifies one quantity a flowsheet solve must converge. It is either a named property or
 * species on a tear stream, where Id is the stream id and ControlLoop is null, or a unit's control
 * loop, where Id is the unit id and Name is empty. Diagram builds these for each tear and each
 * controlled unit, and solvers read Id and ControlLoop to pick the stream to guess. Equality and
 * hashing look only at Id, Name and ControlLoop, so ControlValue never affects a match.
 */
using System;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    public struct ConvergenceParameter
    {
        /// <summary>
        /// Every member of Empty is at its default (Id, Name and ControlLoop null, ControlValue 0),
        /// so Empty equals any other default instance under the == below.
        /// </summary>
        public static ConvergenceParameter Empty;

        public string Id
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public ControlLoop.IControlLoop ControlLoop
        {
            get;
            private set;
        }

        /// <summary>
        /// Current value of the control loop's control parameter (a guess carries it to the next solve).
        /// </summary>
        public double ControlValue
        {
            get;
            private set;
        }

        static ConvergenceParameter()
        {
            Empty = default(ConvergenceParameter);
        }

        public ConvergenceParameter(string streamId, string name)
        {
            Id = streamId;
            Name = name;
            ControlLoop = null;
        }

        /// <summary>
        /// Name is set to the empty string rather than null, so under == this form never matches a
        /// default instance, whose Name is null.
        /// </summary>
        public ConvergenceParameter(string nodeId, ControlLoop.IControlLoop controlLoop)
        {
            Id = nodeId;
            Name = string.Empty;
            ControlLoop = controlLoop;
        }

        /// <summary>
        /// Runs the two-argument constructor first, then stores the carried-over control value.
        /// </summary>
        public ConvergenceParameter(string nodeId, ControlLoop.IControlLoop controlLoop, double controlValue)
            : this(nodeId, controlLoop)
        {
            ControlValue = controlValue;
        }

        /// <summary>
        /// The null checks give false when only one side has a null Name or ControlLoop. Id and
        /// Name are then compared as strings, and ControlLoop by reference, since == on an
        /// interface type is reference equality. Example: two instances built from ("S5", "Ca") are
        /// equal, but ("S5", "Mg") fails on Name.
        /// </summary>
        public static bool operator ==(ConvergenceParameter l, ConvergenceParameter r)
        {
            if (l.Name == null && r.Name != null)
            {
                return false;
            }

            if (l.Name != null && r.Name == null)
            {
                return false;
            }

            if (l.ControlLoop == null && r.ControlLoop != null)
            {
                return false;
            }

            if (l.ControlLoop != null && r.ControlLoop == null)
            {
                return false;
            }

            if (l.Id == r.Id)
            {
                if ((l.Name == null && r.Name == null) || l.Name == r.Name)
                {
                    return (l.ControlLoop == null && r.ControlLoop == null) || l.ControlLoop == r.ControlLoop;
                }

                return false;
            }

            return false;
        }

        public static bool operator !=(ConvergenceParameter l, ConvergenceParameter r)
        {
            return !(l == r);
        }

        //
        // Summary:
        //     Determines whether the specified object is equal to the current object.
        //
        // Parameters:
        //   obj:
        //     The object to compare with the current object.
        //
        // Returns:
        //     true if the specified object is equal to the current object; otherwise, false.
        public override bool Equals(object obj)
        {
            // The is test also rejects null, and the cast unboxes a copy before both values go to
            // ==.
            return obj != null && obj is ConvergenceParameter && this == (ConvergenceParameter)obj;
        }

        //
        // Summary:
        //     Serves as a hash function for a particular type.
        //
        // Returns:
        //     A hash code for the current System.Object.
        public override int GetHashCode()
        {
            // FNV-style mixing: each field multiplies the running value by the prime and XORs in
            // its own hash, with null contributing 0. Integer overflow wraps in the default
            // unchecked context.
            int num = -2128831035;
            num = (num * 16777619) ^ (Id == null ? 0 : Id.GetHashCode());
            num = (num * 16777619) ^ (Name == null ? 0 : Name.GetHashCode());
            if (ControlLoop != null)
            {
                num = (num * 16777619) ^ (ControlLoop.ControlStreamId == null ? 0 : ControlLoop.ControlStreamId.GetHashCode());
                num = (num * 16777619) ^ (ControlLoop.ControlParameter == null ? 0 : ControlLoop.ControlParameter.GetHashCode());
                num = (num * 16777619) ^ (ControlLoop.ControlProduct == null ? 0 : ControlLoop.ControlProduct.GetHashCode());
                num = (num * 16777619) ^ (ControlLoop.TargetParameter == null ? 0 : ControlLoop.TargetParameter.GetHashCode());
                num = (num * 16777619) ^ (ControlLoop.TargetStreamId == null ? 0 : ControlLoop.TargetStreamId.GetHashCode());
                num = (num * 16777619) ^ ControlLoop.TargetValue.GetHashCode();
            }

            return num;
        }
    }
}
