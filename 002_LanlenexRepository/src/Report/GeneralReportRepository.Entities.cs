using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Report.Entity;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Report
{
	public partial class GeneralReportRepository
	{
		/// <summary>
		/// Reports of both models live in their own sets; there is no set of the interface.
		/// </summary>
		public DbSet<IReportEntity> Entities => null;

		/// <summary>
		/// Hands each report to the repository of its model; fails when any of them fails, keeping
		/// the first error.
		/// </summary>
		public async Task<AddEntityEventArgs<IReportEntity>> AddEntitiesAsync(List<IReportEntity> items)
		{
			var response = new AddEntityEventArgs<IReportEntity>(success: true);
			foreach (var item in items)
			{
				var args = await AddEntityAsync(item);
				response.Success &= args.Success;
				response.Error = response.Error ?? args.Error;
			}
			return response;
		}

		public async Task<IReportEntity> GetEntityAsync(string propertyKey, string propertyValue)
		{
			// As GetEntityAsync(id): the first model's reports are searched first.
			var model430Entity = await _model430ReportRepository.GetEntityAsync(propertyKey, propertyValue);
			if (model430Entity != null)
			{
				return model430Entity;
			}

			return await _model508ReportRepository.GetEntityAsync(propertyKey, propertyValue);
		}
	}
}
