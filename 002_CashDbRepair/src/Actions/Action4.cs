using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action4:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 4;

       public Action4()
       {
           this.TargetVersion=new Version(3,1,0,7);
       }
        public bool CanExecute()
        {
            var dataTable =
                    SqliteQueryRunner.QueryForDataTable(
                        "select * from sqlite_master where name = 't_sales_vice';");
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // Every column is NOT NULL, so inserts must supply all totals and createDate. The
            // integer primary key id is assigned by SQLite when an insert omits it.
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE if not exists t_sales_vice ( 
id integer primary key not null, 
pharmacyId  integer not null, 
retailTotal  real  not null, 
retailDiscount	real  not null, 
receivableTotal real  not null, 
receivableDiscount  real  not null, 
costTotal real  not null, 
profitTotal  real  not null, 
profitRate  real  not null, 
amountTotal  real  not null, 
typeTotal integer not null, 
createDate  datetime not null 
);");

        }
    }
}
