/*
 * Holds the inputs for a media filter calculation as plain settable properties. No property has an
 * initializer or a check, so each value stays at its type's default until a caller assigns it.
 */
using Velrirel.Numerics.SI;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation.MediaFilter
{
    public class MediaFilterInputParameters
    {
        public TotalSuspendedSolids EffluentTSS { get; set; }

        public Velrirel.Numerics.SI.Length FilterDiameter
        {
            get;
            set;
        }

        
        public Velrirel.Numerics.SI.Velocity FiltrationRate 
        {
            get;
            set;
        }

        
        /// <summary>
        /// Stored as given: zero or negative counts are not rejected here.
        /// </summary>
        public int NumberOfFilterUnits
        {
            get;
            set;
        }

        
        public MediaType TopLayerMediaType
        {
            get;
            set;
        }

        
        public MediaType MiddleLayerMediaType
        {
            get;
            set;
        }

        
        public MediaType BottomLayerMediaType
        {
            get;
            set;
        }

        
        /// <summary>
        /// The three Length properties pair by position with the top, middle and bottom MediaType
        /// properties above.
        /// </summary>
        public Length TopLayeMedia
        {
            get;
            set;
        }

        
        public Length MiddleLayerMedia
        {
            get;
            set;
        }

        public Length BottomLayerMedia
        {
            get;
            set;
        }

        
        public Time BackwashTime
        {
            get;
            set;
        }

        
        public Time RinseTime
        {
            get;
            set;
        }

        public CalculationMode CalculationMode
        {
            get;
            set;
        }

        /// <summary>
        /// Expressed as a ReciprocalTime, i.e. an amount per unit of time rather than an interval
        /// like BackwashTime and RinseTime.
        /// </summary>
        public ReciprocalTime BackwashFrequency
        {
            get;
            set;
        }

      
    }
}
