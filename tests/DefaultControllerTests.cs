/*
 * Runs the controller's actions against the real database and reads the results back through
 * UserInfoRepository to check what CreateTable left behind. Each test builds fresh controllers and
 * calls CreateTable first wherever it needs rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ObraFen.Mvc3.Controllers;
using ObraFen.Mvc3.Orm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObraFen.Mvc3.Tests
{
    public class DefaultControllerTests
    {
        static readonly string[] TenUsers = Enumerable.Range(0, 10).Select(i => "测试用户" + i).ToArray();

        [Fact]
        public void IndexReturnsItsView()
        {
            Assert.IsType<ViewResult>(new DefaultController().Index());
        }

        [Fact]
        public void CreateTableLeavesTenUsersEvenWhenRunTwice()
        {
            new DefaultController().CreateTable();
            Assert.IsType<ViewResult>(new DefaultController().CreateTable());

            var users = new UserInfoRepository(new SessionManager()).FindAll();
            Assert.Equal(TenUsers, users.Select(u => u.UserName));
        }

        [Fact]
        public void ListTableHandsTheUsersToTheView()
        {
            new DefaultController().CreateTable();
            var result = (ViewResult)new DefaultController().ListTable();
            Assert.Null(NHibernate.Impl.SessionFactoryObjectFactory.GetNamedInstance("ObraFenDB"));

            var users = (List<UserInfo>)result.ViewData["ulist"];
            Assert.Equal(TenUsers, users.Select(u => u.UserName));
            // Ids 1 to 10 after a second CreateTable show the table is rebuilt rather than
            // appended to.
            Assert.Equal(Enumerable.Range(1, 10), users.Select(u => u.UserId));
        }
    }
}
