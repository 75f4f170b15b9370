/*
 * Entry point that runs frmTask as the main window.
 */
using System.Windows.Forms;

namespace WelreLix.Task
{
    static class Program
    {
        /// <summary>
        /// 启动任务窗口
        /// </summary>
        static void Main()
        {
            Application.Run(new frmTask());
        }
    }
}
