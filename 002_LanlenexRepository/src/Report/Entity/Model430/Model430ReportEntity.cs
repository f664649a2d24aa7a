/*
 * Extends the shared report with a load set and a model 430 general block, each linked by the
 * integer foreign key column that its ForeignKey attribute names.
 */
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model430;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Report.Entity.Model430
{
    public class Model430ReportEntity : ReportBaseEntity
    {
        public int LoadSetId { get; set; }

        private LightLoadSetEntity _loadSet;
        [ForeignKey("LoadSetId")]
        [JsonProperty("loadSet")]
        public LightLoadSetEntity LoadSet { get => _loadSet; set => SetProperty(ref _loadSet, value); }

        public int Model430GeneralId { get; set; }

        private Model430GeneralEntity _general;
        [ForeignKey("Model430GeneralId")]
        [JsonProperty("general")]
        public Model430GeneralEntity General { get => _general; set => SetProperty(ref _general, value); }

        /// <summary>
        /// Both child entities are created here after the base constructor has filled the shared
        /// navigations, so a new report has every navigation populated and needs no null check
        /// before binding.
        /// </summary>
        public Model430ReportEntity()
        {
            LoadSet = new LightLoadSetEntity();
            General = new Model430GeneralEntity();
        }
    }
}
