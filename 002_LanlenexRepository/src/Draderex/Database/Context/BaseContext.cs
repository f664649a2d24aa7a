/*
 * Base Entity Framework context that keeps its data in a SQLite file. The subclass names the file,
 * and it sits in the documents folder on iOS and Android. OnConfiguring builds the path for the
 * running platform and throws on any other. InitAsync applies pending migrations, so call it
 * before the first query against a new or older database file.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using SQLitePCL;
using Xamarin.Forms;
using System.IO;
using Lanlenex.Repository.Device.Entity;

namespace Draderex.Database.Context
{
    public abstract class BaseContext : DbContext
    {
        /// <summary>
        /// The constructor always replaces this default with the name the subclass passes in.
        /// </summary>
        private string _dbName = "database.db";

        public BaseContext(string dbName)
        {
            _dbName = dbName;
        }

        public async Task InitAsync()
        {
            await Database.MigrateAsync();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            string path = "";
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // Only the iOS branch initialises the SQLitePCL provider bundle here, before
                    // UseSqlite opens the file.
                    Batteries_V2.Init();
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), _dbName);
                    break;
                case Device.Android:
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), _dbName); 
                    break;
                default:
                    throw new NotImplementedException("Platform not supported");
            }
            optionsBuilder.UseSqlite($"Filename={path}");
        }
    }
}
