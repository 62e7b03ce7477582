/*
 * Each public method opens its own CDAL, makes one call to UserInfoSelDel_sp or UserInfoNewEdt_sp,
 * and closes the connection in a finally block, so no connection outlives a call. Every argument
 * list begins with the literal 'zh-tw' and a mode word. Single-user reads go through Select, which
 * maps the first returned row to a UserInfo. Adds and edits go through Save, which turns the
 * affected-row count back into an int. Names and passwords pass through CUtility.Quote, so an
 * apostrophe is doubled and null becomes NULL.
 */
using System;
using System.Data;
using SecWiboDal;
using WebModels;

namespace WebDAL
{
    /// <summary>
    /// User accounts in table UserInfo, through UserInfoSelDel_sp and UserInfoNewEdt_sp.
    /// </summary>
    public class UserService
    {
        public static int addUser(UserInfo user)
        {
            return Save("NEW", user);
        }

        public static int updateUser(UserInfo user)
        {
            return Save("EDIT", user);
        }

        public static UserInfo selectUserById(int userId)
        {
            // userId is an int, so it goes to the command as a parameter and not as SQL text.
            return Select("'ONE'", userId);
        }

        public static int deleteUserById(int userId)
        {
            CDAL dal = new CDAL();
            try
            {
                // ExecNonQuery hands the count back as a string; int.Parse reads it again, e.g.
                // "1" gives 1.
                return int.Parse(dal.ExecNonQuery("UserInfoSelDel_sp", "'zh-tw'", "'DELETE'", userId));
            }
            finally
            {
                dal.CloseConn();
            }
        }

        /// <summary>
        /// How many users have this name, as a string.
        /// </summary>
        public static string isExist(string userName)
        {
            CDAL dal = new CDAL();
            try
            {
                // ExecString gives "" when the call returns no row or a null value, not "0".
                return dal.ExecString("UserInfoSelDel_sp", "'zh-tw'", "'EXISTS'", CUtility.Quote(userName));
            }
            finally
            {
                dal.CloseConn();
            }
        }

        /// <summary>
        /// The id of the user with this name, or 0 when there is none.
        /// </summary>
        public static int isExistById(string userName)
        {
            CDAL dal = new CDAL();
            try
            {
                // ExecInt turns both no row and a null value into 0.
                return dal.ExecInt("UserInfoSelDel_sp", "'zh-tw'", "'BYNAME'", CUtility.Quote(userName));
            }
            finally
            {
                dal.CloseConn();
            }
        }

        /// <summary>
        /// The user with this name and password, or null.
        /// </summary>
        public static UserInfo getLogin(string userName, string usrPass)
        {
            return Select("'LOGIN'", CUtility.Quote(userName), CUtility.Quote(usrPass));
        }

        public static DataTable selectUserAll()
        {
            CDAL dal = new CDAL();
            try
            {
                // The adapter filled the table whole, so it stays readable after CloseConn runs in
                // finally.
                return dal.GetDataSet("UserInfoSelDel_sp", "'zh-tw'", "'ALL'").Tables[0];
            }
            finally
            {
                dal.CloseConn();
            }
        }

        public static UserInfo selectUserByName(string name)
        {
            return Select("'BYNAME'", CUtility.Quote(name));
        }

        private static int Save(string action, UserInfo user)
        {
            CDAL dal = new CDAL();
            try
            {
                // action is a bare word, NEW or EDIT, which the command layer sends as a string.
                // UserId goes as a parameter, so a fresh UserInfo sends 0.
                return int.Parse(dal.ExecNonQuery("UserInfoNewEdt_sp", "'zh-tw'", action, user.UserId,
                    CUtility.Quote(user.UserName), CUtility.Quote(user.UserPass)));
            }
            finally
            {
                dal.CloseConn();
            }
        }

        private static UserInfo Select(string mode, params object[] args)
        {
            // Puts language and mode in front of the caller's values. For example, ("'LOGIN'",
            // name, pass) becomes four entries: 'zh-tw', 'LOGIN', name, pass.
            object[] all = new object[args.Length + 2];
            all[0] = "'zh-tw'";
            all[1] = mode;
            args.CopyTo(all, 2);
            CDAL dal = new CDAL();
            IDataReader reader = null;
            try
            {
                reader = dal.ExecReader("UserInfoSelDel_sp", all);
                // Only the first row is read; with no row the finally block still closes reader
                // and connection before null is returned.
                if (!reader.Read())
                    return null;
                UserInfo user = new UserInfo();
                user.UserId = Convert.ToInt32(reader["UserId"]);
                // A null UserName column comes back as "", since DBNull's ToString is empty.
                user.UserName = reader["UserName"].ToString();
                user.UserPass = reader["UserPass"].ToString();
                return user;
            }
            finally
            {
                // reader is still null when ExecReader throws, hence the check.
                if (reader != null)
                    reader.Close();
                dal.CloseConn();
            }
        }
    }
}
