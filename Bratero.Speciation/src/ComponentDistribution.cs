namespace Bratero.Speciation
{
    /// <summary>
    /// Represents a species distribution among some component
    /// for example, PO4 is equally distributed across 4 species
    /// 
    /// you can access some component's distribution and then this class
    /// can be queried to give the distribution
    /// </summary>
    class ComponentDistribution
    {
        /// <summary>
        /// Count_ is the number of used positions in the arrays, not their length; it starts at
        /// zero and nothing here keeps it within the array size.
        /// </summary>
        Components Id_;

        const int InitCount = 10;         // Initial number of positions in the distribution arrays

        int Count_;

        public Components ComponentId
        {
            get { return Id_; }
            set { Id_ = value; }
        }

        public int Count
        {
            get { return Count_; }
            set { Count_ = value; }
        }
        public double[] Concentration { get; set; }

        public int[] SpeciesId { get; set; }

        public ComponentDistribution(Components compId)
        {
            Count_ = 0;
            Id_ = compId;
            // Both arrays start at InitCount slots and line up by index, so Concentration[i]
            // belongs to SpeciesId[i].
            Concentration = new double[InitCount];
            SpeciesId = new int[InitCount];
        }
    }
}
