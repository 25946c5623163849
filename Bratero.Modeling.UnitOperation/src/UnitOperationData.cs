using System;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// Abstract class for storing unit operation data for calculations
	/// </summary>
	public abstract class UnitOperationData
	{
		/// <summary>
		/// Represents the unit operation ID relating to this user defined object
		/// </summary>
		public Int32 UnitOperationID { get; set; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UnitOperationData"/> class.
		/// </summary>
		/// <param name="unitOpID">Type: <see cref="System.Int32" />. Unit operation ID.</param>
		public UnitOperationData(Int32 unitOpID) 
		{ UnitOperationID = unitOpID; }
	}
}
