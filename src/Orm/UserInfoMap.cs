/*
 * Maps UserInfo to its table by code, for SessionManager to compile.
 */
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace ObraFen.Mvc3.Orm
{
    public class UserInfoMap :
    ClassMapping<UserInfo>
    {
        public UserInfoMap()
        {
            Id(map => map.UserId, map =>
            {
                map.Column("UserInfoID");
                // The database assigns the key on insert, and Save then fills UserId.
                map.Generator(Generators.Identity);
            });        

            Property(map => map.UserName, map => map.Length(150));
        }
    }
}
