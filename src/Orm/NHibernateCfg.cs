/*
 * Builds a fresh NHibernate configuration for PostgreSQL through the Npgsql driver. SessionManager
 * adds the entity mappings afterwards.
 */
namespace ObraFen.Mvc3.Orm
{
    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Connection;
    using NHibernate.Driver;
    using NHibernate.Dialect;

    public static class NHibernateCfg
    {
        private const string _ConnectionString = "Host=localhost;Database=ObraFenDB;Username=obrafen;Pooling=False";
        public static Configuration GetConfiguration()
        {
            // Each call returns a new Configuration, so every SessionManager holds its own copy.
            var cfg = new Configuration();
            cfg.SessionFactoryName("ObraFenDB");
            cfg.DataBaseIntegration(db =>
            {
                db.Dialect<PostgreSQL82Dialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionString = _ConnectionString;
            });
            return cfg;
        }
    }
}
