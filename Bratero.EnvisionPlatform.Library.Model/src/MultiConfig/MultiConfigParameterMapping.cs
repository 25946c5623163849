/*
 * The root holds ObcParameterMapping entries, each with a control loop name, a product id and its
 * ControlMethodParameterMapping entries.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class MultiConfigParameterMapping
    {
        public IList<ObcParameterMapping> ObcParameterMapping { get; set; }
    }

    public class ControlMethodParameterMapping
    {
        public string ControlMethodName { get; set; }
        /// <summary>
        /// Parameters are held as parallel lists, where one index across name, caption, unit, value
        /// and editable describes one parameter; nothing here keeps their lengths equal.
        /// </summary>
        public IList<string> ParameterName { get; set; }
        public IList<string> ParameterCaption { get; set; }
        public IList<string> ParameterUnit { get; set; }
        public IList<string> ParameterValue { get; set; }
        public IList<bool> ParameterEditable { get; set; }
    }

    public class ObcParameterMapping
    {
        public string ControlLoopName { get; set; }
        public int ProductId { get; set; }
        public IList<ControlMethodParameterMapping> ControlMethodParameterMapping { get; set; }
    }
}
