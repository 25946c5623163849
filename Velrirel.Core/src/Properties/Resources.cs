/*
 * Exposes a string table of error and message texts through static properties, each of which reads
 * its key from one shared ResourceManager, passing the culture held in Culture. The manager is
 * built on the first read of ResourceManager and reused after that. The matrix classes read their
 * error messages from here when they throw, and so does the conversion class. The
 * System.Reflection import supplies GetTypeInfo, which is how the table's assembly is reached.
 */
using System.Reflection;

namespace Velrirel.Properties
{
    /// <summary>
    /// Strongly typed accessor over the "Velrirel.Properties.Resources" string table; every property
    /// looks its key up at call time, so a missing key yields null rather than a build error.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        /// <summary>
        /// Cached manager; stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every GetString call; while it is null, the lookup falls back to the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created only on the first read, so later reads skip the
                // construction.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the name of the table embedded in the assembly that
                    // defines this type, or every lookup will find nothing.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velrirel.Properties.Resources", typeof(Resources).GetTypeInfo().Assembly);
                    // The field is assigned only after the manager has been fully constructed.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // A new value changes the language of every message read afterwards, including
            // messages of exceptions thrown later.
            set
            {
                resourceCulture = value;
            }
        }
        /// <summary>
        /// Each property below fetches its string anew on every read through GetString, so a change
        /// to Culture takes effect on the next read.
        /// </summary>
        internal static string CannotDeepCloneComplexArray
        {
            get
            {
                return ResourceManager.GetString("CannotDeepCloneComplexArray", resourceCulture);
            }
        }
        internal static string CannotDeepCloneDelegate
        {
            get
            {
                return ResourceManager.GetString("CannotDeepCloneDelegate", resourceCulture);
            }
        }
        internal static string ChildAlreadyHasParent
        {
            get
            {
                return ResourceManager.GetString("ChildAlreadyHasParent", resourceCulture);
            }
        }
        internal static string DimensionalMismatch
        {
            get
            {
                return ResourceManager.GetString("DimensionalMismatch", resourceCulture);
            }
        }
        internal static string EndElementMustBeGreaterThanStartElementAndEithinTheBoundsOfTheArray
        {
            get
            {
                return ResourceManager.GetString("EndElementMustBeGreaterThanStartElementAndEithinTheBoundsOfTheArray", resourceCulture);
            }
        }
        internal static string ErrorExecutingExternalProcess120ExitCode300stdout400stderr5
        {
            get {
                return ResourceManager.GetString("ErrorExecutingExternalProcess120ExitCode300stdout400stderr5", resourceCulture);
            }
        }
        internal static string InvalidFormatError
        {
            get
            {
                return ResourceManager.GetString("InvalidFormatError", resourceCulture);
            }
        }
        internal static string InvalidHexFormat
        {
            get
            {
                return ResourceManager.GetString("InvalidHexFormat", resourceCulture);
            }
        }
        internal static string InvalidReplacementString
        {
            get
            {
                return ResourceManager.GetString("InvalidReplacementString", resourceCulture);
            }
        }
        /// <summary>
        /// Read by the matrix constructors when rows * cols differs from the length of the supplied
        /// array, for example 2 x 3 with an array of five elements.
        /// </summary>
        internal static string MatrixInvalidArray
        {
            get
            {
                return ResourceManager.GetString("MatrixInvalidArray", resourceCulture);
            }
        }
        /// <summary>
        /// Read by the matrix product operators when the left operand's column count differs from
        /// the right operand's row count, for example 2 x 3 times 2 x 2.
        /// </summary>
        internal static string MatrixLeftColumnsMatchRightRows
        {
            get
            {
                return ResourceManager.GetString("MatrixLeftColumnsMatchRightRows", resourceCulture);
            }
        }
        internal static string MustBeOfType
        {
            get
            {
                return ResourceManager.GetString("MustBeOfType", resourceCulture);
            }
        }
        internal static string NegativeValueInMean
        {
            get
            {
                return ResourceManager.GetString("NegativeValueInMean", resourceCulture);
            }
        }
        internal static string PollForFilesNetworkFailure
        {
            get
            {
                return ResourceManager.GetString("PollForFilesNetworkFailure", resourceCulture);
            }
        }
        internal static string Scalar
        {
            get
            {
                return ResourceManager.GetString("Scalar", resourceCulture);
            }
        }
        internal static string SequenceContainsInsufficientElements
        {
            get
            {
                return ResourceManager.GetString("SequenceContainsInsufficientElements", resourceCulture);
            }
        }
        internal static string StartElementMustBeWithinTheBoundsOfTheArray
        {
            get
            {
                return ResourceManager.GetString("StartElementMustBeWithinTheBoundsOfTheArray", resourceCulture);
            }
        }
        /// <summary>
        /// Read by Conversion.ToString and Conversion.Parse when the resolved subunit index falls
        /// outside the enum's names, for example a format whose middle part names no subunit, so
        /// IndexOf returns -1.
        /// </summary>
        internal static string SubunitDetailsOutOfRange
        {
            get
            {
                return ResourceManager.GetString("SubunitDetailsOutOfRange", resourceCulture);
            }
        }
        internal static string TheSourceDirectoryDoesNotExist
        {
            get
            {
                return ResourceManager.GetString("TheSourceDirectoryDoesNotExist", resourceCulture);
            }
        }
    }
}
