namespace ObraFen.Mvc3.Orm
{
    using NHibernate;

    public interface ISessionManager
    {
        ISessionFactory GetSession();

        void CreateDataTable();

        void DropDataTable();

        void CloseSession();
    }

}
