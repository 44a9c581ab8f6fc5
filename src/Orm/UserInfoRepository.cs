/*
 * Data access for UserInfo. Every method opens its own short-lived session from the manager's
 * factory, so entities passed in or returned are detached. Each write runs in its own transaction,
 * committed before the session closes.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;

namespace ObraFen.Mvc3.Orm
{
    public class UserInfoRepository
    {
        private ISessionManager sessionManage;

        public UserInfoRepository(ISessionManager _sessionManage)
        {
            sessionManage = _sessionManage;
        }

        public List<UserInfo> FindbyExample(UserInfo entity)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                // Example compares only non-null, non-identifier properties, so an entity with a
                // null UserName matches every row.
                var uob = session.CreateCriteria<UserInfo>().Add(Example.Create(entity)).List<UserInfo>();
                // The results are copied into a List while the session is open, so callers can
                // still use them after disposal.
                return uob.ToList();
            }
        }

        public List<UserInfo> FindAll()
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                var uob = session.CreateCriteria<UserInfo>().List<UserInfo>();
                return uob.ToList();
            }
        }

        public void Save(UserInfo model)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                // If Save throws, disposing the uncommitted transaction rolls it back.
                using (var transaction = session.BeginTransaction())
                {
                    session.Save(model);
                    transaction.Commit();
                }
            }
        }

        public void Modify(UserInfo model)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    // Update attaches the detached model, so its UserId must identify an existing
                    // row.
                    session.Update(model);
                    transaction.Commit();
                }
            }
        }

        public void Remove(UserInfo entity)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    // Deletes the row matching the entity's UserId.
                    session.Delete(entity);
                    transaction.Commit();
                }
            }
        }

        public void RemoveByID(int Id)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    // A bulk HQL delete runs in the database without loading the entity. UserId is
                    // the property name, which is mapped to the UserInfoID column.
                    session.CreateQuery("delete UserInfo where UserId = :userId")
                         .SetInt32("userId", Id)
                         .ExecuteUpdate();
                    transaction.Commit();
                }
            }
        }

        public void Removes(string userName)
        {
            using (var session = sessionManage.GetSessionFactory().OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    // Deletes every row with this exact name, so duplicate names are all removed.
                    // The affected-row count is discarded.
                    session.CreateQuery("delete UserInfo where UserName = :userName")
                         .SetString("userName", userName)
                         .ExecuteUpdate();
                    transaction.Commit();
                }
            }
        }
    }
}
