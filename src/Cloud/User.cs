/*
 * A user account that, beyond the base fields, holds sub-users keyed by string and a list of idle
 * device serial numbers, both created empty.
 */
using System.Collections.Generic;

namespace Belraren.Cloud
{
    public class User : UserBase
    {
        public Dictionary<string, UserBase> subusers ;
        public List<string> idleDevice ; // serial number

        public User(string _name, string _password, bool _remember = false) : base(_name, _password, _remember)
        {
            subusers = new Dictionary<string, UserBase>();
            idleDevice = new List<string>();
        }
        
    }
}
