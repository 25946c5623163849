namespace Bratero.CorePlatform.Library.Base.Cooker
{
	/// <summary>
	/// Constants for recipe message handling (ServiceBus)
	/// </summary>
	public enum RecipeStepHandlerType
	{

		/// <summary>
		/// No rule to apply to recipe step generation
		/// </summary>
		None = 0,

		/// <summary>
		/// Use the queue message handler based on ServiceBus queues
		/// </summary>
		QueueRecipeStepHandler = 1,

		/// <summary>
		/// Use the topic message handler based on ServiceBus topics
		/// </summary>
		TopicRecipeStepHandler = 2
	}
}
