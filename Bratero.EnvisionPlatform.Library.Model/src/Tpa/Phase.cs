namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
	using Newtonsoft.Json;

	#region Classes

	/// <summary>
	/// A base TPA phase.
	/// </summary>
	public abstract class Phase
	{
		#region Fields

		/// <summary>
		/// The id is fixed by the constructor and cannot be changed afterwards.
		/// </summary>
		private PhaseId mPhaseId;

		#endregion
		#region Properties

		/// <summary>
		/// The title of the phase, such as "Pre-Assessment".
		/// </summary>
		[JsonIgnore]
		public string Title { get; private set; }

		/// <summary>
		/// The parent assessment.
		/// </summary>
		[JsonIgnore]
		public Assessment Assessment { get; private set; }


		/// <summary>
		/// The phase id.
		/// </summary>
		public PhaseId PhaseId
		{
			get { return this.mPhaseId; }
			// Setter ignores its value, so a deserialized id never overrides the one set by the
			// subclass.
			set { }
		}

		#endregion
		#region Constructors

		/// <summary>
		/// A constructor.
		/// </summary>
		/// <param name="id">The phase id.</param>
		/// <param name="title">The phase title.</param>
		protected Phase(PhaseId id, string title)
		{
			this.Title = title;
			this.mPhaseId = id;
		}

		#endregion

		/// <summary>
		/// Links the phase to its parent, which is not serialized and must be restored after
		/// loading.
		/// </summary>
		public virtual Phase Init(Assessment assessment)
		{
			this.Assessment = assessment;

			return this;
		}
	}

	#endregion
}
