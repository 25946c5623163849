/*
 * Ties a controller id to a level id and a level type, all raw ints with no enum conversion. The
 * constructor copies them unchecked.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Entity.Mapping
{
    public class ControllerMappingEntity
    {
        public int ControllerId { get; set; }

        public int LevelId { get; set; }

        public int LevelType { get; set; }
        
        public ControllerMappingEntity() { }

        public ControllerMappingEntity(int controllerId, int levelId, int levelType)
        {
            ControllerId = controllerId;
            LevelId = levelId;
            LevelType = levelType;
        }
    }
}
