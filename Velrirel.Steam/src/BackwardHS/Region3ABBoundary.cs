using Velrirel.Numerics.SI;

namespace Velrirel.Steam.BackwardHS
{
	/// <summary>
	/// Boundary between subregions 3A and 3B as enthalpy from pressure, h_3ab(p), from the IAPWS
	/// supplementary release on the backward equations T(p,h), v(p,h), T(p,s) and v(p,s) for
	/// region 3. For example, 25 MPa gives 2095.936454 kJ/kg.
	/// </summary>
	internal sealed class Region3ABBoundary
	{
		public const string Description = "IAPWS IF97 SubRegion 3A/3B Boundary";

		private const double N1 = 2014.64004206875;
		private const double N2 = 3.74696550136983;
		private const double N3 = -0.0219921901054187;
		private const double N4 = 8.7513168600995E-05;

		internal Region3ABBoundary()
		{
		}

		internal SpecificEnthalpy Enthalpy(Pressure pressure)
		{
			// pi is the pressure in MPa, eta the enthalpy in kJ/kg.
			double pi = pressure[Pressure.Subunit.megapascal];
			return new SpecificEnthalpy(N1 + pi * (N2 + pi * (N3 + pi * N4)), SpecificEnthalpy.Subunit.kilojoule_per_kilogram);
		}

		public override string ToString()
		{
			return Description;
		}
	}
}
