/*
 * Entity for one user row. Its members are virtual so NHibernate can proxy them.
 */
namespace ObraFen.Mvc3.Orm
{
    public class UserInfo
    {
        private int _userId;
        public virtual int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private string _userName;
        public virtual string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }  
    }
}
