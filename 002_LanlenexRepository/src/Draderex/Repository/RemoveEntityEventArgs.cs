/*
 * Outcome of RemoveEntityAsync and RemoveAllEntitiesAsync: success flag and any caught exception.
 */
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public class RemoveEntityEventArgs : EntityEventArgs
    {
        public RemoveEntityEventArgs(bool success = false, Exception err = null) : base(success, err)
        {

        }
    }
}
