/*
 * Plain holder that pairs a path with an integer direction code. Its setters accept any value
 * without checking it.
 */
namespace MulSync
{
    public class CopySet
    {
        private string copyPath;
        public string CopyPath
        {
            set { copyPath = value; }
            get
            {
                return copyPath;
            }
        }

        private int direction;
        public int CopyDirection
        {
            set { direction = value; }
            get
            {
                return direction;
            }
        }
    }
}
