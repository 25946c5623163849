/*
 * Models a thickener as a settler without precipitation or degasification. After solving, it sizes
 * the unit from the feed snapshot in Output: a circular area from ThickenerDiameter gives a rise
 * rate, and ThickenerDepth adds a detention time. A missing diameter or depth adds an info message
 * instead.
 */
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.Settlers
{
    public class ThickenerModel : SettlerBaseModel
    {
        public ThickenerModel(UnitModel original) : base(original) { }

        public ThickenerModel(string unitOpId, SettlerParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) :
            base(unitOpId, parameters, controlLoops, products)
        {
        }

        protected override bool IsPrecipitationRequired()
        {
            return false;
        }

        protected override bool IsDegasificationNeeded()
        {
            return false;
        }

        /// <summary>
        /// Cloning goes through the copy constructor, so the clone shares the same
        /// SettlerParameters.
        /// </summary>
        protected internal override UnitModel DeepClone()
        {
            return new ThickenerModel(this);
        }

        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            // Replacing Output with the thickener type lets PostSolveProcess cast it.
            Output = new ThickenerOutputParameters();
        }

        protected internal override void PostSolveProcess(bool diagramSolved)
        {
            base.PostSolveProcess(diagramSolved);
            List<Message> messages = new List<Message>();
            if (Parameters.ThickenerDiameter != Length.Zero)
            {
                // Example: a 10 m diameter gives π·100/4 ≈ 78.54 m².
                var area = new Area(Math.PI * Math.Pow(Parameters.ThickenerDiameter[Length.Subunit.meter], 2) / 4);

                //feed stream volume rate/area
                (Output as ThickenerOutputParameters).RiseRate = (Velocity)(Output.FeedStream.VolumeRate / area);

                if (Parameters.ThickenerDepth != Length.Zero)
                {
                    //detention time = area * depth/feed volume rate
                    (Output as ThickenerOutputParameters).DetentionTime = area * Parameters.ThickenerDepth / Output.FeedStream.VolumeRate;
                }
                else
                {
                    messages.Add(new Message(MessageType.Info, ErrorStrings.ThickenerDepthInputMissing));
                }
            }
            else
            {
                messages.Add(new Message(MessageType.Info, ErrorStrings.ThickenerDiameterInputMissing));
            }
            // New info messages are placed ahead of those kept from Solve.
            messages.AddRange(Messages);
            this.Messages = messages;
        }
    }
}
