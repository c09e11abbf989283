/*
 * Serves a paged, sortable employee grid with inline edit, insert and delete, keeping the grid
 * state in session keys: sort column, page index, row being edited or selected, and insert mode.
 * Each action changes some of these keys and then renders the Index view with the Employees
 * property, which builds the current page from them. Edit stores the employee id that Update later
 * reads, so Update relies on a prior Edit in the same session. Write actions use a new data
 * context and clear the stored query so the next read reloads it.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Mvc;
using MvcApplication4.Models;
using System.Linq.Dynamic.Core;

namespace MvcApplication4.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        /// <summary>
        /// Reads the stored employee query, applies the session sort column, and returns one page
        /// of it.
        /// </summary>
        private IQueryable Employees
        {
            get
            {
                // The base query is created once per session and kept until a write action sets
                // the key back to null.
                if (Session["Employees"] == null)
                {
                    Session["Employees"] = new DataClasses1DataContext().LargeEmployees.AsQueryable();
                }

                IQueryable result = (IQueryable)Session["Employees"];

                if (Session["ColumnToSort"] != null)
                {
                    // Dynamic LINQ orders by the column name as a string; Sort only stores one of
                    // the three allowed names.
                    result = result.OrderBy((string)Session["ColumnToSort"]);
                }              

                Session["PageSize"] = 10;

                // A missing page index counts as 0; for example, index 2 skips 20 rows and takes
                // 10, giving rows 21 to 30.
                result = result.Skip((int)(Session["CurrentPageIndex"] ?? 0) * (int)Session["PageSize"]).Take((int)Session["PageSize"]);

                return result;
            }
            set
            {
                Session["Employees"] = value;                
            }
        }

        public ActionResult Index()
        {
            ViewData["Title"] = "Home Page";
            ViewData["Message"] = "Welcome to ASP.NET MVC!";

            // Opening the home page always starts from the first page.
            Session["CurrentPageIndex"] = 0;                                   

            return View("Index", Employees);
        }

        public ActionResult Sort(string columnName)
        {
            // Any name outside the three listed columns clears the sort, so the grid falls back to
            // the unsorted query.
            Session["ColumnToSort"] = new[] { "EmployeeID", "FirstName", "LastName" }.Contains(columnName) ? columnName : null;            
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult Page(int index)
        {
            Session["CurrentPageIndex"] = index;
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult Cancel()
        {
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult CancelInsert()
        {
            Session["InitInsert"] = null;
            return View("Index", Employees);
        }

        public ActionResult Select(string itemIndex)
        {
            Session["ItemToSelect"] = itemIndex;
            return View("Index", Employees);
        }


        public ActionResult InitInsert()
        {
            Session["InitInsert"] = true;
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult Edit(string itemIndex, int id)
        {
            Session["EmployeeID"] = id;
            Session["ItemToEdit"] = itemIndex;
            Session["InitInsert"] = null;
            return View("Index", Employees);
        }

        public ActionResult Update()
        {
            var db = new DataClasses1DataContext();

            var current = db.LargeEmployees.Where(n => n.EmployeeID == (int)Session["EmployeeID"]).FirstOrDefault();
            
            // Binding is limited to the three listed field names, and only those that appear in
            // the posted form.
            UpdateModel(current, Request.Form.AllKeys.Where(e => e.Equals("EmployeeID") || e.Equals("FirstName")
                                                              || e.Equals("LastName")).ToArray());
          
            db.SubmitChanges();

            // The chained assignment sets all three keys to null, which ends edit mode and makes
            // Employees reload the query.
            Session["Employees"] = Session["EmployeeID"] = Session["ItemToEdit"] = null;

            return View("Index", Employees);
        }

        public ActionResult Insert()
        {
            var db = new DataClasses1DataContext();

            LargeEmployee employee = new LargeEmployee();
            UpdateModel(employee,
                Request.Form.AllKeys.Where(e => e.Equals("EmployeeID") || e.Equals("FirstName")
                                             || e.Equals("LastName")).ToArray());
                    

            db.LargeEmployees.InsertOnSubmit(employee);
            db.SubmitChanges();

            // Clearing the stored query makes the new row appear in the page that is rendered
            // next.
            Session["Employees"] = Session["InitInsert"] = null;                        

            return View("Index", Employees);
        }

        public ActionResult Delete(int? id)
        {
            var db = new DataClasses1DataContext();

            var currentEmployee = db.LargeEmployees.Where(n => n.EmployeeID == id).FirstOrDefault();

            db.LargeEmployees.DeleteOnSubmit(currentEmployee);
            db.SubmitChanges();

            // Dropping the stored query and any edit state means the grid is rebuilt without the
            // deleted row.
            Session["Employees"] = Session["ItemToEdit"] = null;

            return View("Index", Employees);
        }

        public ActionResult About()
        {
            ViewData["Title"] = "About Page";
            return View();
        }
    }
}
