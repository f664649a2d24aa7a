/*
 * Contract for a repository of a single entity type. It gives direct access to its DbSet, plus
 * add, remove and update calls that report their outcome in event-args objects. It also offers a
 * save of pending changes and lookups by id or by a property's text value.
 */
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Device.Entity;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Draderex.Database.Repository
{
    public interface IRepository<TEntity> where TEntity : class, Entity.IEntity
    {
        DbSet<TEntity> Entities { get; }

        Task<AddEntityEventArgs<TEntity>> AddEntitiesAsync(List<TEntity> items);

        Task<AddEntityEventArgs<TEntity>> AddEntityAsync(TEntity item);

        Task<RemoveEntityEventArgs> RemoveEntityAsync(TEntity item);

        Task<UpdateEntityEventArgs> UpdateEntityAsync(TEntity item);

        /// <summary>
        /// By default the returned entities are not tracked by the context.
        /// </summary>
        Task<List<TEntity>> GetEntitiesAsync(bool isTracked = false);

        Task<SynchronizeEntitiesEventArgs> SynchronizeAsync();

        Task<TEntity> GetEntityAsync(int id);

        Task<TEntity> GetEntityAsync(string propertyKey, string propertyValue);
    }
}
