using Velrirel.Numerics.SI;

namespace Bratero.Modeling.Data.Entity
{
    /// <summary>
    /// Enumerated media type for parsing user input to equipment mediaId
    /// </summary>
    public enum MediaType
    {
        /// <summary>
        /// Antracite
        /// </summary>
        Anthracite,
        /// <summary>
        /// Garnet
        /// </summary>
        Garnet,
        /// <summary>
        /// Gravel
        /// </summary>
        Gravel,
        /// <summary>
        /// Sand
        /// </summary>
        Sand,
        /// <summary>
        /// F-1 grade activated alumina
        /// </summary>
        F_aluminium
    }

    /// <summary>
    /// Generated code based on database schema to populate the data model objects from the SDL repository database
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Bratero.Modeling.Data.Entity", null)]
    public class Media
    {
        /// <summary>
        /// Private lock object to manage thread locks in static constructor
        /// </summary>
        private static object mLock;

        /// <summary>
        /// Private backing variable to hold the dictionary of filter media parameters
        /// </summary>
        private static System.Collections.Generic.Dictionary<MediaType, (Length, double)> mFilterMedia;

        /// <summary>
        /// The dictionary of filter media parameters:
        /// MediumSize (Length)
        /// Porosity 
        /// </summary>
        public static System.Collections.Generic.Dictionary<MediaType, (Length, double)> FilterMedia
        {
            get
            {
                return mFilterMedia;
            }
        }

        static Media()
        {
            mLock = new object();
            lock (mLock)
            {
                if (mFilterMedia == null)
                {
                    mFilterMedia = new System.Collections.Generic.Dictionary<MediaType, (Length, double)>();
                    mFilterMedia.Add(MediaType.Sand, (new Length(0.5, Length.Subunit.millimeter), 0.4));
                    mFilterMedia.Add(MediaType.Anthracite, (new Length(1.2, Length.Subunit.millimeter), 0.56));
                    mFilterMedia.Add(MediaType.Garnet, (new Length(0.25, Length.Subunit.millimeter), 0.42));
                    mFilterMedia.Add(MediaType.Gravel, (new Length(3, Length.Subunit.millimeter), 0.6));
                    // Granular activated alumina: bed voids = 1 - bulk / particle density, about 1 - 0.7 / 1.4.
                    mFilterMedia.Add(MediaType.F_aluminium, (new Length(1.0, Length.Subunit.millimeter), 0.5));
                }
            }
        }
    }
}
