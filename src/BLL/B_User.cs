using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Site users (ZL_User) and their details (ZL_UserBase).</summary>
    public class B_User
    {
    }
}
