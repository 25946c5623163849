/*
 * Holds a datasource context point id and name pair, filled either by the two-argument constructor
 * or by setting the properties after the empty one.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ControllerStatus
    {
        public long DatasourceCpId { get; set; }
        public string DatasourceName { get; set; }

        public ControllerStatus()
        {

        }
        public ControllerStatus(long datasourceCpId, string datasourceName)
        {
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
        }

    }
}
