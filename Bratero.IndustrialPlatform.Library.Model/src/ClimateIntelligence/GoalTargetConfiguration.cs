/*
 * Model form of the goal target entity for a context point: the per-shift recommendation need, the
 * goal completion percent, and who modified it and when.
 */
using Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
	public class GoalTargetConfiguration : GoalTargetConfigurationEntity
	{
        public GoalTargetConfiguration()
        {
        }

        /// <summary>
        /// Passes every argument unchanged to the entity base constructor; the class adds no fields
        /// of its own.
        /// </summary>
        public GoalTargetConfiguration(
			long contextPointId,
			int recommendationNeedsPerShift,
			int goalCompletionPercent,
			DateTime modifiedOn,
			long modifiedBy) :
		base(
			contextPointId, 
			recommendationNeedsPerShift, 
			goalCompletionPercent, 
			modifiedOn, 
			modifiedBy)
		{
		}
	}
}
