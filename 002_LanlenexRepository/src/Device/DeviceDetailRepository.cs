/*
 * Repository for the context's MachineDetails set; OnInitItems hands that set to the base
 * repository through its ref parameter.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore;

namespace Lanlenex.Repository.Device
{
    public class DeviceDetailRepository : BaseRepository<LanlenexDataContext,MachineDetailEntity>
    {
        public DeviceDetailRepository(LanlenexDataContext context) : base(context)
        {  }

        protected override void OnInitItems(ref DbSet<MachineDetailEntity> items)
        {
            items = DbContext.MachineDetails;
        }
    }
}
