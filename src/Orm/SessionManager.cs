/*
 * Owns one configuration with the UserInfo mapping compiled in at construction. It builds its
 * session factory lazily and runs schema DDL from that same configuration. Callers must obtain the
 * factory before OpenSession returns a session, and should close it when done.
 */
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Tool.hbm2ddl;

namespace ObraFen.Mvc3.Orm
{
    public class SessionManager : ISessionManager
    {
        Configuration conf = null;

        ISessionFactory sessionFactory = null;

        ModelMapper mapper = null;

        public SessionManager()
        {
            mapper = new ModelMapper();
            conf = NHibernateCfg.GetConfiguration();
            // Mappings must be in conf before any factory is built, because BuildSessionFactory
            // reads them from conf.
            LoadOrmMapping();
        }

        public Configuration GetConfiguration()
        {
            return conf;
        }

        private void LoadOrmMapping()
        {
            AddMapping<UserInfoMap>();

            var m = mapper.CompileMappingForAllExplicitlyAddedEntities();
            conf.AddMapping(m);
        }

        void AddMapping<TModel>()
            where TModel : IConformistHoldersProvider, new()
        {
            mapper.AddMapping<TModel>();
        }

        public ISessionFactory GetSessionFactory()
        {
            // Runs on every call, before the null check, and marks table and column names that are
            // reserved words for quoting.
            SchemaMetadataUpdater.QuoteTableAndColumns(conf);
            // A closed factory is rebuilt, so the same manager can be reused after
            // CloseSessionFactory.
            if (sessionFactory == null || sessionFactory.IsClosed)
                sessionFactory = conf.BuildSessionFactory();
            return sessionFactory;
        }

        public void CreateDataTable()
        {
            SchemaMetadataUpdater.QuoteTableAndColumns(conf);
            SchemaExport export = new SchemaExport(conf);
            // Executes the DDL against the database without echoing the script.
            export.Create(false, true);
        }

        public void DropDataTable()
        {
            SchemaMetadataUpdater.QuoteTableAndColumns(conf);
            SchemaExport export = new SchemaExport(conf);
            export.Drop(false, true);
        }

        public ISession OpenSession()
        {
            // Returns null until GetSessionFactory has built the factory.
            if (sessionFactory != null)
                return sessionFactory.OpenSession();
            else
                return null;
        }

        public void CloseSessionFactory()
        {
            if (sessionFactory != null)
            {
                sessionFactory.Close();
            }
        }

    }

    
}
