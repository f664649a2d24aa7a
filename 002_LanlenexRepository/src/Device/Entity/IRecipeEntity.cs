/*
 * Describes a stored recipe: its name, a selection flag and the RecipeModel it targets.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Recipe;

namespace Lanlenex.Repository.Device.Entity
{
    public interface IRecipeEntity : IEntity
    {
        string Name { get; set; }
        bool Selected { get;  set; }

        RecipeModel ModelType { get; set; }
    }
}
