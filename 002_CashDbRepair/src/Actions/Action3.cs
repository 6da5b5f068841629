using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action3:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 3;

       public Action3()
       {
           this.TargetVersion=new Version(2,1,11,7);
       }
        public bool CanExecute()
        {
            // The LIKE pattern searches the whole stored CREATE statement, which SQLite rewrites
            // when ALTER TABLE adds a column, so an earlier successful run is detected.
            var dataTable =
                 SqliteQueryRunner.QueryForDataTable(
                     "select * from sqlite_master where name = 't_sales_item' and sql like '%promDescription%'");
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            SqliteQueryRunner.SaveOrUpdate("ALTER TABLE t_sales_item ADD COLUMN promDescription text;");
        }
    }
}
