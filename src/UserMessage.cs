/*
 * Passes each user operation straight to the matching UserService method with the same arguments
 * and returns its result unchanged, holding no state and needing no call order, so any validation
 * or error handling lives in UserService.
 */
using System.Data;
using WebModels;
using WebDAL;

namespace WebBLL
{
    public class UserMessage
    {
        public static int addUser(UserInfo user)
        {

            return UserService.addUser(user);
        }



        public static int updateUser(UserInfo user)
        {

            return UserService.updateUser(user);
        }
        public static UserInfo selectUserById(int userId)
        {

            return UserService.selectUserById(userId);
        }

        public static int deleteUserById(int userId)
        {

            return UserService.deleteUserById(userId);
        }

        public static string isExist(string userName)
        {

            return UserService.isExist(userName);
        }
        public static int isExistById(string userName)
        {

            return UserService.isExistById(userName);
        }

        /// <summary>
        /// Name and password are handed on as given, and the returned UserInfo comes wholly from
        /// UserService.
        /// </summary>
        public static UserInfo getLogin(string userName, string usrPass)
        {
           
            return UserService.getLogin(userName, usrPass);
        }
        /// <summary>
        /// The DataTable is returned as UserService builds it, with no filtering here.
        /// </summary>
        public static DataTable selectUserAll()
        {

            return UserService.selectUserAll();
        }
        public static UserInfo selectUserByName(string name)
        {

            return UserService.selectUserByName(name);
        }

    }
}
