using System.Collections.Generic;

namespace Belraren.Cloud
{
    public class UserBase
    {
        public string name;
        public string password;
        public bool remember; // save password
        public UserRole role;
        public List<Device> devices ;

        /// <summary>
        /// The constructor leaves role unset, so it stays Gui (0) until assigned. devices always
        /// starts as an empty list, never null.
        /// </summary>
        public UserBase(string _name, string _password, bool _remember = false)
        {
            name = _name;
            password = _password;
            remember = _remember;
            devices = new List<Device>();
        }
    }

    /// <summary>
    /// Members have explicit numbers. Keep each existing value unchanged when adding roles.
    /// </summary>
    public enum UserRole
    {
        //
        // 摘要:
        //     android app user
        Gui = 0,
        //
        // 摘要:
        //     college teacher
        Teacher = 1,
        //
        // 摘要:
        //     college student
        Student = 2,
        //
        // 摘要:
        //     customer
        Customer = 3,
        //
        // 摘要:
        //     pc app user
        Administrator = 4,
        //
        // 摘要:
        //     program code designer
        Developer = 5
    }

}
