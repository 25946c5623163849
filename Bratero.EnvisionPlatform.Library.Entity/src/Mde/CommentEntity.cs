/*
 * Carries one comment row as plain settable properties, filled either by the full constructor or
 * by setting properties after the parameterless one; no member validates or derives anything.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding Comment details.
    /// </summary>
    public class CommentEntity
    {
        public int CommentId { get; set; }

        /// <summary>
        /// Nullable, so a comment can be stored with no reading id. SampleCollectionId below is a
        /// plain int and reads 0 when it is never set.
        /// </summary>
        public long? ParameterReadingId { get; set; }

        public int SampleCollectionId { get; set; }

        public DateTime SampleCollectionDate { get; set; }

        public string Comment { get; set; }

        public bool IsOffline { get; set; }

        /// <summary>
        /// LastModifiedOn and ModifiedOn are separate nullable timestamps; the constructor copies
        /// each as given and never fills one from the other.
        /// </summary>
        public DateTime? LastModifiedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public bool IsEnabled { get; set; }

        public int? SampleLocationId { get; set; }

        public CommentEntity()
        {
        }

        /// <summary>
        /// The parameters follow the property order. The two adjacent DateTime? arguments would
        /// compile if swapped, so named arguments guard against mix-ups.
        /// </summary>
        public CommentEntity(int commentId, long? parameterReadingId, int sampleCollectionId, DateTime sampleCollectionDate, string comment, bool isOffline, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled, int? sampleLocationId)
        {
            CommentId = commentId;
            ParameterReadingId = parameterReadingId;
            SampleCollectionId = sampleCollectionId;
            SampleCollectionDate = sampleCollectionDate;
            Comment = comment;
            IsOffline = isOffline;
            LastModifiedOn = lastModifiedOn;
            ModifiedOn = modifiedOn;
            IsEnabled = isEnabled;
            SampleLocationId = sampleLocationId;
        }
    }
}
