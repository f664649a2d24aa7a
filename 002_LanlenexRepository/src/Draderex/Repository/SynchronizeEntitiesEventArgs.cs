/*
 * Outcome of SynchronizeAsync: success flag and the exception its save may throw.
 */
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public class SynchronizeEntitiesEventArgs : EntityEventArgs
    {
        public SynchronizeEntitiesEventArgs(bool success = false, Exception err = null) : base(success, err)
        {

        }
    }
}
