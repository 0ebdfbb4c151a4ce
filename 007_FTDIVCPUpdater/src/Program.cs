/*
 * Entry point runs the registry update once and ignores its arguments.
 */
namespace FTDIVCPUpdater
{
    class Program
    {
        static void Main(string[] args)
        {
            FTDIVCPWriter.Write();
        }
    }
}
