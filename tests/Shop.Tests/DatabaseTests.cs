/*
 * Runs DBHelper's ExecuteCommand, GetScalar and GetDataSet, plus two service classes, against the
 * seeded database. The checks cover affected-row counts, the CLR types of columns, paging, and the
 * error path's 0 and null results. Membership in the "stack" collection keeps xUnit from running
 * these tests in parallel with other classes in that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DALTELIX.DAL;
using Xunit;

namespace Shop.Tests
{
    /// <summary>
    /// The project's own DBHelper and DAL against the SQL Server stand-in and the seeded database.
    /// </summary>
    [Collection("stack")]
    public class DatabaseTests
    {
        [Fact]
        public void TypedInsertReadsBackThroughScalarAndDataSet()
        {
            int added = DBHelper.ExecuteCommand(
                "insert into SSF_Brand (BrandName, OrderId, Introduction) values (@n, @o, @i)",
                new SqlParameter("@n", "Typed brand"), new SqlParameter("@o", 42), new SqlParameter("@i", "text"));
            Assert.Equal(1, added);
            // The boxed scalar equals 42 only if the column comes back as int, so this checks the
            // type as well as the value.
            Assert.Equal(42, DBHelper.GetScalar("select OrderId from SSF_Brand where BrandName='Typed brand'"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_Brand where BrandName=@n",
                new SqlParameter("@n", "Typed brand")).Rows[0];
            Assert.IsType<int>(row["Id"]);
            Assert.Equal(42, (int)row["OrderId"]);
            Assert.Equal("text", (string)row["Introduction"]);
        }

        [Fact]
        public void UpdateIsCountedAndTypesHoldForMoneyAndDates()
        {
            // A count of 1 shows that seeded product 1 exists; each run adds one to its Stocks.
            Assert.Equal(1, DBHelper.ExecuteCommand("update SSF_Product set Stocks = Stocks + 1 where Id = 1"));
            DataRow row = DBHelper.GetDataSet("select top 1 * from SSF_Product where Id = 1").Rows[0];
            Assert.IsType<decimal>(row["MainPrice"]);
            Assert.IsType<DateTime>(row["AddDate"]);
        }

        [Fact]
        public void TopPagingQuerySkipsThePagesBefore()
        {
            // This skips the first page of two ids and takes the next two; with seeded ids 1, 2,
            // 3, 4, the inner query gives 1 and 2, so the result is 3 and 4.
            DataTable page = DBHelper.GetDataSet(
                "select top 2 Id from SSF_Product where Id not in (select top 2 Id from SSF_Product order by Id) order by Id");
            Assert.Equal(new[] { 3, 4 }, page.Rows.Cast<DataRow>().Select(r => (int)r["Id"]).ToArray());
        }

        [Fact]
        public void ScalarStatementRunsOnce()
        {
            // The random tag keeps runs from colliding; a count of 1 shows the insert in the batch
            // ran exactly once.
            string tag = "Once" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal(1, DBHelper.GetScalar("insert into SSF_ProTag (TName, ProId) values ('" + tag + "', ''); select count(*) from SSF_ProTag where TName = '" + tag + "'"));
        }

        [Fact]
        public void FailingStatementTakesDBHelpersErrorPath()
        {
            // DBHelper reports failures as 0 rows and a null table instead of throwing.
            Assert.Equal(0, DBHelper.ExecuteCommand("update NoSuchTable set x = 1"));
            Assert.Null(DBHelper.GetDataSet("select * from NoSuchTable"));
        }

        [Fact]
        public void SeededConfigAndProductsReadBackFilled()
        {
            var config = SSF_ConfigService.GetSSF_ConfigById(1);
            Assert.False(string.IsNullOrEmpty(config.AllTitle));
            var products = SSF_ProductService.GetAllSSF_Products();
            // The check is at least 6 because other tests add products of their own.
            Assert.True(products.Count >= 6);
            Assert.All(products, p => Assert.False(string.IsNullOrEmpty(p.ProName)));
        }
    }
}
