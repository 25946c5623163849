/*
 * Adds RO speciation entry points to Stream. Both methods delegate to the shared StreamExt
 * speciation, by H or by pH, passing one fixed variable set that holds a Stiff-Davis pH correction
 * of 0.0093.
 */
using System.Collections.Generic;
using Bratero.Modeling.UnitOperation.Helpers;
using Stream = Bratero.Modeling.Streams.Stream;

namespace Bratero.Modeling.UnitOperation.ReverseOsmosis
{
    public static class ROStreamExt
    {
        private static readonly Dictionary<SpeciateVariables, object> SPECIATE_VARIABLES =
            new()
            {
                { SpeciateVariables.StiffDavis_pH_Correction, 0.0093 }
            };

        public static void ROSpeciateByH(this Stream inStream) { StreamExt.SpeciateByH(inStream, variables: SPECIATE_VARIABLES); }

        public static void ROSpeciateBypH(this Stream inStream) { StreamExt.SpeciateBypH(inStream, variables: SPECIATE_VARIABLES); }
    }
}
