/*
 * Span adds no members to SpanEntity. Each of its constructors passes its arguments unchanged to
 * the base constructor with the same parameter list. SpanCampaign groups a list of such spans with
 * a site's current time.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Telemetry
{
    public class Span : SpanEntity
    {
        public Span() : base()
        { }

        public Span
            (
            long spanId,
            long contextPointId,
            int spanTypeId,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
            ) :
            base
            (
            spanId,
            contextPointId,
            spanTypeId,
            startOn,
            endBefore,
            modifiedOn
            )
        { }

        /// <summary>
        /// The status overload and the offlineDuration overload both take seven arguments. A null
        /// or short? value binds to this one, while an int value binds to the next one.
        /// </summary>
        public Span
            (
            long spanId,
            long contextPointId,
            int spanTypeId,
            short? status,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
            ) :
            base
            (
            spanId,
            contextPointId,
            spanTypeId,
            status,
            startOn,
            endBefore,
            modifiedOn
            )
        { }


        public Span
          (
          long spanId,
          long contextPointId,
          int spanTypeId,
          int offlineDuration,
          DateTime startOn,
          DateTime endBefore,
          DateTime modifiedOn
          ) :
          base
          (
          spanId,
          contextPointId,
          spanTypeId,
          offlineDuration,
          startOn,
          endBefore,
          modifiedOn
          )
        { }

        /// <summary>
        /// This is the only overload that carries a name. It also sets OfflineDuration but leaves
        /// Status null.
        /// </summary>
        public Span
          (
          long spanId,
          long contextPointId,
          int spanTypeId,
          string spanName,
          int offlineDuration,
          DateTime startOn,
          DateTime endBefore,
          DateTime modifiedOn
          ) :
          base
          (
          spanId,
          contextPointId,
          spanTypeId,
          spanName,
          offlineDuration,
          startOn,
          endBefore,
          modifiedOn
          )
        { }
    }

    public class SpanCampaign
    {
        public DateTime SiteCurentTime { get; set; }
        public System.Collections.Generic.List<Span> Spans { get; set; }

        /// <summary>
        /// Leaves SiteCurentTime at DateTime.MinValue and Spans null, so callers must assign a list
        /// before adding spans.
        /// </summary>
        public SpanCampaign() { }
    }
}
