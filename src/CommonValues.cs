/*
 * Integer codes for a sync item's direction or action, which CopyProc.Run switches on.
 */
namespace MulSync
{
    public class CommonValues
    {
        public const int ToSource = 0;
        public const int ToDestination = 1;
        public const int CreateSource = 2;
        public const int CreateDestination = 3;
        public const int Confrict = 4;
        public const int NoAction = 5;
        public const int Delete = 6;
    }
}
