/*
 * Runs the site's queries against one SQLite connection built from the "tender" connection string.
 * Reads go through select, which fills a DataTable. Writes go through execute, which returns the
 * affected row count. Both bind their arguments through command as @p0, @p1 and so on. The tender
 * queries extend the shared tenders join with a where clause. Its left joins keep a tender whose
 * company, category, sub-category or city row is missing, with null names, and a tender's state is
 * reached only through its city.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

// SQLite (Mono.Data.Sqlite) stands in here for the SQL Server that the pages were written for.
public class DAL
{
    /// <summary>
    /// Each DAL holds one connection for all its commands, and it is closed between calls: select
    /// leaves opening and closing to the adapter, and execute closes it itself.
    /// </summary>
    SqliteConnection con = new SqliteConnection(ConfigurationManager.ConnectionStrings["tender"].ConnectionString);

    // Every tender with the names of its company, category, sub-category, city and state.
    const string tenders = "select t.Title, p.Name as CompanyName, c.CategoryName, s.SubCategoryName, ci.CityName, st.StateName, t.StartDate, t.EndDate"
        + " from Tender t left join UserProfile p on p.Pid = t.Pid left join TenderCategory c on c.CategoryId = t.CategoryId"
        + " left join TenderSubCategory s on s.SubCategoryId = t.SubCategoryId left join City ci on ci.CityId = t.CityId"
        + " left join State st on st.StateId = ci.StateId";

    // The profiles of one kind of user, Company or Buyer.
    const string profiles = "select Pid, Name, Email, IsBlock from UserProfile where UserType = @p0";

    SqliteCommand command(string sql, object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(sql, con);
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }

    DataTable select(string sql, params object[] values)
    {
        // Fill opens the closed connection for the query and closes it again; when nothing
        // matches, the result is an empty table, not null.
        SqliteDataAdapter da = new SqliteDataAdapter(command(sql, values));
        DataTable dt = new DataTable();
        da.Fill(dt);
        return dt;
    }

    int execute(string sql, params object[] values)
    {
        SqliteCommand cmd = command(sql, values);
        con.Open();
        try
        {
            // Callers return this count, so 0 means the where clause matched no row, as when the
            // old password is wrong.
            return cmd.ExecuteNonQuery();
        }
        finally
        {
            // Closing in finally leaves the connection closed for the next call even when the
            // statement throws.
            con.Close();
        }
    }

    public DataTable APassword(string email)
    {
        return select("select * from Admin where Email = @p0", email);
    }

    public int AdminChangepassword(string oldpassword, string newpassword, string email)
    {
        return execute("update Admin set Password = @p1 where Email = @p2 and Password = @p0", oldpassword, newpassword, email);
    }

    public DataTable selectstate()
    {
        return select("select * from State");
    }

    public int fillstate(BAL b)
    {
        return execute("insert into State (StateName) values (@p0)", b.sname);
    }

    public int updatestate(BAL b)
    {
        return execute("update State set StateName = @p0 where StateId = @p1", b.sname, b.sid);
    }

    public int deletestate(BAL b)
    {
        return execute("delete from State where StateId = @p0", b.sid);
    }

    public DataTable SelectCity()
    {
        // The left join keeps a city whose StateId names no state, with a null StateName.
        return select("select c.CityId, c.CityName, c.StateId, s.StateName from City c left join State s on s.StateId = c.StateId");
    }

    public int fillcity(BAL b)
    {
        return execute("insert into City (CityName, StateId) values (@p0, @p1)", b.cname, b.sid);
    }

    public int updateCity(BAL b)
    {
        return execute("update City set CityName = @p0, StateId = @p1 where CityId = @p2", b.cname, b.sid, b.cid);
    }

    public int deleteCity(BAL b)
    {
        return execute("delete from City where CityId = @p0", b.cid);
    }

    public DataTable selectcat()
    {
        return select("select * from TenderCategory");
    }

    public int fillcategory(BAL b)
    {
        return execute("insert into TenderCategory (CategoryName) values (@p0)", b.cat);
    }

    public int updatecategory(BAL b)
    {
        return execute("update TenderCategory set CategoryName = @p0 where CategoryId = @p1", b.cat, b.catid);
    }

    public int deletecategory(BAL b)
    {
        return execute("delete from TenderCategory where CategoryId = @p0", b.catid);
    }

    public DataTable selectsubcat()
    {
        return select("select s.SubCategoryId, s.SubCategoryName, s.CategoryId, c.CategoryName from TenderSubCategory s"
            + " left join TenderCategory c on c.CategoryId = s.CategoryId");
    }

    public int fillsubcategory(BAL b)
    {
        return execute("insert into TenderSubCategory (SubCategoryName, CategoryId) values (@p0, @p1)", b.scat, b.catid);
    }

    public int updatesubcat(BAL b)
    {
        return execute("update TenderSubCategory set SubCategoryName = @p0, CategoryId = @p1 where SubCategoryId = @p2", b.scat, b.catid, b.scatid);
    }

    public int deletesubcat(BAL b)
    {
        return execute("delete from TenderSubCategory where SubCategoryId = @p0", b.scatid);
    }

    public DataTable selectCompany()
    {
        return select(profiles, "Company");
    }

    public DataTable selectBuyer()
    {
        return select(profiles, "Buyer");
    }

    public int BlockUser(BAL b)
    {
        return execute("update UserProfile set IsBlock = @p0 where Pid = @p1", b.IsBlock, b.Pid);
    }

    public int deleteuserprofile(BAL b)
    {
        return execute("delete from UserProfile where Pid = @p0", b.Pid);
    }

    public DataTable selectTenderdetail()
    {
        return select(tenders);
    }

    public DataTable ActiveTenders(string date)
    {
        // Convert.ToDateTime parses the string with the current culture and throws FormatException
        // on text it cannot read. Comparing date() on both sides ignores the time of day, so a
        // tender ending on the given day still counts as active.
        return select(tenders + " where date(t.EndDate) >= date(@p0)", Convert.ToDateTime(date));
    }

    public DataTable ArchieveTenders()
    {
        // The comparison is strictly before today, so a tender ending today is active, not
        // archived; with today's date the two queries divide the tenders whose EndDate is
        // readable.
        return select(tenders + " where date(t.EndDate) < date(@p0)", DateTime.Today);
    }

    public DataTable DatewiseTenders(DateTime date)
    {
        return select(tenders + " where date(t.StartDate) = date(@p0)", date);
    }

    public DataTable SearchTender(string title)
    {
        // The pattern is built in SQL so the title is still bound as a parameter. SQLite's LIKE
        // ignores ASCII case, so "road" finds "Road repair", and a % or _ in the input acts as a
        // wildcard.
        return select(tenders + " where t.Title like '%' || @p0 || '%'", title);
    }

    public DataTable TendersByCompany(string name)
    {
        // A tender whose company row is missing has a null Name and never matches.
        return select(tenders + " where p.Name like '%' || @p0 || '%'", name);
    }

    public DataTable TendersBySdate(DateTime from, DateTime to)
    {
        // between includes both ends; a from date later than the to date returns no rows.
        return select(tenders + " where date(t.StartDate) between date(@p0) and date(@p1)", from, to);
    }

    public DataTable TendersByEdate(DateTime from, DateTime to)
    {
        return select(tenders + " where date(t.EndDate) between date(@p0) and date(@p1)", from, to);
    }

    public DataTable TendersByCategory(int id)
    {
        return select(tenders + " where t.CategoryId = @p0", id);
    }

    public DataTable TendersByCity(int id)
    {
        return select(tenders + " where t.CityId = @p0", id);
    }

    public DataTable TendersByState(int id)
    {
        // Filters on the city's state, so a tender without a matching city row never appears.
        return select(tenders + " where ci.StateId = @p0", id);
    }
}
