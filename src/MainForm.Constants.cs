/*
 * Declares OperationFollow, a static int equal to 5, on MainForm.
 */
namespace MulSync
{
    partial class MainForm
    {
        private static int OperationFollow = 5;
    }
}
