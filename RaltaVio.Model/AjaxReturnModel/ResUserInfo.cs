/*
 * Carries a login flag and user name, defaulting to not logged in with an empty name.
 */
namespace RaltaVio.Model.AjaxReturnModel
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class ResUserInfo
    {
        public bool IsLogin = false;
        public string UserName = string.Empty;
    }
}
