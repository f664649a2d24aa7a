/*
 * Contract for an item shown in a gallery: source, title, description, date and a selection flag.
 */
using System;

namespace Lanlenex.Repository.Draderex.Entity
{
    public interface IGalleryItem
    {
        string Source { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        DateTime Date { get; set; }
        bool Selected { get; set; }
    }
}
