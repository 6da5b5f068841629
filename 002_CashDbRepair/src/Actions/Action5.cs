using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action5:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 5;

       public Action5()
       {
           this.TargetVersion=new Version(3,1,0,7);
       }
        public bool CanExecute()
        {
            var dataTable =
                    SqliteQueryRunner.QueryForDataTable(
                        "select * from sqlite_master where name = 't_sales_item_vice';");
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // This CREATE has no if not exists, so running it against an existing table raises an
            // error, which Worker catches and logs. saler, salerName and spec are the only columns
            // declared nullable.
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE t_sales_item_vice(
id integer primary key not null,
pharmacyId  integer not null,
salesId integer not null,
 orderDate datetime not null,
 orderOff real  not null,
 matId integer not null,
 matName TEXT  not null,
 saler integer null,
 salerName TEXT  null,
 spec  TEXT  null,
 [repeat] integer not null,
 totalAmount  real  not null,
 retail real  not null,
 retailTotal  real  not null,
 retailDiscount real  not null,
 receivableTotal real  not null,
 receivableDiscount  real  not null,
 [round] real  not null,
 realPrice real not null,
 realTotal real not null,
 costPrice real not null,
 costTotal real not null,
 profitTotal real not null,
 profitRate real not null,
 createDate datetime not null
 );");
        }
    }
}
