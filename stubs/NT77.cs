// Stand-in for the NT77 USB dongle library (NT77.dll: NTFindFirst, NTLogin) that
// GlovalFunction.CheckJiamigou asks for the licence dongle. This machine has no dongle port, so the
// search finds no dongle and a login has nothing to log in to: both answer with the library's
// not-found code (non-zero), and the licence check goes on to the expiry date as it does without
// a dongle.
namespace TortaVo.Common.Function
{
    public static class NT77
    {
        /// <summary>Non-zero: no dongle with that code is plugged in.</summary>
        private const int ErrNoDongle = 1;

        /// <summary>Looks for the first dongle carrying ntCode; 0 when found.</summary>
        public static int NTFindFirst(string ntCode)
        {
            return ErrNoDongle;
        }

        /// <summary>Logs in to the dongle found last; 0 when the password opens it.</summary>
        public static int NTLogin(string password)
        {
            return ErrNoDongle;
        }
    }
}
