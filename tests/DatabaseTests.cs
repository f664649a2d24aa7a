/*
 * Checks the SQLite database that InitAsync creates. Machines and reports written through the
 * repositories come back from a second context. Every mapped table has exactly the model's
 * columns. A platform other than the one Forms set up makes InitAsync throw. Each database test
 * starts from Host.NewDatabaseAsync, which points the documents folder at a fresh temporary
 * directory, so a context built afterwards with no arguments reads the same file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Lanlenex.Repository.Device;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Report.Entity.Model508;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Lanlenex.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public async Task InitAsyncGivesADatabaseThatMachinesAndReportsUse()
        {
            using var context = await Host.NewDatabaseAsync();
            var machines = new MachineMetaRepository(context);
            var machine = new MachineMetaEntity { IpAddress = "127.0.0.1", Model = "430", Serial = "S-1" };

            Assert.True((await machines.AddAsync(machine)).Success);
            // A second machine with the same IP, model and serial is not added: the result reports
            // Success false and Exists true.
            var again = await machines.AddAsync(new MachineMetaEntity { IpAddress = "127.0.0.1", Model = "430", Serial = "S-1" });
            Assert.False(again.Success);
            Assert.True(again.Exists);

            var reports = new GeneralReportRepository(context, new Model430ReportRepository(context), new Model508ReportRepository(context));
            var report430 = (await reports.CreateNewModel430EntityAsync("Cut test")).CreatedEntity;
            var report508 = (await reports.CreateNewModel508EntityAsync("Blast test")).CreatedEntity;
            // The photo is only added to the in-memory collection; the UpdateEntityAsync call
            // below is what stores it with the report.
            report430.Photos.Add(new PhotoEntity { Title = "cut" });
            Assert.True((await reports.UpdateEntityAsync(report430)).Success);

            // A new context over the same documents folder, so the checks below read what was
            // saved, not the first context's tracked objects.
            using var reopened = new LanlenexDataContext();
            var resolved = await new GeneralReportRepository(reopened, new Model430ReportRepository(reopened), new Model508ReportRepository(reopened)).GetResolvedEntitiesAsync();
            // The 508 report was created second yet comes first, so resolved reports are ordered
            // newest first; resolved[0] and resolved[1] below rely on that order.
            Assert.Equal(new[] { "Blast test", "Cut test" }, resolved.Select(report => report.TestName));
            Assert.Equal("cut", Assert.Single(resolved.Single(report => report.ReportId == report430.ReportId).Photos).Title);
            Assert.Empty(resolved.Single(report => report.ReportId == report508.ReportId).Photos);
            // The 430 report comes back with its General part filled in by resolution.
            Assert.NotNull(((Model430ReportEntity)resolved[1]).General);
            Assert.Equal(report508.TimeStamp.Date, resolved[0].TimeStamp.Date);
        }

        [Fact]
        public async Task EveryTableHasTheColumnsOfTheModel()
        {
            using var context = await Host.NewDatabaseAsync();
            var connection = context.Database.GetDbConnection();
            await connection.OpenAsync();
            // Types are grouped by table name because more than one entity type can map to the
            // same table; their columns are merged and deduplicated below.
            foreach (var table in context.Model.GetEntityTypes().GroupBy(type => type.GetTableName()))
            {
                var expected = table.SelectMany(type => type.GetProperties()).Select(property => property.GetColumnName()).Distinct().OrderBy(name => name);
                var actual = new List<string>();
                using var command = connection.CreateCommand();
                command.CommandText = $"PRAGMA table_info('{table.Key}')";
                using var reader = await command.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                    actual.Add(reader.GetString(1));
                Assert.Equal(expected, actual.OrderBy(name => name));
            }
        }

        [Fact]
        public async Task AnotherPlatformIsRefused()
        {
            // Starting the host first makes Forms.Init run now, so the services saved on the next
            // line are the ones it set up.
            Host.Start();
            var android = Device.PlatformServices;
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, OtherPlatform>();
            try
            {
                using var context = new LanlenexDataContext();
                var error = await Assert.ThrowsAsync<NotImplementedException>(() => context.InitAsync());
                Assert.Equal("Platform not supported", error.Message);
            }
            finally
            {
                // Restores the saved services so later tests, which run one at a time, see the
                // real platform again.
                Device.PlatformServices = android;
            }
        }

        /// <summary>
        /// Answers IPlatformServices calls through DispatchProxy. Only the RuntimePlatform getter
        /// answers, with UWP. Any other member throws NotSupportedException, which would surface in
        /// place of the expected error if InitAsync reached it.
        /// </summary>
        public class OtherPlatform : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.Name == "get_RuntimePlatform" ? Device.UWP : throw new NotSupportedException();
        }
    }
}
