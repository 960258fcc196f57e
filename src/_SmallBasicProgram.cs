/// <summary>
/// Fills indices 1 to 250 with random numbers, prints them, sorts them ascending in place, prints
/// them again, then reads a number and scans every index for matches. All methods share state
/// through the static fields: _Main must set array and length before sortarray runs, and printcount
/// reads the num and count that the search loop is updating.
/// </summary>
class _SmallBasicProgram
{
    static Microsoft.SmallBasic.Library.Primitive i;
    static Microsoft.SmallBasic.Library.Primitive array;
    static Microsoft.SmallBasic.Library.Primitive length;
    static Microsoft.SmallBasic.Library.Primitive n;
    static Microsoft.SmallBasic.Library.Primitive m;
    static Microsoft.SmallBasic.Library.Primitive temp;
    static Microsoft.SmallBasic.Library.Primitive num;
    static Microsoft.SmallBasic.Library.Primitive count;


    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();


        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "yellow";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("Random number: ");
        for (i = 1; (i <= 250); i = (i + 1))
        {
            // Values can repeat, so a searched number may be reported at several indices or at
            // none.
            array[i] = Microsoft.SmallBasic.Library.Math.GetRandomNumber(250);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((("array[" + i) + "] = ") + array[i]);
        }
        // Every index from 1 to 250 was just assigned, so length is 250, and sortarray depends on
        // it being set here first.
        length = Microsoft.SmallBasic.Library.Array.GetItemCount(array);
        sortarray();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.ForegroundColor = "Cyan";
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("After been sort : ");
        for (i = 1; (i <= 250); i = (i + 1))
        {
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((("array[" + i) + "] = ") + array[i]);
        }
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.Write("Enter a number to search according to the number specified above only: ");
        num = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        count = 0;
        for (i = 1; (i <= 250); i = (i + 1))
        {
            if ((num == array[i]))
            {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine(((num + " entered is in index ") + i));
                // At this point count holds only the non-matching indices before i; if indices 1
                // and 2 miss and index 3 matches, it prints 2.
                printcount();
            }
            // Only misses are counted, so the final count is 250 minus the number of matches.
            if ((num != array[i]))
            {
                count = (count + 1);
            }
        }
        Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(((("To program has been loop " + count) + " times") + " to search the number"));

        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    internal static void sortarray()
    {
        // Exchange sort: each later slot m is compared with slot n and swapped in when smaller, so
        // slot n ends with the smallest remaining value. For example, [3,1,2] becomes [1,3,2] and
        // then [1,2,3].
        for (n = 1; (n <= (length - 1)); n = (n + 1))
        {
            for (m = (n + 1); (m <= length); m = (m + 1))
            {
                if ((array[n] > array[m]))
                {
                    temp = array[n];
                    array[n] = array[m];
                    array[m] = temp;
                }
            }
        }
    }

    /// <summary>
    /// Prints the count so far and returns to the loop.
    /// </summary>
    internal static void printcount()
    {
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((((("To search the number " + num) + " the program has to loop ") + count) + " times"));
    }
}
