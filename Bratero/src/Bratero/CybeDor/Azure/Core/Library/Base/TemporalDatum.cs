namespace Bratero.CybeDor.Azure.Core.Library.Base
{
	using System;

	/// <inheritdoc />
	public class TemporalDatum : Datum<DateTime>
	{
		/// <inheritdoc />
		public TemporalDatum() { }

		/// <inheritdoc />
		public TemporalDatum (DateTime identity, float value) : base(identity, value) { }

		/// <inheritdoc />
		public TemporalDatum(DateTime identity, double value) : base(identity, value) { }
	}
}
