/*
 * Keeps the list of known machines in the DeviceMetaItems table. Most lookups here treat
 * IpAddress, Model and Serial together as a machine's identity. UpdatePasswordAsync is the
 * exception: it matches by address and only prefers an exact model and serial. Each method finds
 * the stored row, changes it and hands it to the base class's add, update or remove helper. A miss
 * returns a result with Success false instead of throwing.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Device
{
	public class MachineMetaRepository : BaseRepository<LanlenexDataContext, MachineMetaEntity>
	{
		public MachineMetaRepository(LanlenexDataContext context) : base(context) { }

		/// <summary>
		/// Hands the base repository the DeviceMetaItems set, which the methods below query as
		/// Entities.
		/// </summary>
		protected override void OnInitItems(ref DbSet<MachineMetaEntity> entities)
		{
			entities = DbContext.DeviceMetaItems;
		}

		public async Task<AddEntityEventArgs<MachineMetaEntity>> AddAsync(MachineMetaEntity entity)
		{
			AddEntityEventArgs<MachineMetaEntity> response;
			// A row with the same address, model and serial means the machine is already known, so
			// the method returns without adding anything.
			if (Entities.Where(deviceMetaItem => deviceMetaItem.IpAddress == entity.IpAddress
												  && deviceMetaItem.Model == entity.Model
												  && deviceMetaItem.Serial == entity.Serial).Count() > 0)
			{
				response = new AddEntityEventArgs<MachineMetaEntity>(false, true);
			}
			else
			{
				response = await AddEntityAsync(entity);
			}

			return response;
		}

		public async Task<UpdateEntityEventArgs> UpdateAsync(MachineMetaEntity entity)
		{
			UpdateEntityEventArgs response = null;
			var foundEntity = await Entities.FirstOrDefaultAsync(deviceMetaItem => deviceMetaItem.IpAddress == entity.IpAddress
																			  && deviceMetaItem.Model == entity.Model
																			  && deviceMetaItem.Serial == entity.Serial);
			if (foundEntity == null)
			{
				response = new UpdateEntityEventArgs() { Success = false };
			}
			else
			{
				// The match above already requires an equal Model, so Name and
				// IsMaintenanceReminderActive are the fields this update can change. Address,
				// serial and Password stay as stored.
				foundEntity.Model = entity.Model;
				foundEntity.Name = entity.Name;
				foundEntity.IsMaintenanceReminderActive = entity.IsMaintenanceReminderActive;
				response = await UpdateEntityAsync(foundEntity);
			}
			return response;
		}

		public async Task<UpdateEntityEventArgs> UpdateSelectedStateAsync(MachineMetaEntity entity, bool selected)
		{
			UpdateEntityEventArgs response = null;

			// Clears every row first so that at most one stays selected. For example, selecting
			// machine B while A was selected leaves A false and B true. This runs before the null
			// check, so a null entity still leaves all loaded rows deselected. Passing selected as
			// false deselects everything.
			foreach (var item in Entities)
			{
				item.Selected = false;
			}

			if (entity == null) {
				return new UpdateEntityEventArgs() { Success = false };
			}

			var foundEntity = await Entities.FirstOrDefaultAsync(deviceMetaItem => deviceMetaItem.IpAddress == entity.IpAddress
																				  && deviceMetaItem.Model == entity.Model
																				  && deviceMetaItem.Serial == entity.Serial);
			if (foundEntity == null)
			{
				response = new UpdateEntityEventArgs() { Success = false };
			}
			else
			{
				foundEntity.Selected = selected;
				response = await UpdateEntityAsync(foundEntity);
			}
			return response;
		}

		public async Task<UpdateEntityEventArgs> UpdatePasswordAsync(MachineMetaEntity entity, string password)
		{
			UpdateEntityEventArgs response = null;
			// Matches by IP address; with several machines on one address, the one of the same
			// model and serial comes first.
			var foundEntity = await Entities.OrderByDescending(deviceMetaItem => deviceMetaItem.Model == entity.Model && deviceMetaItem.Serial == entity.Serial)
											.FirstOrDefaultAsync(deviceMetaItem => deviceMetaItem.IpAddress == entity.IpAddress);
			if (foundEntity == null)
			{
				response = new UpdateEntityEventArgs() { Success = false };
			}
			else
			{
				foundEntity.Password = password;
				response = await UpdateEntityAsync(foundEntity);
			}
			return response;
		}


		public async Task<RemoveEntityEventArgs> RemoveAsync(MachineMetaEntity entity)
		{
			RemoveEntityEventArgs result = null;
			var foundEntity = await Entities.FirstOrDefaultAsync(deviceMetaItem => deviceMetaItem.IpAddress == entity.IpAddress
																				  && deviceMetaItem.Model == entity.Model 
																				  && deviceMetaItem.Serial == entity.Serial);
			if (foundEntity == null)
			{
				result = new RemoveEntityEventArgs(success: false);
			}
			else
			{
				result = await RemoveEntityAsync(foundEntity);
			}
			return result;
		}
	}
}
