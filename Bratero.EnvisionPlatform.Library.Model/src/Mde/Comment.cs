namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for Comment
    /// </summary>
    public class Comment : CommentEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public Comment()
        {
        }

        /// <summary>
        /// To instantiate  entity of the Entity Comment
        /// </summary>
        /// <param name="commentId">
        /// Id of the Comment
        /// </param>
        /// <param name="parameterReadingId">
        /// Id of the Parameter Reading
        /// </param>
        /// <param name="sampleCollectionId">
        /// Sample Collection Id
        /// </param>
        /// <param name="sampleCollectionDate">
        /// Sample Collection Date
        /// </param>
        /// <param name="comment">
        /// The Comment
        /// </param>
        /// <param name="isOffline">
        /// Flag to get whether the comment is offline or not
        /// </param>
        /// <param name="lastModifiedOn">
        /// The Last Modified date
        /// </param>
        /// <param name="modifiedOn">
        /// The Modified On date
        /// </param>
        /// <param name="isEnabled">
        /// Flag to get whether it is enabled or not
        /// </param>
        /// <param name="sampleLocationId">
        /// Id of the Sample Location
        /// </param>
        public Comment(int commentId, long? parameterReadingId, int sampleCollectionId, DateTime sampleCollectionDate, string comment, bool isOffline, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled, int? sampleLocationId) 
            : base(commentId, parameterReadingId, sampleCollectionId, sampleCollectionDate, comment, isOffline, lastModifiedOn, modifiedOn, isEnabled, sampleLocationId)
        {
        }
    }
}
