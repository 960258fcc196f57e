// Console stand-in for the Small Basic library, which no registry serves: only the members
// that the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        string text;
        double? number;
        internal Dictionary<string, Primitive> items;

        public static implicit operator Primitive(string text)
        {
            return new Primitive { text = text };
        }

        public static implicit operator Primitive(double number)
        {
            return new Primitive { number = number };
        }

        public Primitive this[Primitive key]
        {
            get
            {
                return items != null && items.TryGetValue(key.ToString(), out Primitive item) ? item : "";
            }
            set
            {
                items ??= new Dictionary<string, Primitive>();
                items[key.ToString()] = value;
            }
        }

        internal double Number => number ?? 0;

        /// <summary>
        /// Here text is joined rather than added unless both sides were built from numbers, unlike
        /// Small Basic, which adds numeric text such as "5" as a number.
        /// </summary>
        public static Primitive operator +(Primitive a, Primitive b)
        {
            return a.number.HasValue && b.number.HasValue ? a.Number + b.Number : a.ToString() + b.ToString();
        }

        public static Primitive operator -(Primitive a, Primitive b)
        {
            return a.Number - b.Number;
        }

        public static bool operator ==(Primitive a, Primitive b)
        {
            return a.number.HasValue && b.number.HasValue ? a.Number == b.Number : a.ToString() == b.ToString();
        }

        public static bool operator !=(Primitive a, Primitive b)
        {
            return !(a == b);
        }

        public static bool operator >(Primitive a, Primitive b)
        {
            return a.Number > b.Number;
        }

        public static bool operator <(Primitive a, Primitive b)
        {
            return a.Number < b.Number;
        }

        public static bool operator >=(Primitive a, Primitive b)
        {
            return a.Number >= b.Number;
        }

        public static bool operator <=(Primitive a, Primitive b)
        {
            return a.Number <= b.Number;
        }

        public override string ToString()
        {
            return number.HasValue ? number.Value.ToString(CultureInfo.InvariantCulture) : text ?? "";
        }
    }

    public static class TextWindow
    {
        public static Primitive ForegroundColor
        {
            set
            {
                Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true);
            }
        }

        public static void Write(Primitive data)
        {
            Console.Write(data);
        }

        public static void WriteLine(Primitive data)
        {
            Console.WriteLine(data);
        }

        public static Primitive ReadNumber()
        {
            // Input that does not parse gives 0 in this stub, unlike Small Basic, whose ReadNumber
            // keeps reading keys until a number is typed.
            return double.TryParse(Console.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : 0;
        }

        public static void PauseIfVisible()
        {
            if (!Console.IsInputRedirected && !Console.IsOutputRedirected)
            {
                Console.Write("Press any key to continue...");
                Console.ReadKey(true);
            }
        }
    }

    public static class Math
    {
        public static Primitive GetRandomNumber(Primitive maxNumber)
        {
            return Random.Shared.Next(1, (int)maxNumber.Number + 1);
        }
    }

    public static class Array
    {
        public static Primitive GetItemCount(Primitive array)
        {
            return array.items == null ? 0 : array.items.Count;
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
            Console.ResetColor();
        }
    }
}
