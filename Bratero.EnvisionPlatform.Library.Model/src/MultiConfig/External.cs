/*
 * Empty class with no members, so serializing it yields no data fields.
 */
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{   
    public class External
    {

    }
}
