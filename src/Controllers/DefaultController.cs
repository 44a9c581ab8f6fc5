/*
 * MVC actions that create and read the UserInfo table. Each action builds its own SessionManager,
 * works through a UserInfoRepository, and closes the session factory before rendering.
 */
using System;
using System.Web.Mvc;
using ObraFen.Mvc3.Orm;

namespace ObraFen.Mvc3.Controllers
{
    public class DefaultController : Controller
    {
        // GET: /Default/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult CreateTable()
        {
            ISessionManager sessionManage = new SessionManager();
            // Runs the schema DDL first, so the table exists before the first insert.
            sessionManage.CreateDataTable();
            UserInfoRepository objuser = new UserInfoRepository(sessionManage);
            for (int i = 0; i < 10; i++)
            {
                UserInfo model = new UserInfo();
                model.UserName = "测试用户" + i;
                objuser.Save(model);
            }
            sessionManage.CloseSessionFactory();

            return View();
        }

        public ActionResult ListTable()
        {
            ISessionManager sessionManage = new SessionManager();

            UserInfoRepository objuser = new UserInfoRepository(sessionManage);
            // FindAll returns a fully loaded list, so closing the factory next does not affect
            // what the view reads.
            var u = objuser.FindAll();
            sessionManage.CloseSessionFactory();

            ViewData["ulist"] = u;

            return View();
        }
    }
}
