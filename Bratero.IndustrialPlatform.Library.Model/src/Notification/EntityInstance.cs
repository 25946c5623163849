/*
 * Pairs a numeric id with a name, set through any constructor or the public setters.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
       public class EntityInstance
       {
              public EntityInstance(long id, string name)
              {
                     Name = name;
                     Id = id;
              }

              /// <summary>
              /// The int widens to the long Id, and Name stays null.
              /// </summary>
              public EntityInstance(int id)
              {
                     Id = id;
              }

              public EntityInstance() { }

              /// <summary>
              /// Id keeps its default of 0 here.
              /// </summary>
              public EntityInstance(string name)
              {
                     Name = name;
              }

              public string Name { get; set; }
              public long Id { get; set; }
       }
}
