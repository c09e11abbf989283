/*
 * Maps the LargeEmployees table to LargeEmployee objects through a LINQ to SQL data context whose
 * connection string is read from configuration.
 */
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MvcApplication4.Models
{
    public class DataClasses1DataContext : DataContext
    {
        public DataClasses1DataContext()
            : base(new SqlServerConnection(ConfigurationManager.ConnectionStrings["EmployeesConnectionString"].ConnectionString))
        {
        }

        public Table<LargeEmployee> LargeEmployees
        {
            get { return GetTable<LargeEmployee>(); }
        }
    }

    [Table(Name = "LargeEmployees")]
    public class LargeEmployee
    {
        /// <summary>
        /// LINQ to SQL uses this key for identity tracking and updates.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int EmployeeID { get; set; }

        [Column]
        public string FirstName { get; set; }

        [Column]
        public string LastName { get; set; }
    }
}
