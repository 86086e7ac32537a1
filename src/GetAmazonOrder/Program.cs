using System;
using System.Windows.Forms;

namespace GetAmazonOrder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
