using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
    public class Action9:IAction
    {
        public Version TargetVersion { get; set; }

        public int Order => 9;

        public Action9()
        {
            this.TargetVersion=new Version(3,1,1,3);
        }
        public bool CanExecute()
        {
            var dataTable =
                      SqliteQueryRunner.QueryForDataTable(
                          "select * from sqlite_master where name = 't_sales_payment' and sql like '%couponType%';");
            // Action7 alters the same table. Both checks run while Worker gathers actions, before
            // either Execute, so each sees the table as it was at startup.
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            SqliteQueryRunner.SaveOrUpdate("ALTER TABLE t_sales_payment ADD COLUMN couponType integer;");
        }
    }
}
