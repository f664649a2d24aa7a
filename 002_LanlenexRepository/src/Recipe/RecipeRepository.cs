/*
 * Reads and writes RecipeEntity rows in the Recipes set of LanlenexDataContext, on top of the
 * generic base repository. Recipes are matched by Name, not by key. Adding or reselecting a recipe
 * first clears Selected on every recipe in the set. An update copies only the settings of the
 * model the stored recipe uses, then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Draderex.Database.Repository;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Recipe.Entity;
using Lanlenex.Repository.Draderex.Repository;
using Microsoft.EntityFrameworkCore;

namespace Lanlenex.Repository.Recipe
{
    public class RecipeRepository : BaseRepository<LanlenexDataContext, RecipeEntity>
    {
        public RecipeRepository(LanlenexDataContext context) : base(context)
        {

        }

        /// <summary>
        /// Supplies DbContext.Recipes as the set this repository works on.
        /// </summary>
        protected override void OnInitItems(ref DbSet<RecipeEntity> entities)
        {
            entities = DbContext.Recipes;
        }

        /// <summary>
        /// Copies every Model430 setting from source onto dest's Model430, so both recipes must
        /// carry a non-null Model430.
        /// </summary>
        private void Update430Data(RecipeEntity source, RecipeEntity dest)
        {
            dest.Model430.NumberOfCuts = source.Model430.NumberOfCuts;
            dest.Model430.Power = source.Model430.Power;
            dest.Model430.SpeedInMMs = source.Model430.SpeedInMMs;
            dest.Model430.SpeedInMMm = source.Model430.SpeedInMMm;
            dest.Model430.Unit = source.Model430.Unit;
            dest.Model430.AutomaticCutthroughSearch = source.Model430.AutomaticCutthroughSearch;
            dest.Model430.AutoTurn = source.Model430.AutoTurn;
            dest.Model430.DistanceOfCuts = source.Model430.DistanceOfCuts;
        }

        /// <summary>
        /// Does the same copy for the four Model508 settings, so both Model508 objects must be
        /// non-null.
        /// </summary>
        private void Update508Data(RecipeEntity source, RecipeEntity dest)
        {
            dest.Model508.SteelshotAmount = source.Model508.SteelshotAmount;
            dest.Model508.BlowingTime = source.Model508.BlowingTime;
            dest.Model508.TubePressure = source.Model508.TubePressure;
            dest.Model508.VibrationIntensity = source.Model508.VibrationIntensity;
        }
        public async Task<AddEntityEventArgs<RecipeEntity>> AddAsync(RecipeEntity entity)
        {
            // Each existing recipe is deselected and restamped before the new one is added. These
            // are changes to tracked entities, not a separate save.
            foreach (var recipe in Entities)
            {
                recipe.Selected = false;
                recipe.UpdatedAt = DateTime.Now;
            }
            return await AddEntityAsync(entity);
        }

        /// <summary>
        /// Updates recipe entity in database.
        /// </summary>
        /// <param name="entity">Recipe to update.</param>
        public async Task<UpdateEntityEventArgs> UpdateAsync(RecipeEntity entity)
        {
            UpdateEntityEventArgs eventArgs = null;
            var dbEntity = await Entities.FirstOrDefaultAsync(recipe => recipe.Name == entity.Name);
            if (dbEntity == null)
                eventArgs = new UpdateEntityEventArgs(false);
            else
            {
                dbEntity.UpdatedAt = DateTime.Now;
                // The stored recipe's ModelType picks which settings are copied, not the incoming
                // one's, and any value other than Model508 takes the 430 path. Name, selection and
                // the other model's settings are left as stored.
                var modelType = dbEntity.ModelType;
                if (modelType == RecipeModel.Model508)
                {
                    Update508Data(entity, dbEntity);
                }
                else
                {
                    Update430Data(entity, dbEntity);
                }

                // Saves the copied settings and UpdatedAt together. When no recipe has the given
                // name, nothing is saved and the result carries false.
                await DbContext.SaveChangesAsync();
                eventArgs = new UpdateEntityEventArgs(true);
            }
            return eventArgs;
        }

        /// <summary>
        /// Updates recipe entity in database.
        /// </summary>
        /// <param name="entity">Recipe to update.</param>
        public async Task<UpdateEntityEventArgs> UpdateSelectedStateAsync(RecipeEntity entity, bool selected)
        {
            UpdateEntityEventArgs eventArgs = null;
            // All recipes are cleared first, so at most the named one ends up selected. With
            // selected false, none stays selected.
            foreach (var recipe in Entities)
            {
                recipe.Selected = false;
                recipe.UpdatedAt = DateTime.Now;
            }
            var dbEntity = await Entities.FirstOrDefaultAsync(recipe => recipe.Name == entity.Name);
            // If no recipe matches, SaveChangesAsync is not called, so the cleared flags remain
            // only as pending changes in the context.
            if (dbEntity == null)
                eventArgs = new UpdateEntityEventArgs(false);
            else
            {
                dbEntity.UpdatedAt = DateTime.Now;
                dbEntity.Selected = selected;
                await DbContext.SaveChangesAsync();
                eventArgs = new UpdateEntityEventArgs(true);
            }
            return eventArgs;
        }

        /// <summary>
        /// Gets a list of resolved recipe entities.
        /// </summary>
        public async Task<IList<RecipeEntity>> GetResolvedEntitiesAsync()
        {
            List<RecipeEntity> result = null;
            try
            {
                // Eager-loads both model entities and orders by newest CreatedAt first. If the
                // query throws, the exception is dropped and null is returned, so callers must
                // handle a null list.
                result = await DbContext.Recipes.Include(entity => entity.Model430).Include(entity => entity.Model508).OrderByDescending(entity => entity.CreatedAt).ToListAsync();
            }
            catch (Exception)
            {

            }
            return result;
        }
    }
}
