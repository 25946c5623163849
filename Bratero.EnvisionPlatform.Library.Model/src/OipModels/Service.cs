/*
 * Pairs a service id with its name; the constructor takes the name first, then the id.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class Service
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public Service() { }

        public Service(string name, int id)
        {
            this.Name = name;
            this.Id = id;
        }
    }
}
