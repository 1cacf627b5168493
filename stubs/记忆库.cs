// Stand-in for 记忆库.exe, which we don't have: prints its arguments and working directory.
class Stub
{
    static void Main(string[] args)
    {
        System.Console.WriteLine(string.Join(" ", args) + " " + System.Environment.CurrentDirectory);
    }
}
