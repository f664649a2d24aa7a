/*
 * Outcome of an add: the base success flag and error, plus the created entity and an Exists flag.
 * Every constructor argument has a default, so a bare construction starts as failed, with no error
 * and no entity.
 */
using Draderex.Database.Entity;
using System;

namespace Lanlenex.Repository.Draderex.Repository
{
    public class AddEntityEventArgs<TEntity> : EntityEventArgs where TEntity : class
    {
        private TEntity _createdEntity;

        public TEntity CreatedEntity {get => _createdEntity; set => _createdEntity = value;}

        public bool Exists {get;set;}

        public AddEntityEventArgs(
                                    bool success = false,
                                    bool exists = false,
                                    Exception err = null,
                                    TEntity createdEntity = null
                                ) : base(success,err)
        {
            _createdEntity = createdEntity;
            Exists = exists;
        }
    }
}
