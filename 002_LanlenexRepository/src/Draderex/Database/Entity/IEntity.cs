/*
 * Contract every stored entity keeps: an integer Id plus creation and update times.
 */
using System;

namespace Draderex.Database.Entity
{
    public interface IEntity
    {
        int Id { get; set; }
        DateTime CreatedAt { get; set; }
        DateTime UpdatedAt { get; set; }
    }
}
