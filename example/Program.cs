/*
 * Looks up one of three id enums by the exact type name in the first argument, then, for each
 * later argument, prints the member name for a number or the number for a member name. A missing
 * or unknown type name prints usage and returns 1. An unknown item sets the exit code to 1, but
 * the remaining items are still printed.
 */
namespace D3.Example
{
    using System;

    /// <summary>
    /// Prints the name of each id, or the id of each name, in one of the library's enums.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Type enumType = args.Length > 1
                ? Array.Find(new[] { typeof(UnitAttribute), typeof(SNOSceneId), typeof(SNOWorldId) }, t => t.Name == args[0])
                : null;
            if (enumType == null)
            {
                Console.Error.WriteLine("usage: Example <UnitAttribute|SNOSceneId|SNOWorldId> <id or name>...");
                return 1;
            }

            int exitCode = 0;
            for (int i = 1; i < args.Length; i++)
            {
                string item = args[i];
                // Enum.ToObject accepts any int, so a number like 12345 still converts, and
                // IsDefined decides whether it has a name.
                if (int.TryParse(item, out int id))
                {
                    object value = Enum.ToObject(enumType, id);
                    Console.WriteLine(Enum.IsDefined(enumType, value) ? $"{id} = {value}" : $"{id} has no name");
                }
                else if (Enum.IsDefined(enumType, item))
                {
                    // Enum.IsDefined with a string is case-sensitive, so a name in the wrong case
                    // falls through to the error branch.
                    Console.WriteLine($"{item} = {Convert.ToInt32(Enum.Parse(enumType, item))}");
                }
                else
                {
                    Console.Error.WriteLine($"{item} is not a member of {enumType.Name}");
                    exitCode = 1;
                }
            }

            return exitCode;
        }
    }
}
