/*
 * Contract the repository uses to reach the session factory and to manage the schema.
 */
namespace ObraFen.Mvc3.Orm
{
    using NHibernate;

    public interface ISessionManager
    {
        ISessionFactory GetSessionFactory();

        void CreateDataTable();

        void DropDataTable();

        void CloseSessionFactory();
    }

}
