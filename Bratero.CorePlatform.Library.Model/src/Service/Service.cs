/*
 * Plain pair of an integer id and a name, and the constructor takes the name first.
 */
namespace Bratero.CorePlatform.Library.Model.Service;

public class Service
{
    public int Id { get; set; }
    public string Name { get; set; }

    public Service() { }

    public Service(string name, int id)
    {
        Name = name;
        Id = id;
    }
}
