/*
 * Report calls a repository adds on top of IRepository: create a named report, and fetch all
 * reports with their related entities loaded.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Draderex.Repository;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Report
{
    public interface IReportRepository<TEntity> where TEntity : class, IEntity
    {
        Task<AddEntityEventArgs<TEntity>> CreateNewEntityAsync(string name);
        Task<IList<TEntity>> GetResolvedEntitiesAsync();
    }
}
