/*
 * Root assessment object, serialized with its Guid under "id". Init gives it a new id, replacing
 * any existing one, and records the creating user. It also fills a missing name and phase
 * collection, and that collection then initializes its phases and their sheets. PartitionBy is
 * always recomputed from the id, because its setter discards whatever is assigned.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Base.Tpa;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class Assessment
    {
        [JsonProperty("id")]
        public Guid AssessmentId { get; set; }
        public string PartitionBy { get { return GetPartitionBy( AssessmentId ); } set { } }

        public long CreatedBy { get; set; }

        public SimpleConflictEnum<AssessmentState> State { get; set; }

        public SimpleConflictValue<string> AssessmentName { get; set; }

        public AssessmentPhaseCollection Phases { get; set; }

        #region Initialization
        public Assessment Init( long userId )
        {
            AssessmentId = Guid.NewGuid();
            CreatedBy = userId;

            AssessmentName = AssessmentName ?? new SimpleConflictValue<string>();

            Phases = ( Phases ?? new AssessmentPhaseCollection() ).Init( this );

            return this;
        }
        #endregion

        /// <summary>
        /// Reads bytes 4 to 7 of the Guid's byte array as a machine-endian Int32, so the key can be
        /// negative. For example, bytes 02 01 04 03 give 50594050 on a little-endian machine.
        /// </summary>
        public static string GetPartitionBy( Guid assessmentId )
        {
            // simplify the value to a number
            return BitConverter.ToInt32( assessmentId.ToByteArray(), 4 ).ToString( CultureInfo.InvariantCulture );
        }
    }
}
