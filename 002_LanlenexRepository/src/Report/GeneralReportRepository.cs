/*
 * Presents the Model430 and Model508 report repositories as one repository of IReportEntity.
 * Writes go to the matching repository by the item's runtime type, and any other type gets a
 * result with Success false. Reads ask both repositories and merge the lists. Change events from
 * either repository are raised again as this class's own EntitiesChanged.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Report.Entity.Model508;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Report
{
	public partial class GeneralReportRepository : IRepository<IReportEntity>
	{
		public event EventHandler EntitiesChanged;

		private Model430ReportRepository _model430ReportRepository;
		private Model508ReportRepository _model508ReportRepository;

		public LanlenexDataContext DbContext { get; }

		public GeneralReportRepository(LanlenexDataContext context, Model430ReportRepository model430ReportRepository, Model508ReportRepository model508ReportRepository)
		{
			_model430ReportRepository = model430ReportRepository;
			_model508ReportRepository = model508ReportRepository;

			DbContext = context;
			// Forwards each inner repository's change event, so listeners subscribe here once
			// instead of to both repositories.
			model430ReportRepository.EntitiesChanged += (s, e) => OnEntitiesChanged();
			model508ReportRepository.EntitiesChanged += (s, e) => OnEntitiesChanged();
		}

		public async Task<AddEntityEventArgs<IReportEntity>> AddEntityAsync(IReportEntity item)
		{
			if (item is Model430ReportEntity model430Report)
			{
				var args = await _model430ReportRepository.AddEntityAsync(model430Report);
				return ConvertAddEntityEventArgs(args);
			}

			if (item is Model508ReportEntity model508Report)
			{
				var args = await _model508ReportRepository.AddEntityAsync(model508Report);
				return ConvertAddEntityEventArgs(args);
			}

			return new AddEntityEventArgs<IReportEntity>() { Success = false };
		}

		public async Task<List<IReportEntity>> GetEntitiesAsync(bool isTracked = false)
		{
			// The two lists are fetched one after the other with the same tracking flag, then
			// joined and sorted by Id, highest first.
			var model430entities = new List<IReportEntity>(await _model430ReportRepository.GetEntitiesAsync(isTracked));
			var model508entities = new List<IReportEntity>(await _model508ReportRepository.GetEntitiesAsync(isTracked));

			return model430entities.Concat(model508entities).OrderByDescending(item => item.Id).ToList();
		}

		public async Task<IReportEntity> GetEntityAsync(int id)
		{
			// Searches Model430 reports first and returns on a hit, so if both repositories hold
			// the same ReportId, the Model430 report wins. With no match in either, the result is
			// null. The lookup runs synchronously despite the async signature.
			var model430Entity = _model430ReportRepository.Entities.FirstOrDefault(report => report.ReportId == id);
			if (model430Entity != null)
			{
				return model430Entity;
			}

			return _model508ReportRepository.Entities.FirstOrDefault(report => report.ReportId == id);
		}

		public async Task<RemoveEntityEventArgs> RemoveEntityAsync(IReportEntity item)
		{
			if (item is Model430ReportEntity model430Report)
			{
				return await _model430ReportRepository.RemoveEntityAsync(model430Report);
			}

			if (item is Model508ReportEntity model508Report)
			{
				return await _model508ReportRepository.RemoveEntityAsync(model508Report);
			}

			return new RemoveEntityEventArgs() { Success = false };
		}

		/// <summary>
		/// Synchronizes Model430 first and then Model508, even if the first fails. Success needs
		/// both to succeed. Error keeps the first non-null error: if Model430 fails with error E1
		/// and Model508 succeeds, the result is Success false with E1.
		/// </summary>
		public async Task<SynchronizeEntitiesEventArgs> SynchronizeAsync()
		{
			var response430 = await _model430ReportRepository.SynchronizeAsync();
			var response508 = await _model508ReportRepository.SynchronizeAsync();
			var response = new SynchronizeEntitiesEventArgs()
			{
				Success = response430.Success && response508.Success,
				Error = response430.Error ?? response508.Error
			};
			return response;
		}
		public async Task<UpdateEntityEventArgs> UpdateEntityAsync(IReportEntity item)
		{
			if (item is Model430ReportEntity model430Report)
			{
				return await _model430ReportRepository.UpdateEntityAsync(model430Report);
			}
			if (item is Model508ReportEntity model508Report)
			{
				return await _model508ReportRepository.UpdateEntityAsync(model508Report);
			}
			return new UpdateEntityEventArgs() { Success = false };
		}
		/// <summary>
		/// Creation by name stays type-specific and returns the typed result, not the IReportEntity
		/// form that AddEntityAsync returns.
		/// </summary>
		public async Task<AddEntityEventArgs<Model430ReportEntity>> CreateNewModel430EntityAsync(string name)
		{
			return await _model430ReportRepository.CreateNewEntityAsync(name);
		}

		public async Task<AddEntityEventArgs<Model508ReportEntity>> CreateNewModel508EntityAsync(string name)
		{
			return await _model508ReportRepository.CreateNewEntityAsync(name);
		}

		/// <summary>
		/// Raises EntitiesChanged with this repository as sender, whether it is called from the
		/// forwarded inner events or directly.
		/// </summary>
		public void OnEntitiesChanged()
		{
			EntitiesChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Unlike GetEntitiesAsync, this sorts the merged resolved list by CreatedAt, newest first.
		/// </summary>
		public async Task<IList<IReportEntity>> GetResolvedEntitiesAsync()
		{
			var model430entities = new List<IReportEntity>(await _model430ReportRepository.GetResolvedEntitiesAsync());
			var model508entities = new List<IReportEntity>(await _model508ReportRepository.GetResolvedEntitiesAsync());

			return model430entities.Concat(model508entities).OrderByDescending(entity => entity.CreatedAt).ToList();
		}

		/// <summary>
		/// Copies the typed add result field by field into the IReportEntity form. The created
		/// report is the same object, only seen through the interface.
		/// </summary>
		private AddEntityEventArgs<IReportEntity> ConvertAddEntityEventArgs(AddEntityEventArgs<Model430ReportEntity> args)
		{
			return new AddEntityEventArgs<IReportEntity>()
			{
				CreatedEntity = args.CreatedEntity,
				Error = args.Error,
				Exists = args.Exists,
				Success = args.Success,
			};
		}

		private AddEntityEventArgs<IReportEntity> ConvertAddEntityEventArgs(AddEntityEventArgs<Model508ReportEntity> args)
		{
			return new AddEntityEventArgs<IReportEntity>()
			{
				CreatedEntity = args.CreatedEntity,
				Error = args.Error,
				Exists = args.Exists,
				Success = args.Success,
			};
		}
	}
}
