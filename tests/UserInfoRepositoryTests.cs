/*
 * Checks UserInfoRepository's save, query, update and delete calls against the database, plus
 * SessionManager's session factory and table handling. xUnit builds a new instance for each test,
 * so the constructor's CreateDataTable gives every test an empty table. The Save and Names helpers
 * keep the assertions short.
 */
using System.Linq;
using ObraFen.Mvc3.Orm;
using Xunit;

namespace ObraFen.Mvc3.Tests
{
    public class UserInfoRepositoryTests
    {
        readonly SessionManager sessionManage = new SessionManager();
        readonly UserInfoRepository repository;

        public UserInfoRepositoryTests()
        {
            sessionManage.CreateDataTable();
            repository = new UserInfoRepository(sessionManage);
        }

        /// <summary>
        /// Returns the saved model so tests can read the UserId the save assigned to it.
        /// </summary>
        UserInfo Save(string userName)
        {
            var model = new UserInfo { UserName = userName };
            repository.Save(model);
            return model;
        }

        string[] Names()
        {
            return repository.FindAll().Select(u => u.UserName).ToArray();
        }

        [Fact]
        public void RepositoryCallsShareOneSessionFactoryUntilItIsClosed()
        {
            var factory = sessionManage.GetSessionFactory();
            Save("a");
            // The factory is cached, so a repository call in between does not replace it.
            Assert.Same(factory, sessionManage.GetSessionFactory());

            sessionManage.CloseSessionFactory();
            // Closing discards the cached factory, yet the next factory still sees row "a", so the
            // data lives in the database, not in the factory.
            Assert.NotSame(factory, sessionManage.GetSessionFactory());
            Assert.Equal(new[] { "a" }, Names());
        }

        [Fact]
        public void FindbyExampleFindsOnlyTheUsersOfThatName()
        {
            var first = Save("a");
            Save("b");
            var second = Save("a");

            var found = repository.FindbyExample(new UserInfo { UserName = "a" });
            // The ids are sorted because they are compared as a set; the order FindbyExample
            // returns is not asserted.
            Assert.Equal(new[] { first.UserId, second.UserId }, found.Select(u => u.UserId).OrderBy(id => id));
        }

        [Fact]
        public void ModifyKeepsTheIdAndChangesTheName()
        {
            var model = Save("a");
            model.UserName = "b";
            repository.Modify(model);

            var user = repository.FindAll().Single();
            Assert.Equal(model.UserId, user.UserId);
            Assert.Equal("b", user.UserName);
        }

        [Fact]
        public void RemoveDeletesThatUserOnly()
        {
            repository.Remove(Save("a"));
            Save("b");
            Assert.Equal(new[] { "b" }, Names());
        }

        [Fact]
        public void RemoveByIDDeletesThatUserOnly()
        {
            Save("a");
            repository.RemoveByID(Save("b").UserId);
            Assert.Equal(new[] { "a" }, Names());
        }

        [Fact]
        public void RemovesDeletesEveryUserOfThatName()
        {
            Save("a");
            Save("b");
            Save("a");
            repository.Removes("a");
            Assert.Equal(new[] { "b" }, Names());
        }

        [Fact]
        public void DropDataTableDropsTheTableAndCreateDataTableMakesItEmpty()
        {
            Save("a");
            sessionManage.DropDataTable();
            // ThrowsAny accepts any HibernateException subtype, since the exact exception for
            // querying a dropped table is not pinned down.
            Assert.ThrowsAny<NHibernate.HibernateException>(() => repository.FindAll());

            sessionManage.CreateDataTable();
            Assert.Empty(repository.FindAll());
        }
    }
}
