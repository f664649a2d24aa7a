/*
 * Repository for certificates, tied to the context's Certificates set through OnInitItems.
 * ResolveByModelAsync picks the certificates of one model, orders them by descending Id and
 * returns them as gallery items.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Draderex.Entity;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Main.Context;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Lanlenex.Repository.Info
{
    public class CertificateRepository : BaseRepository<LanlenexDataContext, CertificateEntity>
    {
        public CertificateRepository(LanlenexDataContext context) : base(context)
        {

        }

        public async Task<ObservableCollection<IGalleryItem>> ResolveByModelAsync(string model)
        {
            List<CertificateEntity> result = null;
            try
            {
                // The comparison is exact; a null model matches only certificates whose Model is
                // null.
                // Id is not mapped, so the fetched rows are sorted in memory.
                result = (await Entities
                       .Where(certificate => certificate.Model==model)  
                       .ToListAsync())
                       .OrderByDescending(item => item.Id)
                       .ToList();
            }
            catch(Exception)
            {
                // A failed query gives an empty collection instead of an exception, so callers
                // cannot tell it from no matches.
                result = new List<CertificateEntity>();
            }

            // The list converts to IGalleryItem because CertificateEntity is usable as one. The
            // new ObservableCollection copies the items into a collection the UI can observe.
            return new ObservableCollection<IGalleryItem>(result);
        }

        protected override void OnInitItems(ref DbSet<CertificateEntity> items)
        {
            items = DbContext.Certificates;
        }
    }
}
