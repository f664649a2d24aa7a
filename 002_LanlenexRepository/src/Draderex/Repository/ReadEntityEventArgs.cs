/*
 * Outcome of a read: the base success flag and error only, defaulting to failure.
 */
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public class ReadEntityEventArgs : EntityEventArgs
    {
        public ReadEntityEventArgs(bool success = false,  Exception err = null) : base(success, err)
        {

        }
    }
}
