/*
 * Machine model a recipe belongs to; by declaration order Model430 is 0 and Model508 is 1.
 */
namespace Lanlenex.Repository.Recipe
{
    public enum RecipeModel
    {
        Model430,
        Model508
    }
}
