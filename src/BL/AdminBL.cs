/*
 * Each public method runs one named stored procedure through Run and returns its rows as a
 * DataTable. Run opens a new connection for every call, using the string from CommonConnection,
 * and disposes it afterwards.
 */
using System.Data;
using System.Data.SqlClient;

public class AdminBL
{
    public static DataTable ShowHotel()
    {
        return Run("Admin_ShowHotel");
    }

    public static DataTable ShowHotelById(int OwnerId)
    {
        return Run("Admin_ShowHotelById", "@UserID", OwnerId);
    }

    public static DataTable OnlineOwnerCheck(int OwnerId)
    {
        return Run("Admin_OnlineOwnerCheck", "@UserID", OwnerId);
    }

    public static DataTable OwnerLogin(string UserName, string Password)
    {
        return Run("Admin_OwnerLogin", "@UserName", UserName, "@Password", Password);
    }

    public static DataTable ShowPromotionalOffers(int HotelId)
    {
        return Run("Admin_ShowPromotionalOffers", "@HotelID", HotelId);
    }

    /// <summary>
    /// Runs a stored procedure with its parameters given as name, value pairs.
    /// </summary>
    internal static DataTable Run(string procedure, params object[] parameters)
    {
        using (SqlConnection con = new SqlConnection(CommonConnection.Connection()))
        using (SqlCommand cmd = new SqlCommand(procedure, con))
        {
            cmd.CommandType = CommandType.StoredProcedure;
            // Parameters alternate between a name and a value, so ("@UserID", 5) adds @UserID = 5.
            // An empty array adds no parameters, and an odd count throws IndexOutOfRangeException
            // at parameters[i + 1].
            for (int i = 0; i < parameters.Length; i += 2)
                cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
            DataTable Dt = new DataTable();
            // Fill opens the closed connection itself and closes it again, so no explicit Open is
            // needed.
            new SqlDataAdapter(cmd).Fill(Dt);
            return Dt;
        }
    }
}
