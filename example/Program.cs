using System;

namespace Valrovio.VisualFramework.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
        }
    }
}
