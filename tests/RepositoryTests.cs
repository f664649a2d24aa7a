/*
 * Exercises each repository over a fresh database from Host.NewDatabaseAsync: machines, machine
 * details, recipes, reports of both models with photos and examiners, certificates and sessions.
 * Most tests write through one context and read back through a second one on the same documents
 * folder, so they check what was stored rather than objects the first context still tracks.
 * Several repositories cover the shared generic calls: add, lookup by id or by property name and
 * value, update, remove, synchronize, and the EntitiesChanged event. Results are checked through
 * their Success, Exists, Error and CreatedEntity members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lanlenex.Repository.Device;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Info;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Recipe;
using Lanlenex.Repository.Recipe.Entity;
using Lanlenex.Repository.Report;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Report.Entity.Model508;
using Lanlenex.Repository.Session;
using Lanlenex.Repository.Session.Entity;
using Xunit;

namespace Lanlenex.Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// Builds a model 430 machine whose Name starts out equal to its serial.
        /// </summary>
        static MachineMetaEntity Machine(string ip, string serial) =>
            new MachineMetaEntity { IpAddress = ip, Model = "430", Serial = serial, Name = serial };

        /// <summary>
        /// A report repository made of the general one plus one per model, all on the same context.
        /// </summary>
        static GeneralReportRepository Reports(LanlenexDataContext context) =>
            new GeneralReportRepository(context, new Model430ReportRepository(context), new Model508ReportRepository(context));

        [Fact]
        public async Task MachinesAreAddedUpdatedSelectedAndRemoved()
        {
            using var context = await Host.NewDatabaseAsync();
            var machines = new MachineMetaRepository(context);
            await machines.AddAsync(Machine("127.0.0.1", "S-1"));
            await machines.AddAsync(Machine("127.0.0.2", "S-2"));

            // A new object, not one read from the database, carries the new name and reminder
            // flag; the update still reaches the stored S-1.
            var renamed = Machine("127.0.0.1", "S-1");
            renamed.Name = "Hall";
            renamed.IsMaintenanceReminderActive = true;
            Assert.True((await machines.UpdateAsync(renamed)).Success);
            // The serial passed is "other", yet the password ends up on S-2, so this lookup does
            // not go by serial.
            Assert.True((await machines.UpdatePasswordAsync(Machine("127.0.0.2", "other"), "secret")).Success);
            Assert.True((await machines.UpdateSelectedStateAsync(Machine("127.0.0.1", "S-1"), true)).Success);
            // Both machines are selected in turn, but only S-2 ends up selected, so selecting one
            // machine clears the others.
            Assert.True((await machines.UpdateSelectedStateAsync(Machine("127.0.0.2", "S-2"), true)).Success);

            var list = await machines.GetEntitiesAsync();
            Assert.Equal(2, list.Count);
            var first = list.Single(machine => machine.Serial == "S-1");
            var second = list.Single(machine => machine.Serial == "S-2");
            Assert.Equal(("Hall", true, false), (first.Name, first.IsMaintenanceReminderActive, first.Selected));
            Assert.Equal(("secret", true), (second.Password, second.Selected));

            Assert.True((await machines.RemoveAsync(Machine("127.0.0.1", "S-1"))).Success);
            // Removing the same machine a second time reports Success false.
            Assert.False((await machines.RemoveAsync(Machine("127.0.0.1", "S-1"))).Success);
            Assert.Equal("S-2", Assert.Single(await machines.GetEntitiesAsync()).Serial);
        }

        [Fact]
        public async Task MachineDetailsGoThroughTheGenericCalls()
        {
            using var context = await Host.NewDatabaseAsync();
            var details = new DeviceDetailRepository(context);
            var added = await details.AddEntitiesAsync(new List<MachineDetailEntity>
            {
                new MachineDetailEntity { Model = "430", Firmware = "1.0" },
                new MachineDetailEntity { Model = "508", Firmware = "2.0" }
            });

            Assert.True(added.Success);
            Assert.Equal(2, (await details.GetEntitiesAsync()).Count);
            // Looks a detail up by a property name and a value, here firmware 2.0.
            var found = await details.GetEntityAsync(nameof(MachineDetailEntity.Firmware), "2.0");
            Assert.Equal("508", found.Model);
            // Looking up by id returns the very same instance as the lookup by property.
            Assert.Same(found, await details.GetEntityAsync(found.MachineDetailId));
        }

        [Fact]
        public async Task RecipesKeepTheirSettingsAndOneSelection()
        {
            using var context = await Host.NewDatabaseAsync();
            var recipes = new RecipeRepository(context);
            // Both recipes are added as selected; the checks below find only the later one still
            // selected.
            await recipes.AddAsync(new RecipeEntity { Name = "cut", Selected = true, ModelType = RecipeModel.Model430, Model430 = new Model430Entity() });
            await recipes.AddAsync(new RecipeEntity { Name = "blast", Selected = true, ModelType = RecipeModel.Model508, Model508 = new Model508Entity() });

            // The update finds the stored recipe by Name and takes in the settings of its model,
            // though ModelType and Selected are not set here.
            Assert.True((await recipes.UpdateAsync(new RecipeEntity { Name = "cut", Model430 = new Model430Entity { SpeedInMMm = 1200, Unit = 2, NumberOfCuts = 5 } })).Success);
            Assert.True((await recipes.UpdateAsync(new RecipeEntity { Name = "blast", Model508 = new Model508Entity { SteelshotAmount = 700, BlowingTime = 12, TubePressure = 3, VibrationIntensity = 0.5 } })).Success);
            // A name with no stored recipe makes the update report Success false.
            Assert.False((await recipes.UpdateAsync(new RecipeEntity { Name = "missing" })).Success);

            using var reopened = new LanlenexDataContext();
            var resolved = await new RecipeRepository(reopened).GetResolvedEntitiesAsync();
            // Resolved recipes come back as blast then cut; resolved[0] and resolved[1] below rely
            // on that order.
            Assert.Equal(new[] { "blast", "cut" }, resolved.Select(recipe => recipe.Name));
            Assert.Equal(new[] { true, false }, resolved.Select(recipe => recipe.Selected));
            Assert.Equal((1200, 2, 5), (resolved[1].Model430.SpeedInMMm, resolved[1].Model430.Unit, resolved[1].Model430.NumberOfCuts));
            var model508 = resolved[0].Model508;
            // BlowingTime and TubePressure are compared as floats, VibrationIntensity as a double.
            Assert.Equal((700, 12f, 3f, 0.5), (model508.SteelshotAmount, model508.BlowingTime, model508.TubePressure, model508.VibrationIntensity));

            Assert.True((await recipes.UpdateSelectedStateAsync(new RecipeEntity { Name = "cut" }, true)).Success);
            // Selecting cut leaves it as the one selected recipe.
            Assert.Equal(new[] { "cut" }, (await recipes.GetEntitiesAsync()).Where(recipe => recipe.Selected).Select(recipe => recipe.Name));
        }

        [Fact]
        public async Task ReportsOfBothModelsAreAddedFoundUpdatedAndRemoved()
        {
            using var context = await Host.NewDatabaseAsync();
            var reports = Reports(context);
            var changes = 0;
            // Counts EntitiesChanged events so the test can show that the calls below raise it at
            // least once.
            reports.EntitiesChanged += (sender, args) => changes++;

            var added = await reports.AddEntitiesAsync(new List<IReportEntity>
            {
                new Model430ReportEntity { TestName = "cut" },
                new Model508ReportEntity { TestName = "blast", ChecksTotal = "12", Examiner = new ExaminerEntity { FamilyName = "Roe" } }
            });
            Assert.True(added.Success);
            Assert.Equal(2, (await reports.GetEntitiesAsync()).Count);

            // The property lookup runs over reports of both models; ChecksTotal 12 finds the 508
            // report, which is cast back to its model type.
            var blast = (Model508ReportEntity)await reports.GetEntityAsync(nameof(Model508ReportEntity.ChecksTotal), "12");
            Assert.Equal("blast", blast.TestName);
            Assert.Same(blast, await reports.GetEntityAsync(blast.ReportId));
            // Looks up by TestName, a member of IReportEntity, and finds the 430 report.
            Assert.Equal("cut", (await reports.GetEntityAsync(nameof(IReportEntity.TestName), "cut")).TestName);

            blast.TestName = "blast again";
            Assert.True((await reports.UpdateEntityAsync(blast)).Success);
            var cut = await reports.GetEntityAsync(nameof(IReportEntity.TestName), "cut");
            Assert.True((await reports.RemoveEntityAsync(cut)).Success);
            // Synchronizing after the update and removal leaves the reopened context below with
            // only the renamed 508 report.
            Assert.True((await reports.SynchronizeAsync()).Success);
            Assert.True(changes > 0);

            using var reopened = new LanlenexDataContext();
            Assert.Equal("blast again", Assert.Single(await Reports(reopened).GetEntitiesAsync()).TestName);
            // The examiner given with the report was stored as well and is found in a new context
            // through the report's ExaminerId.
            Assert.Equal("Roe", reopened.ReportExaminers.Find(blast.ExaminerId).FamilyName);
        }

        [Fact]
        public async Task ResolvedReportsComeNewestFirstWithTheirOwnPhotos()
        {
            using var context = await Host.NewDatabaseAsync();
            var reports = Reports(context);
            // The 508 report is created first and the 430 report second, so "newer" really is the
            // later one.
            var older = (await reports.CreateNewModel508EntityAsync("older")).CreatedEntity;
            var newer = (await reports.CreateNewModel430EntityAsync("newer")).CreatedEntity;
            var photos = new PhotoRepository(context);
            await photos.AddEntitiesAsync(new List<PhotoEntity>
            {
                new PhotoEntity { ReportId = older.ReportId, Title = "a" },
                new PhotoEntity { ReportId = newer.ReportId, Title = "b" }
            });

            // ResolveByReportIdAsync returns only the photos of the given report.
            Assert.Equal("a", Assert.Single(await photos.ResolveByReportIdAsync(older.ReportId)).Title);
            using var reopened = new LanlenexDataContext();
            var resolved = await Reports(reopened).GetResolvedEntitiesAsync();
            // Reports come newest first, each with only its own photo.
            Assert.Equal(new[] { "newer", "older" }, resolved.Select(report => report.TestName));
            Assert.Equal(new[] { "b", "a" }, resolved.Select(report => Assert.Single(report.Photos).Title));

            // Adding a photo with ReportId 0 fails: Success is false, Error holds a
            // DbUpdateException and no entity is returned.
            var orphan = await photos.AddEntityAsync(new PhotoEntity { ReportId = 0, Title = "orphan" });
            Assert.Equal((false, true, null), (orphan.Success, orphan.Error is Microsoft.EntityFrameworkCore.DbUpdateException, orphan.CreatedEntity));
            // A later add on the same repository still succeeds after the failed one.
            Assert.True((await photos.AddEntityAsync(new PhotoEntity { ReportId = newer.ReportId, Title = "c" })).Success);
        }

        [Fact]
        public async Task CertificatesAreListedForTheModelAskedFor()
        {
            using var context = await Host.NewDatabaseAsync();
            var certificates = new CertificateRepository(context);
            await certificates.AddEntitiesAsync(new List<CertificateEntity>
            {
                new CertificateEntity { Model = "430", Title = "calibration" },
                new CertificateEntity { Model = "508", Title = "pressure" }
            });

            // Only certificates of the model asked for are returned.
            var gallery = await certificates.ResolveByModelAsync("508");
            Assert.Equal("pressure", Assert.Single(gallery).Title);
        }

        [Fact]
        public async Task InactiveOrExpiredSessionsGoAndTheOthersStay()
        {
            using var context = await Host.NewDatabaseAsync();
            var sessions = new SessionRepository(context);
            // The three sessions are one live, one inactive but unexpired, and one active but
            // expired.
            await sessions.AddEntitiesAsync(new List<SessionEntity>
            {
                new SessionEntity { Name = "live", IsActive = true, Expires = DateTime.Now.AddHours(1) },
                new SessionEntity { Name = "inactive", IsActive = false, Expires = DateTime.Now.AddHours(1) },
                new SessionEntity { Name = "expired", IsActive = true, Expires = DateTime.Now.AddHours(-1) }
            });

            // Sessions that are inactive or past Expires are removed, leaving only the live one.
            Assert.True((await sessions.RemoveAllExpiredSessionsAsync()).Success);
            Assert.Equal("live", Assert.Single(await sessions.GetEntitiesAsync()).Name);
        }

        [Fact]
        public async Task GenericCallsReadTrackedOrNotRemoveAndSynchronize()
        {
            using var context = await Host.NewDatabaseAsync();
            var sessions = new SessionRepository(context);
            var synchronized = false;
            sessions.EntitiesChanged += (sender, args) => synchronized = true;
            await sessions.AddEntityAsync(new SessionEntity { Name = "one" });
            await sessions.AddEntityAsync(new SessionEntity { Name = "two" });

            // With isTracked the returned sessions are tracked, so changes to them are saved by
            // SynchronizeAsync. The default read is not tracked, and the change made through it is
            // lost, as the reopened context shows.
            var tracked = await sessions.GetEntitiesAsync(isTracked: true);
            tracked.Single(session => session.Name == "one").ServerAddress = "localhost";
            (await sessions.GetEntitiesAsync()).Single(session => session.Name == "two").ServerAddress = "lost";
            Assert.True((await sessions.SynchronizeAsync()).Success);
            // Synchronizing raised EntitiesChanged.
            Assert.True(synchronized);

            using var reopened = new LanlenexDataContext();
            var stored = await new SessionRepository(reopened).GetEntitiesAsync();
            // Sorted by name, "one" has the saved address and "two" is still null.
            Assert.Equal(new[] { "localhost", null }, stored.OrderBy(session => session.Name).Select(session => session.ServerAddress));

            var two = await sessions.GetEntityAsync(nameof(SessionEntity.Name), "two");
            Assert.True((await sessions.RemoveEntityAsync(two)).Success);
            // After removal, the lookup by id returns null.
            Assert.Null(await sessions.GetEntityAsync(two.SessionId));
            // An unknown property name gives null rather than an exception.
            Assert.Null(await sessions.GetEntityAsync("NoSuchProperty", "two"));
            // RemoveAllEntitiesAsync clears the table, leaving GetEntitiesAsync empty.
            Assert.True((await sessions.RemoveAllEntitiesAsync()).Success);
            Assert.Empty(await sessions.GetEntitiesAsync());
        }
    }
}
