/*
 * Base outcome of a repository call. It holds Success and, after a caught failure, the exception
 * in Error; derived classes only add their own data.
 */
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public abstract class EntityEventArgs : EventArgs
    {
        public Exception Error { get; set; }
       
        public bool Success { get; set; }

        public EntityEventArgs(bool success,
                               Exception err = null)
        {
            Success = success;
            Error = err;
        }
    }
}
