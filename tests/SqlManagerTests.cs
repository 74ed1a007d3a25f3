/*
 * Integration tests run SqlManager against a real database: each test instance creates its own
 * uniquely named table, then checks that inserts, parameterised selects, updates and deletes
 * round-trip, and that bad SQL surfaces a message instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBManager;
using Xunit;

namespace Tests
{
    public class SqlManagerTests
    {
        private readonly SqlManager sqlManager = Db.Manager();
        /// <summary>
        /// The eight-character fragment from a fresh GUID gives each test instance its own table,
        /// so tests do not see each other's rows.
        /// </summary>
        private readonly string table = "Pokus" + Guid.NewGuid().ToString("N").Substring(0, 8).Replace("d", "x").Replace("i", "y");

        public SqlManagerTests()
        {
            // IDENTITY(1,1) plus all-nullable data columns is what lets the empty insert below
            // still create a row with the next id.
            sqlManager.UpdateOrInsert("CREATE TABLE " + table + " (id" + table + " int IDENTITY(1,1) NOT NULL PRIMARY KEY, nazev nvarchar(50) NULL, pocet int NULL, cena float NULL, platny bit NULL, datum datetime NULL)");
        }

        private DataTable Rows()
        {
            DataTable dt = new DataTable();
            // Ordering by the identity column makes Rows[0] the first inserted row.
            sqlManager.Select("select * from " + table + " order by id" + table, ref dt);
            return dt;
        }

        [Fact]
        public void InsertSelectUpdateDeleteRoundTrip()
        {
            DateTime datum = new DateTime(2026, 3, 4, 5, 6, 7);
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "nazev", "Šroub" }, { "pocet", 7 }, { "cena", 2.5m }, { "platny", true }, { "datum", datum }
            };
            Assert.True(sqlManager.Insert(values, table, "id" + table));
            // The test expects Insert to write the new identity back into the passed dictionary
            // under this key.
            int id = Convert.ToInt32(values["idActuallRow"]);
            Dictionary<string, object> none = new Dictionary<string, object>();
            Assert.True(sqlManager.Insert(none, table, "id" + table));
            // With IDENTITY(1,1) the second row's id is exactly one more, e.g. 1 then 2.
            Assert.Equal(id + 1, Convert.ToInt32(none["idActuallRow"]));

            DataTable dt = new DataTable();
            sqlManager.Select("select nazev, pocet, cena, platny, datum from " + table + " where nazev = @nazev and pocet > @min",
                ref dt, new Dictionary<string, object> { { "@nazev", "Šroub" }, { "@min", 1L } });
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(7, dt.Rows[0]["pocet"]);
            // The decimal 2.5m goes into a float column, so it comes back as the double 2.5.
            Assert.Equal(2.5, dt.Rows[0]["cena"]);
            Assert.Equal(true, dt.Rows[0]["platny"]);
            Assert.Equal(datum, dt.Rows[0]["datum"]);

            Assert.True(sqlManager.Update(new Dictionary<string, object> { { "nazev", "Matice" }, { "pocet", null } }, table, "id" + table, id));
            dt = Rows();
            Assert.Equal("Matice", dt.Rows[0]["nazev"]);
            // A null value in the update dictionary must be stored as SQL NULL and read back as
            // DBNull.Value.
            Assert.Equal(DBNull.Value, dt.Rows[0]["pocet"]);

            // Ids 0 and -1 match no row, so Delete returns false and both rows remain.
            Assert.False(sqlManager.Delete(table, "id" + table, new List<long> { 0, -1 }));
            Assert.Equal(2, Rows().Rows.Count);
            Assert.True(sqlManager.Delete(table, "id" + table, new List<long> { id, id + 1 }));
            Assert.Equal(0, Rows().Rows.Count);
        }

        [Fact]
        public void BadSqlShowsTheServersMessageAndReturnsNothing()
        {
            DataTable dt = new DataTable();
            List<string> messages = Ui.Answering(DialogResult.OK, () => sqlManager.Select("select * from NeniTabulka", ref dt));
            Assert.Single(messages);
            Assert.Contains("NeniTabulka", messages[0]);
            Assert.Contains("SqlException", messages[0]);
            Assert.Equal(0, dt.Rows.Count);

            bool ok = true;
            // The column "neni" does not exist, so Insert returns false.
            messages = Ui.Answering(DialogResult.OK, () => ok = sqlManager.Insert(new Dictionary<string, object> { { "neni", 1 } }, table, "id" + table));
            Assert.False(ok);
            Assert.Single(messages);
        }
    }
}
