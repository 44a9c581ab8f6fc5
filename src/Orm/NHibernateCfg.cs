namespace ObraFen.Mvc3.Orm
{
    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Connection;
    using NHibernate.Driver;
    using NHibernate.Dialect;

    public static class NHibernateCfg
    {
        private const string _ConnectionString = "Data Source=localhost;Initial Catalog=ObraFenDB;Integrated Security=True;Pooling=False";
        public static Configuration GetConfiguration()
        {
            var cfg = new Configuration();
            cfg.SessionFactoryName("ObraFenDB");
            cfg.DataBaseIntegration(db =>
            {
                db.Dialect<MsSql2005Dialect>();
                db.Driver<SqlClientDriver>();
                db.ConnectionString = _ConnectionString;
            });
            return cfg;
        }
    }
}
