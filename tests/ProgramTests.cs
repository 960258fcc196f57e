/*
 * These tests run the whole program against a captured console, answering each input request
 * through a reader whose reply is computed from the output written so far. List pulls the 250
 * values printed after a title line, so tests can compare the random listing, the sorted listing
 * and the search report.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class ProgramTests
{
    class Answer : TextReader
    {
        public Func<string> Line;

        public override string ReadLine()
        {
            return Line();
        }
    }

    static string Run(Func<string, string> answer)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new Answer { Line = () => answer(output.ToString()) });
        _SmallBasicProgram._Main();
        return output.ToString();
    }

    static int[] List(string output, string title)
    {
        var lines = output.Split('\n');
        int start = Array.IndexOf(lines, title) + 1;
        // The line right after the 250 entries must be empty, which shows the listing has exactly
        // 250 entries.
        Assert.Equal("", lines[start + 250]);
        return Enumerable.Range(0, 250).Select(i => int.Parse(lines[start + i].Replace("array[" + (i + 1) + "] = ", ""))).ToArray();
    }

    [Fact]
    public void ListsTwoHundredFiftyRandomNumbers()
    {
        Assert.All(List(Run(_ => "0"), "Random number: "), value => Assert.InRange(value, 1, 250));
    }

    [Fact]
    public void ListsThemAgainSorted()
    {
        string output = Run(_ => "0");
        Assert.Equal(List(output, "Random number: ").OrderBy(value => value), List(output, "After been sort : "));
    }

    [Fact]
    public void FindsTheFirstIndexOfANumberInTheList()
    {
        int[] sorted = null;
        // The answer is built only when the program reads input, so the sorted listing is already
        // in the output; entry 101 of that list is typed as the number to search.
        string output = Run(text => (sorted = List(text, "After been sort : "))[100].ToString());
        int value = sorted[100], index = Array.IndexOf(sorted, value) + 1;
        Assert.Contains(value + " entered is in index " + index + "\nTo search the number " + value + " the program has to loop " + (index - 1) + " times\n", output);
    }

    [Fact]
    public void CountsAllEntriesForANumberNotInTheList()
    {
        string output = Run(_ => "0");
        Assert.DoesNotContain("entered is in index", output);
        Assert.EndsWith("\nTo program has been loop 250 times to search the number\n", output);
    }
}
