using Draderex.Database.Repository;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report.Entity;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Report
{
	/// <summary>
	/// Photos attached to reports, looked up by the owning report's id.
	/// </summary>
	public class PhotoRepository : BaseRepository<LanlenexDataContext, PhotoEntity>
	{
		public PhotoRepository(LanlenexDataContext context) : base(context) { }

		public async Task<ObservableCollection<PhotoEntity>> ResolveByReportIdAsync(int reportId) 
		{
			List<PhotoEntity> concurrentPhotos = null;

			try
			{
				// Newest first by Id, sorted in memory as Id is not mapped; any query failure yields
				// an empty collection instead of an exception.
				concurrentPhotos = (await Entities.Where(photo => photo.ReportId == reportId).ToListAsync()).OrderByDescending(item => item.Id).ToList();
			}
			catch (Exception)
			{
				concurrentPhotos = new List<PhotoEntity>();
			}

			return new ObservableCollection<PhotoEntity>(concurrentPhotos);
		}

		protected override void OnInitItems(ref DbSet<PhotoEntity> items)
		{
			items = DbContext.Set<PhotoEntity>();
		}
	}
}
