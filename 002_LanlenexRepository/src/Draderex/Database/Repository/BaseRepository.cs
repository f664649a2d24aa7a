/*
 * Generic repository over a single DbSet of a BaseContext subclass. The constructor stores the
 * context and then calls OnInitItems, where the subclass hands back the set to use; every method
 * then works on that set. Add, update and remove save at once. They catch any exception and report
 * it in an event-args object instead of throwing. A failed add also detaches the pending added
 * entries. SynchronizeAsync saves whatever is pending and raises EntitiesChanged on success.
 */
using Draderex.Database.Entity;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Draderex.Database.Context;
using Microsoft.EntityFrameworkCore;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Device.Entity;

namespace Draderex.Database.Repository
{
    public abstract class BaseRepository<TContext, TEntity> : IRepository<TEntity> where TEntity : class, IEntity where TContext : BaseContext
    {
        private DbSet<TEntity> _items;

        private TContext _dbContext;

        public event EventHandler EntitiesChanged;

        /// <summary>
        /// Must assign items. It runs from the base constructor, before the subclass constructor
        /// body, so it can read DbContext but not fields the subclass sets itself.
        /// </summary>
        protected abstract void OnInitItems(ref DbSet<TEntity> items);

        public DbSet<TEntity> Entities
        {
            get => _items;
        }

        public TContext DbContext
        {
            get => _dbContext;
        }

        public BaseRepository(TContext context)
        {
            _dbContext = context;
            OnInitItems(ref _items);
        }

        /// <summary>
        /// SynchronizeAsync calls this only after a successful save; other callers may raise it by
        /// hand.
        /// </summary>
        public void OnEntitiesChanged()
        {
            EntitiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public async Task<AddEntityEventArgs<TEntity>> AddEntitiesAsync(List<TEntity> items)
        {
            var args = new AddEntityEventArgs<TEntity>();
            try
            {
                await _items.AddRangeAsync(items);
                await _dbContext.SaveChangesAsync();
                args.Success = true;
            }

            catch(Exception e)
            {
                args.Success = false;
                args.Error = e;
                DetachAddedEntities();
            }

            return args;
        }

        public async Task<AddEntityEventArgs<TEntity>> AddEntityAsync(TEntity item)
        {
            var result = new AddEntityEventArgs<TEntity>();
            try
            {
                
                // CreatedEntity is set only after the save succeeds, so on failure the result
                // carries the error and no entity.
                EntityEntry<TEntity> entry = await _items.AddAsync(item);
                await _dbContext.SaveChangesAsync();
                result.Success = true;
                result.CreatedEntity = entry.Entity; 
            }

            catch (Exception e)
            {
                result.Success = false;
                result.Error = e;
                DetachAddedEntities();
            }

            return result;
        }

        /// <summary>
        /// After a failed save, what the add put in the context goes, so that no later save tries
        /// it again.
        /// </summary>
        private void DetachAddedEntities()
        {
            // Scans the whole context, so Added entries from any repository sharing it are
            // detached too. ToList copies the entries first, because changing State alters the
            // tracker during the loop.
            foreach (var entry in _dbContext.ChangeTracker.Entries().Where(added => added.State == EntityState.Added).ToList())
            {
                entry.State = EntityState.Detached;
            }
        }

        public async Task<UpdateEntityEventArgs> UpdateEntityAsync(TEntity item)
        {
            var result = new UpdateEntityEventArgs();

            try
            {
                // UpdatedAt is stamped before Update marks the entity Modified, so the new time is
                // written in the same save. After a failed save the entity stays tracked as
                // Modified, and a later save retries it.
                item.UpdatedAt = DateTime.Now;
                _items.Update(item);
                await _dbContext.SaveChangesAsync();
                result.Success = true;
            }

            catch (Exception e)
            {
                result.Success = false;
                result.Error = e;
            }

            return result;
        }

        public async Task<TEntity> GetEntityAsync(int id)
        {
            // FindAsync returns an already tracked instance when one exists, otherwise it queries;
            // it yields null when no row has that key.
            return await _items.FindAsync(id);
        }

        /// <summary>
        /// The first entity whose property of that name, as text, holds the value; null when the
        /// type has no such property.
        /// </summary>
        public async Task<TEntity> GetEntityAsync(string propertyKey, string propertyValue)
        {
            // GetProperty matches a public property by exact, case-sensitive name. The whole table
            // is then loaded and compared in memory. For example, an int 5 becomes "5" under the
            // invariant culture, and a null property value becomes an empty string.
            var property = typeof(TEntity).GetProperty(propertyKey);
            if (property == null)
            {
                return null;
            }

            var entities = await _items.ToListAsync();
            return entities.FirstOrDefault(item => Convert.ToString(property.GetValue(item), CultureInfo.InvariantCulture) == propertyValue);
        }

        /// <summary>
        /// isTracked false returns entities the context does not follow, so edits to them are saved
        /// only through UpdateEntityAsync. Any exception yields an empty list, which looks the same
        /// as an empty table. Results run from highest Id down, so Ids 1, 2, 3 come back as 3, 2,
        /// 1.
        /// </summary>
        public async Task<List<TEntity>> GetEntitiesAsync(bool isTracked = false)
        {
            List<TEntity> result = null;
            try
            {
                // Id is not mapped, so the rows are sorted in memory once fetched.
                if(isTracked)
                {
                    result = (await _items
                                    .AsTracking()
                                    .ToListAsync())
                                    .OrderByDescending(item => item.Id)
                                    .ToList();
                }

                else
                {
                    result = (await _items
                                .AsNoTracking()
                                .ToListAsync())
                                .OrderByDescending(item => item.Id)
                                .ToList();
                }
                
            }
            catch(Exception e)
            {

                result = new List<TEntity>();
            }

            return result;
        }

        public async Task<RemoveEntityEventArgs> RemoveEntityAsync(TEntity item)
        {
            RemoveEntityEventArgs result = null;
            try
            {
                _items.Remove(item);
                await _dbContext.SaveChangesAsync();

                result = new RemoveEntityEventArgs(success: true);
            }

            catch(Exception e)
            {
                result = new RemoveEntityEventArgs(success: false)
                {
                    Error = e
                };
            }

            return result;
        }

        public async Task<RemoveEntityEventArgs> RemoveAllEntitiesAsync()
        {
            RemoveEntityEventArgs result = null;
            try
            {
                // Enumerating the set loads every row and marks each one deleted, and the single
                // save removes them all; on an empty table it saves nothing.
                _items.RemoveRange(_items);

                await _dbContext.SaveChangesAsync();

                result = new RemoveEntityEventArgs(success: true);
            }

            catch (Exception e)
            {
                result = new RemoveEntityEventArgs(success: false)
                {
                    Error = e
                };
            }

            return result;
        }

        /// <summary>
        /// Saves every pending change in the shared context, not only this set. EntitiesChanged
        /// fires only after that save succeeds.
        /// </summary>
        public async Task<SynchronizeEntitiesEventArgs> SynchronizeAsync()
        {
            SynchronizeEntitiesEventArgs result = null;
            try
            {
                await _dbContext.SaveChangesAsync();

                result = new SynchronizeEntitiesEventArgs(success: true);

                OnEntitiesChanged();
            }

            catch(Exception e)
            {
                result = new SynchronizeEntitiesEventArgs(success: false)
                {
                    Error = e
                };
            }

            return result;
        }
    }
}
