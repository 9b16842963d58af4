/*
 * Holds application-wide static state: the login levels and the current login, the version string,
 * the COM port name, the login form and the shared global-variable object.
 */
namespace UnitedUI
{
    class Define
    {
        public enum LoginIds
        {
            None = -1,
            Engineer = 0,
            Test,
            Work,
            Admin
        }
        public static string T_Version = "V1.12";
        public static LoginIds LoginId { get; set; }
        public static string T_ComPort = "";

        public static FormLogin FrmLogin { get; set; }

        public static volatile Class.CGlobalVariable GV = new Class.CGlobalVariable();
    }
}
