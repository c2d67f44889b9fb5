using System;
using System.Windows.Forms;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase;

namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    static class Program
    {
        /// <summary>
        /// 程序入口：先打开共享的数据库连接（各服务都读取 DbConnectService.mySqlConnect.State），再显示主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A failed connection only shows a message and the main window still opens.
            // CounterDataServiceImpl calls openDb again whenever it finds the connection closed.
            if (DbConnectService.openDb() != 0)
            {
                MessageBox.Show("数据库连接失败，请检查数据库配置！", "提示");
            }
            Application.Run(new MainForm());
        }
    }
}
