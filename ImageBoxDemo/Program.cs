using System;
using System.Windows.Forms;

namespace ImageBoxDemo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The first argument, if any, is the image
        /// file to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1(args.Length > 0 ? args[0] : null));
        }
    }
}
