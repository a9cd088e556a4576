using System.Data;

public class AddHotelRoom
{
    public string UserName;

    /// <summary>
    /// The hotels of the user named by UserName.
    /// </summary>
    public DataSet GetHotelList()
    {
        DataSet ds = new DataSet();
        // Callers must set UserName first; the result always holds exactly one table, empty when
        // the user has no hotels.
        ds.Tables.Add(AdminBL.Run("Hot_GetHotelList", "@UserName", UserName));
        return ds;
    }
}
