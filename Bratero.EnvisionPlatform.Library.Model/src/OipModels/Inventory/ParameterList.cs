namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Contains all the meta data of parameter id.
    /// </summary>
    public class ParameterList
    {
        /// <summary>
        /// the parameterId
        /// </summary>
        public int ParameterId { get; set; }

        /// <summary>
        /// the parameterName
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// the tagName
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Parameterless constructor so serializers can create the object before setting
        /// properties.
        /// </summary>
        public ParameterList()
        {

        }       

        /// <summary>
        /// Parameter List Constructor
        /// </summary>
        /// <param name="parameterId"></param>
        /// <param name="parameterName"></param>
        /// <param name="tagName"></param>
        public ParameterList(int parameterId, string parameterName, string tagName)
        {
            // Values are stored as given; a null name or tag is kept as null.
            ParameterId = parameterId;
            ParameterName = parameterName;
            TagName = tagName;
        }
    }
}
