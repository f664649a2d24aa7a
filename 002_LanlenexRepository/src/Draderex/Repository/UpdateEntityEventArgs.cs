/*
 * Outcome of UpdateEntityAsync: success flag and, on failure, the caught exception.
 */
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public class UpdateEntityEventArgs : EntityEventArgs
    {
        public UpdateEntityEventArgs(bool success = false, Exception err = null) : base(success, err)
        {

        }
    }
}
