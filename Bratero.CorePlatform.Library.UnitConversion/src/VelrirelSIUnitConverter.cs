/*
 * Loads a unit type by name through reflection, taking the assembly and namespace from the
 * conversion source, and parses the sub-unit once in the constructor. DoConvert then only builds
 * an instance of that type from the value and the sub-unit.
 */
using System;
using System.Reflection;
using Bratero.CorePlatform.Library.Base.UnitConversion;

namespace Bratero.CorePlatform.Library.UnitConversion
{
    public class VelrirelSIUnitConverter
    {
        public VelrirelSIUnitConverter(string UnitTypeName, string SubUnitName, ConversionSource ConversionSource)
        {
            this.ConversionSource = ConversionSource;

            if (ConversionSource == ConversionSource.Velrirel)
            {
                mAssemblyName = "Velrirel.Core";
                mNamespacePrefix = "Velrirel.Numerics.SI";
            }
            else if (ConversionSource == ConversionSource.CSEP)
            {
                mAssemblyName = "Bratero.Modeling";
                mNamespacePrefix = "Bratero.Modeling.Species";
            }
            else
            {
                // Any other source is rejected here, before any assembly is loaded.
                throw new NotImplementedException();
            }

            Assembly mUnitConverterAssembly = Assembly.Load(new AssemblyName(mAssemblyName));

            // Assembly.GetType returns null for an unknown name instead of throwing, so a bad unit
            // name shows up only when the type is first used.
            m_unitType = mUnitConverterAssembly.GetType(mNamespacePrefix + "." + UnitTypeName);

            if (ConversionSource == ConversionSource.Velrirel)
            {
                // In reflection names, "+" marks a nested type, so this finds a type named Subunit
                // declared inside the unit type.
                m_subUnitType = mUnitConverterAssembly.GetType(mNamespacePrefix + "." + UnitTypeName + "+" + "Subunit");
                m_subUnitInstance = Activator.CreateInstance(m_subUnitType);
                // Matching ignores case. Before it runs, two spellings are rewritten exactly as
                // written, for example "decible_milliwatt" becomes "decibel_milliwatt".
                m_incomingUnit = Enum.Parse(m_subUnitType, SubUnitName.Replace("milliamperes", "milliamp").
                        Replace("decible_milliwatt", "decibel_milliwatt"), true) as Enum;
            }
            else
            {
                m_incomingUnit = Enum.Parse(typeof(global::Bratero.Modeling.Species.SpeciesSubunit), SubUnitName, true) as Enum;
            }
        }

        public object DoConvert(dynamic RawValue)
        {
            // A new instance is built on every call. Because RawValue is dynamic, both the
            // constructor choice and the [0] index are bound at runtime.
            return Activator.CreateInstance(m_unitType, RawValue, m_incomingUnit)[0];
        }

        public ConversionSource ConversionSource { get; set; }

        private object m_subUnitInstance;
        private Type m_unitType;
        private Type m_subUnitType;
        private Enum m_incomingUnit;
        private string mAssemblyName;
        private string mNamespacePrefix;
    }
}
