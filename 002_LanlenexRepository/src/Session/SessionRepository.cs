/*
 * Keeps the Sessions table and deletes sessions that can no longer be used, in one saved batch.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Session.Entity;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Session
{
	public class SessionRepository : BaseRepository<LanlenexDataContext, SessionEntity>
	{
		public SessionRepository(LanlenexDataContext context) : base(context) { }

		protected override void OnInitItems(ref DbSet<SessionEntity> items)
		{
			items = DbContext.Sessions;
		}

		public async Task<RemoveEntityEventArgs> RemoveAllExpiredSessionsAsync()
		{
			RemoveEntityEventArgs response;
			try
			{
				// A session is removed when it is inactive or its Expires lies before the current
				// local time, so one expiring exactly now is kept. Any failure, including one from
				// SaveChangesAsync, comes back with success false and the exception in Error.
				var removables = Entities.Where(session =>  !session.IsActive || DateTime.Now > session.Expires);
				Entities.RemoveRange(removables);
				await DbContext.SaveChangesAsync();
				response = new RemoveEntityEventArgs(true);
			}
			catch (Exception exception)
			{
				response = new RemoveEntityEventArgs(false) { Error = exception };
			}
			return response;
		}
	}
}
