namespace Bratero.IndustrialPlatform.Library.Base.Tco
{
    /// <summary>
    /// Enum for the various report component used to build the report.
    /// </summary>
    public enum ReportComponentType : short
    {
        /// <summary>
        /// The report title
        /// </summary>
        ReportTitle = 1,

        /// <summary>
        /// The program details
        /// </summary>
        ProgramDetails,

        /// <summary>
        /// The section title
        /// </summary>
        SectionTitle,

        /// <summary>
        /// The total savings
        /// </summary>
        TotalSavings,

        /// <summary>
        /// The eroi savings
        /// </summary>
        EroiSavings,

        /// <summary>
        /// The other savings
        /// </summary>
        OtherSavings,

        /// <summary>
        /// The diagram
        /// </summary>
        Diagram,

        /// <summary>
        /// The generic parameters
        /// </summary>
        GenericParameters,

        /// <summary>
        /// The state parameters
        /// </summary>
        StateParameters,

        /// <summary>
        /// The image
        /// </summary>
        Image,

        /// <summary>
        /// The text editor
        /// </summary>
        TextEditor,

        /// <summary>
        /// The page break
        /// </summary>
        PageBreak,

        /// <summary>
        /// The table
        /// </summary>
        Table,

        /// <summary>
        /// The executive summary
        /// </summary>
        ExecutiveSummary,

        /// <summary>
        /// The value source
        /// </summary>
        ValueSource,

        /// <summary>
        /// The signature
        /// </summary>
        Signature,

        /// <summary>
        /// The program description
        /// </summary>
        ProgramDescription,

        /// <summary>
        /// The program recommendation
        /// </summary>
        ProgramRecommendation
    }
}
